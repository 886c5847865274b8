/*
 * Lets the user pick, for each of six components, whether to purge its COM entries under
 * HKCR\CLSID and whether to re-register its file from the system directory. The constructor builds
 * the DllInfo table, which ties each row's two checkboxes to a file name, a class-name prefix and
 * a registration tool; setDefaults, Clear all and Apply all walk that table. Apply runs each row
 * in table order: PurgeReg first if "clean" is checked, then RegAsm or regsvr32 if the file exists
 * and "register" is checked, stopping at the first failure. All progress goes through OutLogFun
 * into the read-only text box.
 */
using System;
using System.IO;
using System.Windows.Forms;
using System.Diagnostics;
using System.Runtime.InteropServices;
using Microsoft.Win32;
using System.Reflection;

namespace RefreshDorlatoDLL
{
    public partial class Form1 : Form
    {
        /// <summary>
        /// Is a value type, so foreach hands out copies, but the checkbox fields are references, so
        /// setting Checked or Enabled on a copy still changes the shared form controls.
        /// </summary>
        struct DllInfoStr
        {
            public CheckBox checkBox_clean;
            public CheckBox checkBox_reg;
            /// <summary>
            /// Is a bare file name; it is always joined to sSysDir, both to test that the file
            /// exists and to build the registration command line.
            /// </summary>
            public string fileName;
            /// <summary>
            /// Is matched as a prefix against a CLSID key's default value, and with a trailing dot
            /// against its ProgID.
            /// </summary>
            public string className;
            /// <summary>
            /// When true, the file is registered with RegAsm; when false, with regsvr32.
            /// </summary>
            public bool isDotNetDll;

            public DllInfoStr(CheckBox _checkBox_clean, CheckBox _checkBox_reg, string _fileName,
                              string _className, bool _isDotNetDll)
            {
                checkBox_clean = _checkBox_clean;
                checkBox_reg = _checkBox_reg;
                fileName = _fileName;
                className = _className;
                isDotNetDll = _isDotNetDll;
            }
        };

        /// <summary>
        /// Table order is processing order in Apply, so a failure in one row leaves all later rows
        /// untouched.
        /// </summary>
        DllInfoStr[] DllInfo;
        /// <summary>
        /// Ends with a backslash, so file names can be appended directly.
        /// </summary>
        String sSysDir;

        public Form1()
        {
            // Must run before the table is built, because it creates the checkbox objects the
            // table stores.
            InitializeComponent();

            DllInfo = new DllInfoStr[] {
            new DllInfoStr(checkBox_NBCOMM_clean, checkBox_NBCOMM_reg, "NBCOMM.OCX", "NBCOMM", false),
            new DllInfoStr(checkBox_NBCOMMcls_clean, checkBox_NBCOMMcls_reg, "NBCOMMcls.DLL", "NBCOMMcls", true),
            new DllInfoStr(checkBox_MouseScroll_clean, checkBox_MouseScroll_reg, "MouseScroll.DLL", "MouseScroll", false),
            new DllInfoStr(checkBox_PPCrem_clean, checkBox_PPCrem_reg, "Pcremlib.DLL", "PPCremLib", true),
            new DllInfoStr(checkBox_UDMM_clean, checkBox_UDMM_reg, "UDMMlib.DLL", "UDmmLib", true),
            new DllInfoStr(checkBox_SOAP_clean, checkBox_SOAP_reg, "PCDremSOAP.DLL", "PCDremSOAP", true)
            };

            sSysDir = Environment.SystemDirectory + "\\";
            // Needs both DllInfo and sSysDir to be set first.
            setDefaults();

            OutLogFun("===== START RefreshDorlatoDLL ver " +
                                Assembly.GetExecutingAssembly().GetName().Version.ToString() + "\r\n");
        }

