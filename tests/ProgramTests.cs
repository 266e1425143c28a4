/*
 * Starts each built program under mono with the given arguments, reads all of its standard output
 * and checks it, and then checks the exit code.
 */
using System;
using System.Diagnostics;
using System.IO;
using Xunit;

/// <summary>
/// Runs the programs under mono as a user starts them, from their build's output folders.
/// </summary>
public class ProgramTests
{
    static string Output(string part)
    {
        // Four levels up from the test's base directory, for example tests/bin/Debug/net48, is the
        // folder that holds each program's own folder.
        return Path.GetFullPath(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "../../../..", part, "bin/Debug/net48"));
    }

    static void AssertRun(string program, string arguments, string expectedOutput, int expectedExitCode)
    {
        ProcessStartInfo start = new ProcessStartInfo("mono", program + " " + arguments);
        start.UseShellExecute = false;
        start.RedirectStandardOutput = true;
        // With the temp folder as the working directory, the program does not run with its own
        // output folder as the current directory.
        start.WorkingDirectory = Path.GetTempPath();
        using (Process process = Process.Start(start))
        {
            // Standard output is read to the end before WaitForExit, so a full pipe cannot leave
            // both processes waiting.
            Assert.Equal(expectedOutput, process.StandardOutput.ReadToEnd());
            process.WaitForExit();
            Assert.Equal(expectedExitCode, process.ExitCode);
        }
    }

    [Fact]
    public void CsDelegatePrintsSinThenTanOfOneRadian()
    {
        // The expected text is built from the same Math.Sin and Math.Tan values, with "\n" line
        // endings.
        AssertRun(Path.Combine(Output("CsDelegate"), "CsDelegate.exe"), "",
            string.Format("Sin of 1.0 radians is {0}\nTan of 1.0 radians is {1}\n", Math.Sin(1.0), Math.Tan(1.0)), 0);
    }

    [Fact]
    public void ModuleGreetsTheNameAndSquaresTheNumbers()
    {
        AssertRun(Path.Combine(Output("Module"), "Module.exe"), "World 3 12", "Hello, World\nSquare(3) = 9\nSquare(12) = 144\n", 0);
    }

    [Fact]
    public void ModuleWithoutTestdllShowsTheSystemsTextAndFails()
    {
        // The fresh folder gets Module.exe, its config and the two DLLs but no testdll.dll, so the
        // program prints the system's message for the missing file and exits with code 1.
        string folder = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
        Directory.CreateDirectory(folder);
        foreach (string file in new[] { "Module.exe", "Module.exe.config", "kernel32.dll", "User32.dll" })
            File.Copy(Path.Combine(Output("Module"), file), Path.Combine(folder, file));
        try
        {
            AssertRun(Path.Combine(folder, "Module.exe"), "World 3", "[testdll.dll] No such file or directory\n", 1);
        }
        finally
        {
            // The folder is deleted with everything in it, even when the assertion fails.
            Directory.Delete(folder, true);
        }
    }

    [Fact]
    public void MessageBoxDemoShowsCaptionAndText()
    {
        AssertRun(Path.Combine(Output("MessageBoxDemo"), "MessageBoxDemo.exe"), "", "[Testing...] Called from Unsafe Code\n", 0);
    }
}
