/*
 * Runs the built converter as a separate process under mono and checks what it produces. For a
 * good ODX folder it checks the JSON it writes; for a folder it cannot load, it checks the console
 * report, the exit code and that no file appears. RunProgram is the one path both tests take: it
 * starts the process, collects standard output, waits for exit and hands back the exit code.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using Newtonsoft.Json.Linq;
using Xunit;

namespace NormeRen.Tests
{
    public class BatchConversionTests
    {
        /// <summary>
        /// Blocks until the child exits, so any output file is complete once this returns.
        /// </summary>
        private static string RunProgram(out int AExitCode, params string[] AArgs)
        {
            string exe = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "ODXParser.exe");
            // Each argument is wrapped in double quotes so a path containing spaces reaches the
            // program as one argument.
            ProcessStartInfo info = new ProcessStartInfo("mono", "\"" + exe + "\" " + string.Join(" ", AArgs.Select(a => "\"" + a + "\"")))
            {
                UseShellExecute = false,
                RedirectStandardOutput = true,
            };
            using (Process process = Process.Start(info))
            {
                // Standard output is drained before WaitForExit, because waiting first could stall
                // once the child fills the pipe buffer.
                string output = process.StandardOutput.ReadToEnd();
                process.WaitForExit();
                AExitCode = process.ExitCode;
                return output;
            }
        }

        [Fact]
        public void Batch_mode_writes_every_section_of_the_folder_as_json()
        {
            // A fresh GUID name under the temp folder keeps a run from reading an older run's
            // output.
            string outFile = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N") + ".json");

            RunProgram(out int exitCode, TestData.Folder, outFile, "false");

            JObject json = JObject.Parse(File.ReadAllText(outFile));
            JToken container = json["FDiagLayerContainer"];
            JToken group = container["FFunctionalGroups"]["FFunctionalGroupList"][0];
            // Numbers are written in decimal: 34 is service ID 0x22 and 61840 is 0xF190.
            Assert.Equal(34, (int)group["FRequests"][0]["FServiceID"]);
            Assert.Equal(61840, (int)group["FRequests"][0]["FParams"][1]["FCodedValue"]);
            JToken dops = container["FBaseVariants"]["FBaseVariantList"][0]["FDiagDataDictionarySpec"]["FDataObjectProps"]["FDataObjectPropList"];
            Assert.Equal(0.25, (double)dops[0]["FCompMethod"]["FCompuInternlToPhys"][0]["FFactor"]);
            Assert.Equal("First", (string)dops[1]["FCompMethod"]["FCompuInternlToPhys"][1]["FCompuConst"]);
            JToken ecuVariant = container["FECUVariants"]["FECUVariantList"][0];
            Assert.Equal("Engine variant 2", (string)ecuVariant["FDiagComms"][0]["FInherited"]);
            // The addressing enum is written as its integer value, so the expected value is cast
            // the same way.
            Assert.Equal((int)FDDRESSING.PHYSICAL, (int)ecuVariant["FDiagComms"][0]["FAddressing"]);
            Assert.Equal("odxLib.BASE_VARIANT_REF", (string)ecuVariant["FParentRefs"][0]["FXSIType"]);
            Assert.Equal("CPS_ISO15765", (string)container["FProtocols"]["FProtocolList"][0]["FCOMParamSpecRef"]["FIdRef"]);
            Assert.Equal("Vin", (string)container["FECUSharedDatas"]["FECUSharedDataList"][0]["FDiagDataDictionarySpec"]["FDataObjectProps"]["FDataObjectPropList"][0]["FShortName"]);
            Assert.Equal("STANDARD", (string)json["FComparamSpecs"][0]["FComParams"]["FComParamList"][0]["FCpType"]);
            JToken vehicle = json["FVehicleInfoSpec"]["FVehicleInformations"]["FVehicleInformationList"][0];
            Assert.Equal(6, (int)vehicle["FVehicleConnectors"][0]["FVehicleConnectorPins"][0]["FPINNumber"]);
            Assert.Equal("Controller Area Network (CAN)", (string)vehicle["FPhysicalVehicleLinks"][0]["FType"]);
            JToken mem = json["FFlash"]["FECU_Mems"]["FECUMemList"][0]["MEM"];
            Assert.Equal(32768, (long)mem["FDataBlocks"][0]["FSegments"][0]["FSouceStartAddress"]);
            Assert.Equal("calibration.hex", (string)mem["FFlashDatas"][1]["FExternFileName"]);
            // The second session and data block still carry these keys, as an empty array and a
            // zero size, rather than leaving them out.
            Assert.Empty(mem["FSessions"][1]["FSecurities"]);
            Assert.Empty(mem["FDataBlocks"][1]["FOwnIdents"]);
            Assert.Equal(0, (int)mem["FDataBlocks"][1]["FSegments"][0]["FUncompressedSize"]);
            Assert.Equal(0, exitCode);
        }

        [Fact]
        public void Batch_mode_reports_a_failed_load_and_writes_nothing()
        {
            // Truncated XML that cannot be parsed; the output path sits in the same folder so the
            // test can check nothing was written there.
            string broken = TestData.TempFile("broken.odx", "<ODX><DIAG-LAYER-CONTAINER>");
            string outFile = Path.Combine(Path.GetDirectoryName(broken), "out.json");

            string output = RunProgram(out int exitCode, Path.GetDirectoryName(broken), outFile, "false");

            Assert.Contains("Error Message:", output);
            Assert.Equal(1, exitCode);
            Assert.False(File.Exists(outFile));

            // A folder with no ODX file takes a different failure path, with its own message but
            // the same exit code 1.
            string notes = TestData.TempFile("notes.txt", "no ODX here");
            outFile = Path.Combine(Path.GetDirectoryName(notes), "out.json");
            output = RunProgram(out exitCode, Path.GetDirectoryName(notes), outFile, "false");

            Assert.Contains("Destination ODX Load is null", output);
            Assert.Equal(1, exitCode);
            Assert.False(File.Exists(outFile));
        }
    }
}
