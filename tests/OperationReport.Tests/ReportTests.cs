using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Milavel.Solution.Common.Framework.Definitions;
using Milavel.Solution.Project.OperationReport.Main;
using Milavel.Solution.Project.OperationReport.Main.UIs.Mains;
using Newtonsoft.Json.Linq;
using Xunit;
using static OperationReport.Tests.Recordings;

namespace OperationReport.Tests
{
    /// <summary>
    /// The jobs after the analysis, from the program's start: the list of days, the route map
    /// and its capture, the daily report.
    /// </summary>
    public class ReportTests
    {
        public ReportTests()
        {
            // xUnit builds a new instance for each test, so Init runs again before every test.
            TestSupport.Init();
        }

        /// <summary>Two days of HDR852 recordings; the second day has two routes.</summary>
        internal static string TwoDays()
        {
            string root = NewFolder();
            // Two of the three recordings fall on 2024-03-16, which gives that day its two routes
            // and makes it the newest row.
            var days = new[] { new DateTime(2024, 3, 15, 8, 0, 0), new DateTime(2024, 3, 16, 9, 0, 0), new DateTime(2024, 3, 16, 13, 30, 0) };
            for (int i = 0; i < days.Length; i++)
            {
                // The index term gives the numbers 1, 11 and 21, so the names never collide; the
                // first one is "NORM-240315-080000-000001".
                string name = string.Format("NORM-{0:yyMMdd-HHmmss}-{1:000000}", days[i], i * 10 + 1);
                var samples = Drive(days[i], 61, 100);
                // Each recording gets one sample flagged 'B', which the route page is expected to
                // show as a "brake" marker.
                samples[10].Assist = 'B';
                // The movie under Normal and the data under _NData share the name and differ only
                // in the M/D suffix.
                Touch(Path.Combine(root, "Normal", name + "M.MOV"));
                Write(Path.Combine(root, "_NData", name + "D.ADA"), Block("CSMDAT", Device(26), DefaultItems(samples)), 0, 0);
            }
            return root;
        }

        /// <summary>
        /// Starts the program, fills in the menu, presses F10 and hands the list form to the
        /// action; F12 closes the list and the program ends.
        /// </summary>
        private static void AnalyseFromTheStart(string export, Action<CpListForm> onList)
        {
            string import = TwoDays();
            TestSupport.Start(form =>
            {
                // The default configuration imports from a drive, so the directory import has to
                // be chosen explicitly.
                TestSupport.Field<RadioButton>(form, "_rbImportDirectory").Checked = true;
                TestSupport.Field<TextBox>(form, "_tbImportDirectory").Text = import;
                Analyse(form, export, onList);
                form.Close();
            });
        }

        /// <summary>
        /// Fills in the export folder and the driver, presses F10 and hands the list form to the
        /// action; F12 closes the list.
        /// </summary>
        internal static void Analyse(CpMainForm form, string export, Action<CpListForm> onList)
        {
            TestSupport.Field<TextBox>(form, "_tbExportDirectory").Text = export;
            TestSupport.Field<ComboBox>(form, "_cmbCompany").Text = "会社A";
            TestSupport.Field<ComboBox>(form, "_cmbOffice").Text = "本社";
            TestSupport.Field<ComboBox>(form, "_cmbNumber").Text = "001";
            TestSupport.Field<TextBox>(form, "_tbDriver").Text = "山田";
            // This is registered before F10 is raised because the list form appears while that key
            // is being handled.
            TestSupport.WhenShown<CpListForm>(list =>
            {
                onList(list);
                // F12 closes the list, which hands control back to the main form.
                TestSupport.Raise(list, "CpListForm_KeyDown", list, new KeyEventArgs(Keys.F12));
            });
            TestSupport.Raise(form, "CpMainForm_KeyDown", form, new KeyEventArgs(Keys.F10));
        }

        /// <summary>Clicks a cell of the list's grid, as the mouse does: the row is selected first.</summary>
        private static void ClickCell(CpListForm list, string column, int row)
        {
            var grid = TestSupport.Field<DataGridView>(list, "_dgvRoute");
            grid.Rows[row].Selected = true;
            int index = TestSupport.Field<DataGridViewColumn>(list, column).Index;
            TestSupport.Raise(list, "_dgv_CellClick", grid, new DataGridViewCellEventArgs(index, row));
        }

