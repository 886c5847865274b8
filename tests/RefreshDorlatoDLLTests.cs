using System;
using System.IO;
using System.Linq;
using System.Runtime.ExceptionServices;
using System.Threading;
using System.Windows.Forms;
using RefreshDorlatoDLL;
using Xunit;

// The tests share the registry and the current folder, so they run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Tests
{
    // Form1 is shown as Program shows it, on an STA thread, and its own buttons are clicked.
    public class RefreshDorlatoDLLTests
    {
        // The current folder is a new one holding the given libraries where Form1 looks for them.
        static void WithForm(Action<Form1> job, string content, params string[] libraries)
        {
            // Holds any exception thrown on the form thread so it can be rethrown on the test
            // thread after Join.
            Exception failure = null;
            Thread thread = new Thread(() =>
            {
                try
                {
                    // A new GUID-named folder per call keeps files from earlier tests out of the
                    // current folder.
                    Directory.SetCurrentDirectory(Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString())).FullName);
                    foreach (string library in libraries)
                        File.WriteAllText(Environment.SystemDirectory + "\\" + library, content);
                    // The using block disposes the form after the job, unless the job has already
                    // closed it.
                    using (Form1 form = new Form1())
                    {
                        form.Show();
                        job(form);
                    }
                }
                catch (Exception e)
                {
                    failure = e;
                }
            });
            // WinForms controls and the clipboard need a single-threaded apartment.
            thread.SetApartmentState(ApartmentState.STA);
            // As a background thread, a form that hangs cannot keep the test process alive after
            // the timeout.
            thread.IsBackground = true;
            thread.Start();
            // A minute is allowed for the job; if Join times out, the test fails instead of
            // hanging.
            Assert.True(thread.Join(TimeSpan.FromMinutes(1)), "The form did not answer");
            // ExceptionDispatchInfo rethrows with the original stack trace from the form thread.
            if (failure != null)
                ExceptionDispatchInfo.Capture(failure).Throw();
        }

        /// <summary>
        /// Controls are looked up by Name among the form's direct children, and PerformClick raises
        /// the button's Click.
        /// </summary>
        static void Click(Form form, string button)
        {
            ((Button)form.Controls[button]).PerformClick();
        }

        static CheckBox Box(Form form, string name)
        {
            return (CheckBox)form.Controls["checkBox_" + name];
        }

        static string Info(Form form)
        {
            return form.Controls["textBox_info"].Text;
        }

        static string Boxes(Form form)
        {
            // Each box becomes Name + Checked + Enabled, for example
            // "checkBox_NBCOMM_regTrueTrue", so equal strings mean every box has the same state.
            return string.Join(",", form.Controls.OfType<CheckBox>().Select(box => box.Name + box.Checked + box.Enabled));
        }

        [Fact]
        public void OpensWithDefaultsByLibraryPresence()
        {
            WithForm(form =>
            {
                // A present NBCOMM.OCX gives an enabled, checked box, while a present
                // NBCOMMcls.DLL gives an enabled but unchecked one.
                Assert.True(Box(form, "NBCOMM_reg").Enabled && Box(form, "NBCOMM_reg").Checked);
                Assert.True(Box(form, "NBCOMMcls_reg").Enabled && !Box(form, "NBCOMMcls_reg").Checked);
                foreach (string absent in new[] { "MouseScroll", "PPCrem", "UDMM", "SOAP" })
                    Assert.True(!Box(form, absent + "_reg").Enabled && !Box(form, absent + "_reg").Checked);
                // Every _clean box starts checked, whether or not its library is present.
                Assert.True(form.Controls.OfType<CheckBox>().Where(box => box.Name.EndsWith("_clean")).All(box => box.Checked));
                Assert.StartsWith("===== START RefreshDorlatoDLL ver", Info(form));
            }, "MZ", "NBCOMM.OCX", "NBCOMMcls.DLL");
        }

        [Fact]
        public void ApplyPurgesThenRegistersInOrder()
        {
            // Both classes are seeded so the purge steps have keys to remove.
            string nbcomm = AplPurgeRegTests.AddClass("NBCOMM", "NBCOMM.NBCOMM", true);
            string soap = AplPurgeRegTests.AddClass("PCDremSOAP", "PCDremSOAP.PCDremSOAP", true);
            // RegAsm writes more than a pipe holds, as a large type library export does.
            Environment.SetEnvironmentVariable("REGASM_WARNINGS", "10000");
            try
            {
                WithForm(form =>
                {
                    Click(form, "button_go");
                    string info = Info(form);
                    Assert.False(AplPurgeRegTests.Exists(@"CLSID\" + nbcomm) || AplPurgeRegTests.Exists("NBCOMM.NBCOMM"));
                    Assert.False(AplPurgeRegTests.Exists(@"CLSID\" + soap) || AplPurgeRegTests.Exists("PCDremSOAP.PCDremSOAP"));
                    int purged = info.IndexOf(@"Key removed: HKCR\NBCOMM.NBCOMM");
                    int registered = info.IndexOf("Registering: NBCOMM.OCX");
                    // IndexOf gives -1 for a missing line, so 0 < purged also proves the line is
                    // there. The chain requires purging NBCOMM, then registering NBCOMM.OCX, then
                    // purging PCDremSOAP.
                    Assert.True(0 < purged && purged < registered && registered < info.IndexOf("Purging class name: PCDremSOAP"));
                    Assert.True(info.IndexOf(@"Key removed: HKCR\PCDremSOAP.PCDremSOAP") < info.IndexOf("Registering: PCDremSOAP.DLL"));
                    Assert.EndsWith("Operation finished successfully", info.TrimEnd());
                }, "MZ", "NBCOMM.OCX", "PCDremSOAP.DLL");
            }
            finally
            {
                // Cleared in finally so later tests do not inherit the setting even if this one
                // fails.
                Environment.SetEnvironmentVariable("REGASM_WARNINGS", null);
            }
        }

        [Fact]
        public void ApplyStopsAtTheFirstFailure()
        {
            // Content that is not a module should make the first registration fail.
            string soap = AplPurgeRegTests.AddClass("PCDremSOAP", "PCDremSOAP.PCDremSOAP", true);
            WithForm(form =>
            {
                Click(form, "button_go");
                string info = Info(form);
                Assert.Contains("Error returned by regsvr32.exe", info);
                Assert.Contains("err=3", info);
                Assert.Contains("Operation FAILED!", info);
                // Neither later purges nor later registrations run, so the seeded class is still
                // present.
                Assert.DoesNotContain("Purging class name: NBCOMMcls", info);
                Assert.DoesNotContain("Registering: PCDremSOAP.DLL", info);
                Assert.True(AplPurgeRegTests.Exists(@"CLSID\" + soap));
            }, "not a module", "NBCOMM.OCX", "PCDremSOAP.DLL");
        }

        [Fact]
        public void ClearAllThenSetDefaults()
        {
            WithForm(form =>
            {
                // Snapshot of the opening state, compared after Clear and Default to show Default
                // restores it.
                string defaults = Boxes(form);
                Click(form, "buttonClear");
                Assert.True(form.Controls.OfType<CheckBox>().All(box => !box.Checked));
                Click(form, "buttonDef");
                Assert.Equal(defaults, Boxes(form));
            }, "MZ", "NBCOMM.OCX");
        }

        [Fact]
        public void CopyTextToClipboard()
        {
            WithForm(form =>
            {
                Click(form, "buttonCopy");
                // The clipboard call works here because WithForm runs the job on an STA thread.
                Assert.Equal(Info(form), Clipboard.GetText());
            }, "MZ");
        }

        [Fact]
        public void CloseClosesTheForm()
        {
            WithForm(form =>
            {
                Click(form, "buttonCancel");
                // Cancel closes the form, which a shown, non-modal form answers by disposing
                // itself.
                Assert.True(form.IsDisposed);
            }, "MZ");
        }
    }
}
