/*
 * Provides the sample data folder beside the test binaries and writes throwaway files. Parallel
 * runs are turned off because the window tests share static state.
 */
using System;
using System.IO;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace NormeRen.Tests
{
    public static class TestData
    {
        public static readonly string Folder = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "data");

        public static string TempFile(string AName, string AText)
        {
            // A new GUID-named folder for each call keeps files with the same name apart.
            string dir = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(dir);
            string path = Path.Combine(dir, AName);
            File.WriteAllText(path, AText);
            return path;
        }
    }
}