        /// <summary>
        /// Enables and checks "register" only when the file is present in the system directory, and
        /// always checks "clean", whether or not the file is present. Example: if MouseScroll.DLL
        /// is missing, its register box is disabled and unchecked while its clean box stays
        /// checked.
        /// </summary>
        private void setDefaults()
        {
            foreach (DllInfoStr d in DllInfo)
            {
                if (File.Exists(sSysDir + d.fileName))
                {
                    d.checkBox_reg.Enabled = true;
                    // Is a reference comparison, so only the NBCOMM .NET row stays unchecked by
                    // default; it is still enabled, so the user can tick it.
                    d.checkBox_reg.Checked = (d.checkBox_reg != checkBox_NBCOMMcls_reg);
                }
                else
                {
                    d.checkBox_reg.Enabled = false;
                    d.checkBox_reg.Checked = false;
                }

                d.checkBox_clean.Checked = true;
            }
        }

        private void button_go_Click(object sender, EventArgs e)
        {
            textBox_info.Text = "";
            OutLogFun("===== START RefreshDorlatoDLL ver " +
                                Assembly.GetExecutingAssembly().GetName().Version.ToString() + "\r\n");

            // Becomes false on the first failing step; every failure path also breaks out of the
            // loop.
            bool ret = true;

            Cursor.Current = Cursors.WaitCursor;

            // DLLs:
            foreach (DllInfoStr d in DllInfo)
            {
                if (d.checkBox_clean.Checked)
                {
                    // A purge failure stops the run before this row's file is registered.
                    if (!PurgeReg(d.className))
                    {
                        ret = false;
                        break;
                    }
                }

                // Checks for the file again at click time, so a ticked box whose file has since
                // been removed is skipped without any log line.
                if (File.Exists(sSysDir + d.fileName) && d.checkBox_reg.Checked)
                {
                    OutLogFun("Registering: " + d.fileName);

                    String sParams = "";
                    int ret_err = 0;
                    String msg = "";
                    String prg = "";

                    if (d.isDotNetDll)
                    {
                        // Uses the RegAsm from the directory of the runtime this program runs on.
                        // /codebase writes the file path into the registry and /tlb exports and
                        // registers a type library.
                        prg = RuntimeEnvironment.GetRuntimeDirectory() + "RegAsm.exe";
                        sParams = "\"" + sSysDir + d.fileName + "\" /codebase /tlb";

                        try
                        {
                            Process process = new Process();
                            process.StartInfo.FileName = prg;
                            process.StartInfo.Arguments = sParams;
                            process.StartInfo.UseShellExecute = false;
                            process.StartInfo.CreateNoWindow = true;
                            process.StartInfo.RedirectStandardOutput = true;
                            process.Start();
                            // Read to the end, so a long output cannot fill the pipe and block RegAsm.
                            process.StandardOutput.ReadToEnd();
                            process.WaitForExit();
                            // Any nonzero exit code is treated as failure below.
                            ret_err = process.ExitCode;
                            process.Close();
                        }
                        catch (Exception err)
                        {
                            // Stores the exception text instead of rethrowing; ret_err stays 0, so
                            // the msg check below reports it.
                            msg = "Exception: " + err.Message;
                        }
                    }
                    else    // ActiveX
                    {
                        prg = "regsvr32.exe";
                        // /s suppresses regsvr32's message boxes, so its result is known only from
                        // the exit code.
                        sParams = "/s \"" + sSysDir + d.fileName + "\"";

                        try
                        {
                            Process process = new Process();
                            process.StartInfo.FileName = prg;
                            process.StartInfo.Arguments = sParams;
                            process.StartInfo.UseShellExecute = false;
                            process.StartInfo.CreateNoWindow = true;
                            process.StartInfo.RedirectStandardOutput = true;
                            process.Start();
                            process.WaitForExit();
                            ret_err = process.ExitCode;
                            process.Close();
                        }
                        catch (Exception err)
                        {
                            msg = "Exception: " + err.Message;
                        }
                    }

                    // Is checked before msg, but the two never both apply: when an exception was
                    // caught, ret_err is still 0.
                    if (ret_err != 0)
                    {
                        OutLogFun("Error returned by " + prg + " " + sParams + "\r\nerr=" + ret_err);
                        ret = false;
                        break;
                    }

                    if (msg != "")
                    {
                        OutLogFun("Cannot execute " + prg + " " + sParams + "\r\n" + msg);
                        ret = false;
                        break;
                    }
                }
            }

            if (ret)
            {
                OutLogFun("\r\nOperation finished successfully\r\n");
            }
            else
            {
                OutLogFun("\r\nOperation FAILED! Maybe user has no rights to perform such action on system registry. Please run the program again selecting 'Run as administrator'.\r\n");
            }

            Cursor.Current = Cursors.Default;
        }

