using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using Milavel.Solution.Common.Framework.Definitions;
using Milavel.Solution.Project.OperationReport.Main;
using Milavel.Solution.Project.OperationReport.Main.UIs.Mains;
using Xunit;

namespace OperationReport.Tests
{
    /// <summary>
    /// The menu's jobs: version check, settings, the export folder's driver lists, deleting a
    /// management number.
    /// </summary>
    public class MenuTests
    {
        public MenuTests()
        {
            TestSupport.Init();
        }

        /// <summary>Serves the given version file where Resources.UrlVersionCheck points, on this machine.</summary>
        private static HttpListener Serve(string text)
        {
            // The loop answers until the listener is closed. GetContext then throws, the catch
            // ends the thread, and being a background thread it never holds the process open.
            var listener = new HttpListener();
            // This address must match where Resources.UrlVersionCheck points, or the check reaches
            // no server.
            listener.Prefixes.Add("http://localhost:18080/OperationReport/");
            listener.Start();
            new Thread(() =>
            {
                try
                {
                    while (true)
                    {
                        var context = listener.GetContext();
                        // Every request gets the same text, whatever path it asks for.
                        byte[] body = Encoding.UTF8.GetBytes(text);
                        context.Response.OutputStream.Write(body, 0, body.Length);
                        context.Response.Close();
                    }
                }
                catch (Exception) { }
            }) { IsBackground = true }.Start();
            return listener;
        }

        [Fact]
        public void VersionCheckReportsOnlyAnotherVersion()
        {
            var logic = new CpMainLogic();
            string version = "";
            using (Serve("名前:OperationReport\r\nVER:" + CcConstUtil.APP_VER + "\r\n"))
            {
                // The served version equals the running one, so no update is reported.
                Assert.False(logic.CheckVersionUp(ref version));
            }
            // With the server closed the check cannot read a version. It reports nothing and
            // throws nothing.
            Assert.False(logic.CheckVersionUp(ref version));

            string message = null;
            bool mainShown = false;
            using (Serve("VER:9.9.9.9\r\n"))
            {
                TestSupport.RunSta(() =>
                {
                    // The version form comes before the main form, so the main form's handler is
                    // registered only once the version form has been seen and closed.
                    TestSupport.WhenShown<CpVersionForm>(form =>
                    {
                        message = TestSupport.Field<RichTextBox>(form, "_rtbMessage").Text;
                        form.Close();
                        TestSupport.WhenShown<CpMainForm>(main => { mainShown = true; main.Close(); });
                    });
                    // Main returns only when its last form closes, which the main form's handler
                    // does.
                    CpProgram.Main();
                });
            }
            Assert.Contains("現在のバージョン：" + CcConstUtil.APP_VER, message);
            Assert.Contains("最新のバージョン：9.9.9.9", message);
            Assert.True(mainShown);
        }

        [Fact]
        public void SettingsSavedByF12AreThereAtTheNextStart()
        {
            string import = Recordings.NewFolder();
            string export = Recordings.NewFolder();
            TestSupport.Start(form =>
            {
                TestSupport.Field<RadioButton>(form, "_rbImportDirectory").Checked = true;
                TestSupport.Field<TextBox>(form, "_tbImportDirectory").Text = import;
                TestSupport.Field<TextBox>(form, "_tbExportDirectory").Text = export;
                // F12 saves the settings; the second start must show them read back from the
                // configuration file.
                TestSupport.Raise(form, "CpMainForm_KeyDown", form, new KeyEventArgs(Keys.F12));
            });

            bool fromDrive = true;
            string importShown = null, exportShown = null;
            TestSupport.Start(form =>
            {
                fromDrive = TestSupport.Field<RadioButton>(form, "_rbImportDrive").Checked;
                importShown = TestSupport.Field<TextBox>(form, "_tbImportDirectory").Text;
                exportShown = TestSupport.Field<TextBox>(form, "_tbExportDirectory").Text;
                form.Close();
            });
            Assert.False(fromDrive);
            Assert.Equal(import, importShown);
            Assert.Equal(export, exportShown);
            // The saved settings would carry into other tests, so the file is removed.
            File.Delete(CcConstUtil.OPERATION_CONFIGURATION_PATH);
        }

