/*
 * Runs AplPurgeReg.exe as a child process and checks its printed report, its exit code and the
 * HKCR keys it leaves behind. Run starts one process per call and captures its standard output.
 * AddClass and Exists create and probe class entries from the test process. Each test seeds
 * classes with AddClass, runs the tool, then asserts on the output and on which keys still exist.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Text.RegularExpressions;
using Microsoft.Win32;
using Xunit;

namespace Tests
{
    // AplPurgeReg.exe is started as its users start it, one process a run, on the registry that
    // MONO_REGISTRY_PATH names for the test run.
    public class AplPurgeRegTests
    {
        /// <summary>
        /// The arguments are joined with single spaces into one command line, so each entry must be
        /// a single token. The exit code comes back through the out parameter and the captured
        /// output is the return value.
        /// </summary>
        static string Run(out int exitCode, string registry, params string[] args)
        {
            ProcessStartInfo psi = new ProcessStartInfo(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "AplPurgeReg.exe"), string.Join(" ", args));
            psi.UseShellExecute = false;
            psi.RedirectStandardOutput = true;
            // With null, the child keeps the MONO_REGISTRY_PATH it inherits from the test process.
            if (registry != null)
                psi.EnvironmentVariables["MONO_REGISTRY_PATH"] = registry;
            using (Process process = Process.Start(psi))
            {
                // Output is read to the end before waiting, because a child that fills the pipe
                // would otherwise block while the test waits on it.
                string output = process.StandardOutput.ReadToEnd();
                process.WaitForExit();
                exitCode = process.ExitCode;
                return output;
            }
        }

        /// <summary>
        /// Creates CLSID\{guid} with the given name as its default value and a ProgID subkey naming
        /// progId. When withProgIdKey is set, it also creates a top-level HKCR key for that ProgId.
        /// A new GUID per call keeps runs from colliding, and format "B" gives the braced form used
        /// in the key path.
        /// </summary>
        internal static string AddClass(string name, string progId, bool withProgIdKey)
        {
            string clsid = Guid.NewGuid().ToString("B");
            using (RegistryKey key = Registry.ClassesRoot.CreateSubKey(@"CLSID\" + clsid))
            {
                key.SetValue("", name);
                using (RegistryKey progIdKey = key.CreateSubKey("ProgID"))
                    progIdKey.SetValue("", progId);
            }
            if (withProgIdKey)
                Registry.ClassesRoot.CreateSubKey(progId).Close();
            return clsid;
        }

        internal static bool Exists(string key)
        {
            // OpenSubKey yields null when the key is absent, so any non-null result means the key
            // exists.
            using (RegistryKey found = Registry.ClassesRoot.OpenSubKey(key))
                return found != null;
        }

        [Fact]
        public void WrongArgumentsPrintUsage()
        {
            int exitCode;
            // Each of these command lines is expected to print usage and exit with 1.
            foreach (string args in new[] { "", "/x NBCOMM", "/a NBCOMM /x out.log" })
            {
                Assert.StartsWith("AplPurgeReg usage:", Run(out exitCode, null, args));
                Assert.Equal(1, exitCode);
            }
        }

        [Fact]
        public void PurgeRemovesTheClassAndItsProgId()
        {
            string purged = AddClass("NBCOMM", "NBCOMM.NBCOMM", true);
            // This name and its ProgId begin with the purged name, so this class surviving shows
            // the match is not a prefix match.
            string sharesPrefix = AddClass("NBCOMM .NET", "NBCOMMcls.NBCOMMcls", true);
            string unrelated = AddClass("MouseScroll", "MouseScroll.MouseScroll", true);

            int exitCode;
            string output = Run(out exitCode, null, "/a", "NBCOMM");

            Assert.Equal(0, exitCode);
            Assert.Contains(@"Key found: HKCR\CLSID\" + purged, output);
            // Exactly two removals are expected, one of them the ProgId key, so neither of the
            // other two classes loses a key.
            Assert.Equal(2, Regex.Matches(output, "Key removed: ").Count);
            Assert.Contains(@"Key removed: HKCR\NBCOMM.NBCOMM", output);
            Assert.False(Exists(@"CLSID\" + purged));
            Assert.False(Exists("NBCOMM.NBCOMM"));
            Assert.True(Exists(@"CLSID\" + sharesPrefix));
            Assert.True(Exists("NBCOMMcls.NBCOMMcls"));
            Assert.True(Exists(@"CLSID\" + unrelated));
        }

        [Fact]
        public void MissingProgIdKeyAbsentClassAndMissingClsidKey()
        {
            // With no ProgId key, the tool should report that key as already removed and still
            // remove the CLSID key with exit code 0.
            string clsid = AddClass("UDmmLib", "UDmmLib.Meter", false);
            int exitCode;
            string output = Run(out exitCode, null, "/a", "UDmmLib");
            Assert.Equal(0, exitCode);
            Assert.Contains(@"Key already removed: HKCR\UDmmLib.Meter", output);
            Assert.Contains(@"Key removed: HKCR\CLSID\" + clsid, output);
            Assert.False(Exists(@"CLSID\" + clsid));

            output = Run(out exitCode, null, "/a", "NoSuchClass");
            Assert.Equal(0, exitCode);
            Assert.Contains("Class not found in registry: NoSuchClass", output);

            // An empty folder used as the registry has no HKCR\CLSID, which should give exit code
            // 2.
            string emptyRegistry = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString());
            Directory.CreateDirectory(emptyRegistry);
            output = Run(out exitCode, emptyRegistry, "/a", "NBCOMM");
            Assert.Equal(2, exitCode);
            Assert.Contains(@"Error! Can't read registry key HKCR\CLSID", output);
        }

        [Fact]
        public void LogFileGetsTheRunsLines()
        {
            // GetTempFileName creates the file, so both runs write to a path that already exists.
            string log = Path.GetTempFileName();
            int exitCode;
            Run(out exitCode, null, "/a", "FirstRun", "/l", log);
            // The log holds only the second run's lines, so each run overwrites it rather than
            // appending.
            string output = Run(out exitCode, null, "/a", "SecondRun", "/l", log);
            string logged = File.ReadAllText(log);
            Assert.Equal(0, exitCode);
            Assert.StartsWith("=====", logged);
            Assert.Equal(output.TrimStart(), logged);
            Assert.DoesNotContain("FirstRun", logged);

            // A folder given as the log path cannot be written, yet the run goes on and exits with
            // 0.
            output = Run(out exitCode, null, "/a", "ThirdRun", "/l", Path.GetTempPath());
            Assert.Equal(0, exitCode);
            Assert.Contains("Can't write to output file: " + Path.GetTempPath(), output);
            Assert.Contains("Class not found in registry: ThirdRun", output);
        }
    }
}
