/*
 * Loads ODX diagnostic data from a single .odx file, a zip package or a folder into one uOdx
 * object passed by reference. LoadDiagnosticDatabase picks the input kind, checks the schema
 * location with ECUDescriptionFileExists for package inputs, and hands each matching file to
 * LoadODXFile. The first file builds a new uOdx, later files are merged into it, and SyncData runs
 * once after all files are read. Packages are unpacked into a fixed application-data folder that
 * is cleared before extraction and deleted afterwards.
 */
using System;
using System.Linq;

using NormeRen;
using System.Runtime.Remoting;
using System.IO.Compression;
using System.IO;
using System.Xml;

namespace NormeRen
{
    public class odxFactory
    {
        /// <summary>
        /// Accepts the file only when the root element's schema location is exactly "odx.xsd",
        /// which sets version 2. Any other value, or none, sets version 3 and rejects the file. A
        /// document with no root element keeps version 2 and passes.
        /// </summary>
        private static bool ECUDescriptionFileExists(object ADatabaseFile, ref int AVersionNum)
        {
            XmlDocument xmlDoc = null;

            XmlNode xnode = null;
            String str;

            AVersionNum = 2;

            xmlDoc = new XmlDocument();
            xmlDoc.Load((string)ADatabaseFile);

            xnode = xmlDoc.DocumentElement;

            if (xnode != null)
            {
                // The attribute is looked up by its prefixed name; when it is missing the empty
                // string takes its place, which counts as version 3.
                str = (string)(xnode.Attributes["xsi:noNamespaceSchemaLocation"]?.Value ?? "");

                if (!str.Equals("odx.xsd"))
                {
                    AVersionNum = 3;
                }
                else
                {
                    AVersionNum = 2;
                }
            }

            return AVersionNum != 3;

        }

        /// <summary>
        /// When isPackageFile is true, ADatabaseFile is either an ODX file or a zip archive; when
        /// false, it is a directory. AVersionNum is only written on the package path.
        /// </summary>
        public static bool LoadDiagnosticDatabase(ref uOdx AOdxObject, Boolean isPackageFile, string ADatabaseFile, ref int AVersionNum)
        {
            FileInfo[] odxFiles;
            bool createNew;
            bool validated;
            String[] dir;

            if (isPackageFile)
            {
                //Not Folder
                if (Path.GetExtension(ADatabaseFile).ToLower().IndexOf(".odx") >= 0)
                {
                    // Does it have a valid Diagnostic Communicaions Database ?
                    if (!ECUDescriptionFileExists(ADatabaseFile, ref AVersionNum))
                    {
                        return false;
                    }

                    LoadODXFile(ref AOdxObject, ADatabaseFile, true);
                    AOdxObject.SyncData();
                    return true;
                }

                createNew = true;
                validated = false;

                // Every call extracts into this same folder, so old content is removed first,
                // because ExtractToDirectory fails on files that already exist.
                string defdbpath = string.Concat(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), "\\DefaultIXVIVANDatabase2.20");

                //Create directory for Database
                if (System.IO.Directory.Exists(defdbpath))
                {
                    System.IO.DirectoryInfo oldDbDir = new System.IO.DirectoryInfo(defdbpath);
                    oldDbDir.Delete(true);
                }
                System.IO.Directory.CreateDirectory(defdbpath);

                // Unzip Package
                ZipFile.ExtractToDirectory(ADatabaseFile, defdbpath);

                dir = System.IO.Directory.GetDirectories(defdbpath);
                odxFiles = (new System.IO.DirectoryInfo(defdbpath)).GetFiles();

                // Only files directly inside the extracted folder are scanned; subdirectories only
                // count toward the emptiness check and are never searched.
                if (odxFiles.Length != 0 || dir.Length != 0)
                {
                    for (int i = 0; i < odxFiles.Length; ++i)
                    {
                        FileInfo fi = odxFiles[i];

                        if (fi.Extension.ToLower().IndexOf(".odx") >= 0)
                        {
                            // Only the first ODX file found is checked, so its schema location
                            // alone decides AVersionNum and whether loading goes on.
                            if (!validated)
                            {
                                // Does it have a valid Diagnostic Communicaions Database ?
                                if (!ECUDescriptionFileExists(fi.FullName, ref AVersionNum))
                                {
                                    return false;
                                }
                                validated = true;
                            }

                            LoadODXFile(ref AOdxObject, fi.FullName, createNew);
                            createNew = false;
                        }
                    }

                    // With no ODX file in the package, AOdxObject stays as the caller passed it
                    // and may be null.
                    AOdxObject?.SyncData();
                }

                // Delete created temp folder
                System.IO.DirectoryInfo dbDir = new System.IO.DirectoryInfo(defdbpath);
                dbDir.Delete(true);

                return true;
            }
            else
            {
                //Folder
                createNew = true;

                dir = System.IO.Directory.GetDirectories(ADatabaseFile);
                odxFiles = (new System.IO.DirectoryInfo(ADatabaseFile)).GetFiles();

                // An empty folder returns true without touching AOdxObject; unlike the package
                // path, folder files are loaded with no schema check.
                if (odxFiles.Length == 0 && dir.Length == 0)
                {
                    return true;
                }

                for (int i = 0; i < odxFiles.Length; ++i)
                {
                    FileInfo fi = odxFiles[i];

                    if (fi.Extension.ToLower().IndexOf(".odx") >= 0)
                    {
                        LoadODXFile(ref AOdxObject, fi.FullName, createNew);
                        createNew = false;
                    }
                }

                AOdxObject?.SyncData();
            }

            return true;
        }

        /// <summary>
        /// Parses the file with odxLib, then wraps it in a new uOdx or merges it into the existing
        /// one. A null target forces a new object even when ACreateNew is false.
        /// </summary>
        public static void LoadODXFile(ref uOdx uOdxObject, string AOdxFileName, bool ACreateNew)
        {
            odxLib.ODX odxObject = null;

            //Load File and create odx object
            odxObject = (odxLib.ODX)odxLib.ClassFactory.FromXmlFile((string)AOdxFileName);

            // Create new object
            if (ACreateNew || uOdxObject == null)
            {
                uOdxObject = new uOdx((odxLib.ODX)(odxObject));
            }
            else
            {
                uOdxObject.UpdateSource((odxLib.ODX)odxObject);
            }

            uOdxObject.LoadOdxSourceData(ACreateNew);
        }
    }
}