        [Fact]
        public void DriveModeReadsTheRemovableDriveAndSelectsItAgainAtTheNextStart()
        {
            string card = ReportTests.TwoDays();
            string export = Recordings.NewFolder();
            string[] drives = null;
            DateTime first = default(DateTime), last = default(DateTime);
            int days = 0;
            // The drive refresh lists the drives named in REMOVABLE_DRIVES, so the folder from
            // TwoDays shows up as a drive.
            Environment.SetEnvironmentVariable("REMOVABLE_DRIVES", card);
            try
            {
                TestSupport.Start(form =>
                {
                    TestSupport.Field<RadioButton>(form, "_rbImportDrive").Checked = true;
                    TestSupport.Raise(form, "_btn_Click", TestSupport.Field<Button>(form, "_btnDriveRefresh"), EventArgs.Empty);
                    var combo = TestSupport.Field<ComboBox>(form, "_cmbDrive");
                    drives = combo.Items.Cast<object>().Select(o => o.ToString()).ToArray();
                    combo.SelectedItem = card;
                    // Closing the drop-down is the step that reads the period from the chosen
                    // drive into the date pickers.
                    TestSupport.Raise(form, "_cmb_DropDownClosed", combo, EventArgs.Empty);
                    first = TestSupport.Field<DateTimePicker>(form, "_dtpStartPeriod").Value;
                    last = TestSupport.Field<DateTimePicker>(form, "_dtpEndPeriod").Value;
                    ReportTests.Analyse(form, export, list => days = TestSupport.Field<DataGridView>(list, "_dgvRoute").Rows.Count);
                    // The form is closed through its close button rather than form.Close; the next
                    // start must find drive mode and this drive still selected.
                    TestSupport.Raise(form, "_btn_Click", TestSupport.Field<Button>(form, "_btnClose"), EventArgs.Empty);
                });

                bool fromDrive = false;
                string drive = null;
                TestSupport.Start(form =>
                {
                    fromDrive = TestSupport.Field<RadioButton>(form, "_rbImportDrive").Checked;
                    drive = TestSupport.Field<ComboBox>(form, "_cmbDrive").Text;
                    form.Close();
                });

                Assert.Contains(card, drives);
                Assert.Equal(new DateTime(2024, 3, 15), first.Date);
                Assert.Equal(new DateTime(2024, 3, 16), last.Date);
                Assert.Equal(2, days);
                Assert.True(fromDrive);
                Assert.Equal(card, drive);
            }
            finally
            {
                // Both are cleared even on failure, so later tests see neither the drive nor the
                // saved mode.
                Environment.SetEnvironmentVariable("REMOVABLE_DRIVES", null);
                File.Delete(CcConstUtil.OPERATION_CONFIGURATION_PATH);
            }
        }

        /// <summary>An export folder with two drivers, a deleted one and names that are not drivers.</summary>
        private static string ExportTree()
        {
            string root = Recordings.NewFolder();
            string office = Path.Combine(root, "会社A", "本社");
            Directory.CreateDirectory(Path.Combine(office, "001_山田"));
            // The folder ending in _削除済み, "memo" (no number and name) and 004 under "[旧]" are all
            // left out of the driver list.
            Directory.CreateDirectory(Path.Combine(office, "002_鈴木_削除済み"));
            Directory.CreateDirectory(Path.Combine(office, "003_佐藤"));
            Directory.CreateDirectory(Path.Combine(office, "memo"));
            Directory.CreateDirectory(Path.Combine(root, "[旧]", "本社", "004_田中"));
            return root;
        }

        [Fact]
        public void DriverListSkipsDeletedAndInvalidFolders()
        {
            var data = new CpMainData { ExportRootDirectory = ExportTree() };
            new CpMainLogic().GetDriverData(data, null);

            Assert.Equal(new[] { "会社A/本社/001/山田", "会社A/本社/003/佐藤" },
                data.DriverList.Select(d => d.Company + "/" + d.Office + "/" + d.Number + "/" + d.Driver).OrderBy(s => s));
        }

        [Fact]
        public void DeleteMovesTheNumberIntoItsDeletedFolderAndReloadsTheLists()
        {
            string root = ExportTree();
            string office = Path.Combine(root, "会社A", "本社");
            File.WriteAllText(Path.Combine(office, "001_山田", "a.xlsx"), "a");
            // A deleted folder already exists for 001. Deleting merges into it, so old.xlsx stays
            // beside the moved a.xlsx.
            Directory.CreateDirectory(Path.Combine(office, "001_山田_削除済み"));
            File.WriteAllText(Path.Combine(office, "001_山田_削除済み", "old.xlsx"), "old");
            // 003's folder cannot be merged: its deleted folder holds a file named like its subfolder.
            Directory.CreateDirectory(Path.Combine(office, "003_佐藤", "2024"));
            File.WriteAllText(Path.Combine(office, "003_佐藤", "2024", "b.xlsx"), "b");
            Directory.CreateDirectory(Path.Combine(office, "003_佐藤_削除済み"));
            File.WriteAllText(Path.Combine(office, "003_佐藤_削除済み", "2024"), "in the way");
            string[] numbers = null;
            var messages = new List<string>();

            TestSupport.Start(form =>
            {
                TestSupport.Field<TextBox>(form, "_tbExportDirectory").Text = root;
                TestSupport.Field<ComboBox>(form, "_cmbCompany").Text = "会社A";
                TestSupport.Field<ComboBox>(form, "_cmbOffice").Text = "本社";
                TestSupport.Field<ComboBox>(form, "_cmbNumber").Text = "001";
                var delete = TestSupport.Field<Button>(form, "_btnNumberDelete");
                TestSupport.Raise(form, "_btn_Click", delete, EventArgs.Empty);
                numbers = TestSupport.Field<ComboBox>(form, "_cmbNumber").Items.Cast<object>().Select(o => o.ToString()).ToArray();
                TestSupport.Field<ComboBox>(form, "_cmbNumber").Text = "003";
                // Message boxes are closed and their texts collected, so the failure shows up in
                // messages without blocking the test.
                using (TestSupport.CloseMessageBoxes(messages))
                {
                    TestSupport.Raise(form, "_btn_Click", delete, EventArgs.Empty);
                }
                form.Close();
            });

            Assert.False(Directory.Exists(Path.Combine(office, "001_山田")));
            Assert.True(File.Exists(Path.Combine(office, "001_山田_削除済み", "a.xlsx")));
            Assert.True(File.Exists(Path.Combine(office, "001_山田_削除済み", "old.xlsx")));
            Assert.DoesNotContain("001", numbers);
            Assert.Contains("003", numbers);
            // A failed delete leaves 003's folder and files in place, and 003 stays in the number
            // list.
            Assert.True(File.Exists(Path.Combine(office, "003_佐藤", "2024", "b.xlsx")));
            Assert.Contains("削除に失敗しました。\n\r", messages);
        }
    }
}
