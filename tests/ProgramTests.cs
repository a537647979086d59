/*
 * Runs the built capture program under mono as a child process and checks its printed output and
 * saved image. Each test makes its own random directory under the temp path, so the saved file, or
 * anything placed to block it, belongs to that test alone.
 */
using System;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using Xunit;

namespace xiApi.NET.Tests
{
    /// <summary>Runs the capture program as its users do: under mono, in a new working directory.</summary>
    public class ProgramTests
    {
        private static string Run(string directory)
        {
            string exe = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "xiAPINETCaptureimagestofile.exe");
            ProcessStartInfo info = new ProcessStartInfo("mono", "\"" + exe + "\"")
            {
                WorkingDirectory = directory,
                UseShellExecute = false,
                RedirectStandardInput = true,
                RedirectStandardOutput = true
            };
            using (Process process = Process.Start(info))
            {
                // Closed input makes any console read in the program end at once rather than wait.
                process.StandardInput.Close();
                // Reading all output before waiting keeps a full pipe from stalling the child.
                string output = process.StandardOutput.ReadToEnd();
                process.WaitForExit();
                Assert.Equal(0, process.ExitCode);
                return output;
            }
        }

        [Fact]
        public void CapturesOneImageToFile()
        {
            string directory = Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), Path.GetRandomFileName())).FullName;
            string output = Run(directory);
            Assert.Contains("Done", output);
            Assert.DoesNotContain("ERR:", output);
            using (Bitmap picture = new Bitmap(Path.Combine(directory, "test-screenShot.jpg")))
            {
                Assert.Equal(new Size(640, 480), picture.Size);
                // The frame is a left-to-right ramp, so column 10 is darker than column 630.
                Assert.True(picture.GetPixel(10, 240).R < picture.GetPixel(630, 240).R);
            }
        }

        [Fact]
        public void FailedSavePrintsErrorThenDone()
        {
            string directory = Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), Path.GetRandomFileName())).FullName;
            // A directory in the output file's place makes the save fail; the program must still
            // exit 0 and end with Done.
            Directory.CreateDirectory(Path.Combine(directory, "test-screenShot.jpg"));
            string output = Run(directory);
            Assert.Contains("ERR:  ", output);
            Assert.EndsWith("Done", output.Trim());
        }
    }
}