        [Fact]
        public void ListShowsTheDaysAndTheRouteFormShowsAndCapturesTheMap()
        {
            string export = NewFolder();
            string[][] rows = null;
            string[][] routes = null;
            string page = null;
            var messages = new List<string>();

            AnalyseFromTheStart(export, list =>
            {
                var grid = TestSupport.Field<DataGridView>(list, "_dgvRoute");
                // Cell values are copied to strings so they can be asserted after the forms are
                // closed.
                rows = grid.Rows.Cast<DataGridViewRow>()
                    .Select(r => r.Cells.Cast<DataGridViewCell>().Select(c => Convert.ToString(c.Value)).ToArray()).ToArray();

                // This is registered before the click that opens the route form.
                TestSupport.WhenShown<CpRouteForm>(route =>
                {
                    routes = TestSupport.Field<DataGridView>(route, "_dgvRoute").Rows.Cast<DataGridViewRow>()
                        .Select(r => r.Cells.Cast<DataGridViewCell>().Select(c => Convert.ToString(c.Value)).ToArray()).ToArray();
                    page = TestSupport.Field<Microsoft.Web.WebView2.WinForms.WebView2>(route, "_wvRoute").CoreWebView2.DocumentText;
                    // The hard copy writes the PNG and the success message that are asserted
                    // below.
                    TestSupport.Raise(route, "_btn_Click", TestSupport.Field<Button>(route, "_btnHardCopy"), EventArgs.Empty);
                    route.Close();
                });
                // Message boxes are closed and their texts collected, so the test never waits on a
                // dialog.
                using (TestSupport.CloseMessageBoxes(messages))
                {
                    // Row 0 is 2024-03-16, the day with two routes.
                    ClickCell(list, "_colRoute", 0);
                }
            });

            // Newest day first: date, G-sensor, shock, accel, handle, brake, speed-over, max speed, minutes, routes.
            Assert.Equal(2, rows.Length);
            var first = rows[0].ToList();
            Assert.Contains("2024-03-16", first);
            Assert.Contains("2", first);
            Assert.Contains("09:00-09:01", first);
            Assert.Contains("13:30-13:31", first);
            // Two one-minute routes sum to 2.00 minutes.
            Assert.Contains("2.00", first);
            Assert.Contains("2024-03-15", rows[1]);
            Assert.Contains("08:00-08:01", rows[1]);

            Assert.Equal(2, routes.Length);
            Assert.Equal(new[] { "2024-03-16 09:00:00", "2024-03-16 09:01:00", "00:01" }, routes[0]);
            Assert.Equal("2024-03-16 13:30:00", routes[1][0]);
            // The JSON is cut from after "var data = " up to the first ";\n", so the page has to
            // keep that literal on one line ending that way.
            int start = page.IndexOf("var data = ", StringComparison.Ordinal) + "var data = ".Length;
            JObject map = JObject.Parse(page.Substring(start, page.IndexOf(";\n", start, StringComparison.Ordinal) - start));
            Assert.Equal(2, ((JObject)map["route"]).Count);
            Assert.Contains(map["marker"], m => (string)m["type"] == "brake");

            Assert.Contains("キャプチャーに成功しました。\r\n", messages);
            // The file name is built from the day (240316) and the vehicle number typed above
            // (001), and exactly one match is expected.
            string png = Directory.GetFiles(export, "経路_240316_001.png", SearchOption.AllDirectories).Single();
            // These are the first four bytes of the PNG signature.
            Assert.Equal(new byte[] { 0x89, (byte)'P', (byte)'N', (byte)'G' }, File.ReadAllBytes(png).Take(4));
        }

        [Fact]
        public void ReportsRestoreTheTemplateAndEndInTheirOwnMessagesWithoutExcel()
        {
            string export = NewFolder();
            // The template is deleted so that its presence afterwards shows the program restored
            // it from the resources.
            File.Delete(CcConstUtil.EXCEL_DAILY_TEMP_PATH);
            var messages = new List<string>();
            string daily = null;

            AnalyseFromTheStart(export, list =>
            {
                using (TestSupport.CloseMessageBoxes(messages))
                {
                    // Row 1 is 2024-03-15.
                    ClickCell(list, "_colReport", 1);
                    // The daily report's result is the latest message right after the click.
                    daily = messages.Last();
                    TestSupport.Raise(list, "_btn_Click", TestSupport.Field<Button>(list, "_btnExport"), EventArgs.Empty);
                }
            });

            Assert.Equal(TemplateDairy(), File.ReadAllBytes(CcConstUtil.EXCEL_DAILY_TEMP_PATH));
            // The path is company, office, number_driver, then the first and last day.
            Assert.True(Directory.Exists(Path.Combine(export, "会社A", "本社", "001_山田", "240315_240316")));
            Assert.Equal("日報の出力に失敗しました。\n\r", daily);
            Assert.Equal("レポートの出力に失敗しました。\n\r", messages.Last());
        }

        private static byte[] TemplateDairy()
        {
            // The base name has to match the main assembly's resources; "TemplateDairy" is used as
            // it stands.
            var resources = new System.Resources.ResourceManager("Milavel.Solution.Project.OperationReport.Main.Properties.Resources", typeof(CpProgram).Assembly);
            return (byte[])resources.GetObject("TemplateDairy");
        }
    }
}