        private void buttonCancel_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void buttonDef_Click(object sender, EventArgs e)
        {
            setDefaults();
        }

        /// <summary>
        /// Puts a CRLF between entries but not before the first one. Refresh repaints the form at
        /// once, because Apply runs synchronously on the UI thread and the text would otherwise
        /// appear only at the end.
        /// </summary>
        private void OutLogFun(string sText)
        {
            if (textBox_info.Text != "")
            {
                textBox_info.AppendText("\r\n");
            }

            textBox_info.AppendText(sText);
            this.Refresh();
        }

        /// <summary>
        /// Closes the CLSID key while ignoring any error from Close, logs the message, and returns
        /// false, so a caller can write "return RetErrFun(...)" in a single statement.
        /// </summary>
        private bool RetErrFun(RegistryKey rkCLSID, String sMsg)
        {
            try
            {
                if (rkCLSID != null) rkCLSID.Close();
            }
            catch
            {
            }

            OutLogFun(sMsg);
            return false;
        }

        /// <summary>
        /// Scans every subkey of HKCR\CLSID. A key is a match when its default value starts with
        /// className and its ProgID default value starts with className plus a dot. For each match
        /// it deletes HKCR\&lt;ProgID&gt;, then the CLSID key, and keeps scanning, so several
        /// CLSIDs for one class are all removed. Returns false on errors, and true otherwise,
        /// including when nothing matches.
        /// </summary>
        private bool PurgeReg(String className)
        {
            OutLogFun("Purging class name: " + className);

            // Windows Registry Editor Version 5.00
            //
            // [HKEY_CLASSES_ROOT\CLSID\{2F806EC3-38BE-4B87-AD3E-20E2656EF868}]
            // @="PCDremSOAP"
            // 
            // [HKEY_CLASSES_ROOT\CLSID\{2F806EC3-38BE-4B87-AD3E-20E2656EF868}\InprocServer32]
            // @="mscoree.dll"
            // 
            // [HKEY_CLASSES_ROOT\CLSID\{2F806EC3-38BE-4B87-AD3E-20E2656EF868}\ProgID]
            // @="PCDremSOAP.PCDremSOAP"

            RegistryKey rkClassesRoot = Registry.ClassesRoot;
            RegistryKey rCLSID = null;
            bool found = false;
            // Holds the key named in error messages; it is updated before each delete.
            String sKey = @"HKCR\CLSID";

            try
            {
                // Is opened writable because matching CLSID subkeys are deleted through this
                // handle.
                rCLSID = rkClassesRoot.OpenSubKey(@"CLSID", true);
                // GetSubKeyNames returns an array up front, so deleting subkeys during the loop
                // does not disturb the iteration.
                foreach (String subkeyName in rCLSID.GetSubKeyNames())
                {
                    RegistryKey rkSubkey = rCLSID.OpenSubKey(subkeyName);
                    try
                    {
                        // A subkey with no default value yields an empty string and is skipped.
                        String sDefVal = rkSubkey.GetValue("", "").ToString();
                        if (!sDefVal.StartsWith(className))
                        {
                            rkSubkey.Close();
                            continue;
                        }

                        foreach (String progName in rkSubkey.GetSubKeyNames())
                        {
                            if (progName.ToUpperInvariant() == "PROGID")
                            {
                                RegistryKey rkProgName = rkSubkey.OpenSubKey(progName);
                                try
                                {
                                    string progStr = rkProgName.GetValue("", "").ToString();
                                    // The dot keeps one class from matching another that shares
                                    // its prefix. Example: for "NBCOMM", a CLSID whose default is
                                    // "NBCOMMcls" passes the first test, but ProgID "NBCOMMcls.X"
                                    // does not start with "NBCOMM.", so it is kept.
                                    if (progStr.StartsWith(className + "."))
                                    {
                                        found = true;
                                        OutLogFun(@"Key found: HKCR\CLSID\" + subkeyName);

                                        sKey = @"HKCR\" + progStr;
                                        bool err = false;
                                        try
                                        {
                                            // The ProgID tree goes first. A missing key
                                            // (ArgumentException) only suppresses the "removed"
                                            // line, and the CLSID removal still goes ahead.
                                            rkClassesRoot.DeleteSubKeyTree(progStr);
                                        }
                                        catch (System.ArgumentException)
                                        {
                                            err = true;
                                        }
                                        catch (System.Security.SecurityException)
                                        {
                                            // Returning from inside the loops still runs the
                                            // finally blocks, which dispose the open subkeys.
                                            return RetErrFun(rCLSID, "User has no rights to delete the registry key " + sKey);
                                        }
                                        catch (Exception e)
                                        {
                                            return RetErrFun(rCLSID, "Error while accessing registry key " + sKey + ": " + e.Message);
                                        }
                                        if (!err)
                                        {
                                            OutLogFun(@"Key removed: " + sKey);
                                        }

                                        sKey = @"HKCR\CLSID\" + subkeyName;
                                        try
                                        {
                                            rCLSID.DeleteSubKeyTree(subkeyName);
                                        }
                                        catch (System.ArgumentException)
                                        {
                                            return RetErrFun(rCLSID, "Cannot find registry key " + sKey);
                                        }
                                        catch (System.Security.SecurityException)
                                        {
                                            return RetErrFun(rCLSID, "User has no rights to delete the registry key " + sKey);
                                        }
                                        catch (Exception e)
                                        {
                                            return RetErrFun(rCLSID, "Error while accessing registry key " + sKey + ": " + e.Message);
                                        }
                                        OutLogFun(@"Key removed: " + sKey);

                                        // Leaves only the ProgID loop; the outer loop goes on to
                                        // the next CLSID.
                                        break;
                                    }
                                }
                                finally
                                {
                                    if (rkProgName != null) rkProgName.Dispose();
                                }
                            }
                        }

                        rkSubkey.Close();
                    }
                    finally
                    {
                        // Also releases the key on the continue and exception paths.
                        if (rkSubkey != null) rkSubkey.Dispose();
                    }
                }

                // An absent class is logged but does not count as a failure.
                if (!found)
                {
                    OutLogFun("Class not present in registry: " + className);
                }
            }
            catch (System.Security.SecurityException e)
            {
                // Catches failures while opening or enumerating CLSID; sKey may still name
                // HKCR\CLSID here.
                return RetErrFun(rCLSID, "Error! User has no access to the registry key " + sKey + ": " + e.Message);
            }
            catch (Exception e)
            {
                return RetErrFun(rCLSID, "Error! Can't read registry key " + sKey + ": " + e.Message);
            }

            try
            {
                // Close errors are ignored, so the purge still counts as a success.
                if (rCLSID != null) rCLSID.Close();
            }
            catch
            {
            }

            return true;
        }

        /// <summary>
        /// Unchecks both boxes on every row, disabled ones included.
        /// </summary>
        private void buttonClear_Click(object sender, EventArgs e)
        {
            foreach (DllInfoStr d in DllInfo)
            {
                d.checkBox_clean.Checked = false;
                d.checkBox_reg.Checked = false;
            }
        }

        private void buttonCopy_Click(object sender, EventArgs e)
        {
            // Copies the whole log, including the start banner.
            Clipboard.SetText(textBox_info.Text);
        }
    }
}
