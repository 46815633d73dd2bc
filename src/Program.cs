using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;


namespace NormeRen
{
    /// <summary>
    /// Entry point that either converts a diagnostic database to JSON in batch mode or opens the
    /// parser window, chosen by the third argument.
    /// </summary>
    static class Program
    {
        /// <summary>
        /// The main entry point for the application.
        /// </summary>
        [STAThread]
        static void Main(string[] args)
        {
            string ODXFilePath = "";
            bool boolLaunchGui = true;

            // Fewer than three arguments leave boolLaunchGui true, so the window opens; extra
            // arguments past the third are ignored.
            if (args.Count() >= 3)
            {
                // get the command line arguments
                utilGlobal.StartupFibexFilePath = args[0].Trim(); //FiBex file path stored as first command line argument
                ODXFilePath = args[1].Trim();                    //output file path stored as second command line argument
                // Convert.ToBoolean accepts only "true" or "false" in any case; any other text
                // throws FormatException here, outside the try block, so Main ends with an
                // unhandled exception.
                boolLaunchGui = Convert.ToBoolean(args[2].Trim()); //Boolean if third argument is false then ODX to Jason else launch GUI
            }
            //Check if this is an invoke to the parser - this is where we need to create the JASON file from the ODX through the JSON encoder
            if (!boolLaunchGui)
            {
                try
                {
                    uOdx dest = null;

                    int ret = 0;

                    // A false return and a null dest both print the same message, write no
                    // output file and end with a failure exit code.
                    if (!odxFactory.LoadDiagnosticDatabase(ref dest, false, utilGlobal.StartupFibexFilePath, ref ret))
                    {
                        Console.WriteLine("Destination ODX Load is null");
                        Environment.ExitCode = 1;
                    }
                    else if (dest != null)
                    {

                        string jsonObj = dest.FOdxJsonDataObject.ToJason();

                        // The empty file is created first only when missing; WriteAllText then
                        // creates or overwrites it either way.
                        if (!File.Exists(ODXFilePath))
                        {
                            //Create a file for use as a dummy 
                            using (FileStream fs = new FileStream(ODXFilePath, FileMode.Create, FileAccess.ReadWrite))
                            {
                                fs.Close();
                            }
                        }

                        // Writes with UTF-8 encoding and no byte order mark, replacing any
                        // existing content.
                        File.WriteAllText(ODXFilePath, jsonObj);

                        Console.WriteLine("odx File Path does not exist");
                    }
                    else
                    {
                        Console.WriteLine("Destination ODX Load is null");
                        Environment.ExitCode = 1;
                    }


                }
                catch (Exception ex)
                {

                   // Every load, conversion or write failure is reported on the console and ends
                   // with a failure exit code.
                   Console.WriteLine("Error Message:"+ex.Message.ToString());
                   Environment.ExitCode = 1;
                }
            }
            else //Here is a true GUI window to launch the ODX specific parser
            {
                Application.EnableVisualStyles();
                // Must run before any window is created, which Application.Run does next.
                Application.SetCompatibleTextRenderingDefault(false);
                Application.Run(new frmODXParser());
            }
        }
    }
}
