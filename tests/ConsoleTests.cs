/*
 * Tests that run each built console program under mono, feed it typed input and environment
 * variables, and compare its standard output with the expected text line by line or whole. Start
 * launches a program with its input already written. Run closes that input, reads all output and
 * waits for the exit. Lines splits the output into lines. FormTests also uses Start. The registry
 * test writes a key for the current user, then runs the program a second time with HOME pointing
 * at an empty directory, where it must print nothing and exit with code 1.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using Microsoft.Win32;
using Xunit;

// The chat tests share port 8100, and the forms one display: one test at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

public class ConsoleTests
{
    // Starts a built program under mono, as its user does, with its input already typed.
    internal static Process Start(string program, string input, params string[] environment)
    {
        // Output, error and input are all redirected so the test can write the input and read
        // every stream itself.
        var info = new ProcessStartInfo("mono", program + ".exe")
        {
            WorkingDirectory = AppDomain.CurrentDomain.BaseDirectory,
            UseShellExecute = false,
            RedirectStandardInput = true,
            RedirectStandardOutput = true,
            RedirectStandardError = true,
            StandardOutputEncoding = System.Text.Encoding.UTF8
        };
        // A UTF-8 locale lets the Chinese text in the programs' output reach the test unchanged.
        info.EnvironmentVariables["LANG"] = "C.UTF-8";
        // The environment arguments come as name, value pairs in turn, so the index steps by two.
        for (int i = 0; i < environment.Length; i += 2)
            info.EnvironmentVariables[environment[i]] = environment[i + 1];
        var process = Process.Start(info);
        process.StandardInput.Write(input);
        return process;
    }

    static string Run(string program, string input = "", params string[] environment)
    {
        var process = Start(program, input, environment);
        // Closing input gives the program end of input, so a read past the typed text returns
        // instead of blocking.
        process.StandardInput.Close();
        // Reading all output before waiting keeps a full output pipe from stalling the program
        // while this method waits.
        string output = process.StandardOutput.ReadToEnd();
        process.WaitForExit();
        return output;
    }

    /// <summary>
    /// Trimming the final newline first avoids an empty last element, so "a\nb\n" gives ["a", "b"].
    /// </summary>
    static string[] Lines(string output) => output.TrimEnd('\n').Split('\n');

    [Fact]
    public void HelloWorldGreets() => Assert.Equal("Hello, World!\n", Run("HelloWorld"));

    [Fact]
    public void EasyInputGreetsTheTypedNameAndTheEmptyOneAtEndOfInput()
    {
        Assert.Equal("please input your name:hello, Ann!\n", Run("easyInput", "Ann\n"));
        // With no input the name read is empty, so the greeting has nothing between the comma and
        // the "!".
        Assert.Equal("please input your name:hello, !\n", Run("easyInput"));
    }

    [Fact]
    public void AllProcessListsUpToTwentyRunningProcesses()
    {
        var process = Start("AllProcess", "");
        string[] lines = Lines(process.StandardOutput.ReadToEnd());
        process.WaitForExit();
        Assert.Equal(0, process.ExitCode);
        Assert.InRange(lines.Length, 1, 20);
        var running = Process.GetProcesses().ToDictionary(p => p.Id, p => p.ProcessName);
        foreach (string line in lines)
        {
            // Each line has the form "name : pid", so fields[0] is the name and fields[1] the
            // process id.
            string[] fields = line.Split(new[] { " : " }, StringSplitOptions.None);
            int pid = int.Parse(fields[1]);
            // The program itself has ended by now; a kernel worker's name tells its current work
            // after a '-'.
            if (pid != process.Id)
                Assert.Equal(running[pid].Split('-')[0], fields[0].Split('-')[0]);
        }
    }

    [Fact]
    public void ForeachAppListsTheEnvironment()
    {
        // Two variables with known values are set, so their lines can be found among the whole
        // environment.
        string[] lines = Lines(Run("ForeachApp", "", "FOREACH_ONE", "first", "FOREACH_TWO", "second value"));
        Assert.Equal("环境变量名\t=\t环境变量值", lines[0]);
        Assert.Contains("FOREACH_ONE\t=\tfirst", lines);
        Assert.Contains("FOREACH_TWO\t=\tsecond value", lines);
    }

    [Theory]
    [InlineData("JaggedArray", "第(0)个数组: 1 3 5 7 9 \n第(1)个数组: 0 2 4 6 \n")]
    [InlineData("typeTrans", "(long)123 = 123\n(int)456 = 456\n(int)2147483657 = -2147483639\n")]
    [InlineData("predefinedTypes", "this is a string.\nthis is a string.\nTrue\nFalse\n2323.03\n2323.03\nFalse\n")]
    [InlineData("MyClass", "10 & 20 = 0\n10 | 20 = 30\n10 ^ 20 = 30\n~ 0000000a  = fffffff5\n0000000a >> 3 = 1\n0000000a << 3 = 80\n")]
    public void PrintsItsValues(string program, string expected) => Assert.Equal(expected, Run(program));

    [Fact]
    public void ReadRegDataPrintsTheValuesUnderItsKeyAndFailsQuietlyWithoutIt()
    {
        // The key is created under the current user so the program run next finds both values.
        using (var key = Registry.CurrentUser.CreateSubKey("Software\\公司名\\软件名"))
        {
            key.SetValue("color", "red");
            key.SetValue("size", "big");
        }
        string[] lines = Lines(Run("ReadRegData"));
        Assert.Contains("color = red", lines);
        Assert.Contains("size = big", lines);

        // A home of its own, with no registry yet, lacks the key.
        string home = Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString())).FullName;
        var process = Start("ReadRegData", "", "HOME", home);
        process.StandardInput.Close();
        // Output and error are read together and must both be empty.
        Assert.Equal("", process.StandardOutput.ReadToEnd() + process.StandardError.ReadToEnd());
        process.WaitForExit();
        Assert.Equal(1, process.ExitCode);
    }
}
