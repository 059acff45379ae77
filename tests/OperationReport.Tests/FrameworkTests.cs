using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Runtime.Serialization;
using System.Runtime.Serialization.Formatters.Binary;
using System.Text;
using System.Windows.Forms;
using System.Xml;
using Milavel.General.ComFramework.Configurations;
using Milavel.General.ComFramework.Files;
using Milavel.General.ComFramework.Files.Binaries;
using Milavel.General.ComFramework.Files.Texts;
using Milavel.General.ComFramework.Files.Xmls;
using Milavel.General.ComFramework.Utils;
using Milavel.General.WinFramework.Utils;
using Xunit;

namespace OperationReport.Tests
{
    /// <summary>
    /// Framework calls that the program's code offers to other callers.
    /// </summary>
    public class FrameworkTests
    {
        /// <summary>A binary configuration that keeps one text value, as a caller would write one.</summary>
        private class TextBinaryConfiguration : AgBinaryConfiguration
        {
            public string Text = "";
            public TextBinaryConfiguration(string path) : base(path, Encoding.UTF8) { }
            public override object Clone() { return new TextBinaryConfiguration(Path) { Text = Text }; }

            public override bool Load()
            {
                BinaryReader.Open();
                Text = Encoding.UTF8.GetString(BinaryReader.ReadBytes());
                BinaryReader.Close();
                return true;
            }

            public override bool Save()
            {
                BinaryWriter.Open(false);
                BinaryWriter.WriteBytes(Encoding.UTF8.GetBytes(Text));
                BinaryWriter.Close();
                return true;
            }
        }

        /// <summary>Another serializable type, which notes each time it is restored.</summary>
        [Serializable]
        private class Restored
        {
            public static bool WasRestored;
            [OnDeserialized] private void OnRestored(StreamingContext context) { WasRestored = true; }
        }

        [Fact]
        public void BinaryConfigurationThroughTheConfigurationManager()
        {
            string path = Path.Combine(Recordings.NewFolder(), "settings.bin");
            var manager = new CgConfigurationManager();
            manager.Add("BIN", new TextBinaryConfiguration(path) { Text = "運行日報" });
            Assert.True(manager.Save("BIN"));
            Assert.Contains(new KeyValuePair<string, string>("BIN", path), manager.PathList);

            var again = new TextBinaryConfiguration(path);
            manager.Add("BIN2", again);
            Assert.True(manager.Load("BIN2"));
            Assert.Equal("運行日報", again.Text);
            Assert.Throws<NotSupportedException>(() => again.GetValue("s", "k", "d"));
            manager.RemoveAll();
            Assert.True(again.IsDisposed);
        }

        [Fact]
        public void FilesAndDirectoriesCopyMoveAndList()
        {
            string root = Recordings.NewFolder();
            string sub = CgFileUtil.JoinPath(root, "sub");
            Assert.True(CgDirectoryUtil.Create(sub));
            string a = CgFileUtil.JoinPath(root, "a.txt");
            Assert.True(CgFileUtil.WriteText("日本語", a, Encoding.UTF8, false));
            Assert.True(CgFileUtil.WriteText("!", a, Encoding.UTF8, true));
            Assert.True(CgFileUtil.Copy(a, CgFileUtil.JoinPath(sub, "b.txt"), false));
            Assert.False(CgFileUtil.Copy(a, CgFileUtil.JoinPath(sub, "b.txt"), false));
            Assert.True(CgFileUtil.Move(a, CgFileUtil.JoinPath(sub, "c.log")));

            Assert.False(CgFileUtil.IsExists(a));
            Assert.Equal("日本語!", CgFileUtil.ReadText(CgFileUtil.JoinPath(sub, "c.log"), Encoding.UTF8));
            Assert.Equal(new[] { "b.txt" }, CgDirectoryUtil.GetFiles(sub, "*.txt").Select(CgFileUtil.GetFileName));
            Assert.Equal(2, CgDirectoryUtil.GetEntries(sub).Length);
            Assert.Equal(new[] { "sub" }, CgDirectoryUtil.GetSubDirectories(root).Select(CgDirectoryUtil.GetDirectoryName));
            Assert.True(CgDirectoryUtil.IsDirectory(sub));
            Assert.Equal("c", CgFileUtil.GetBaseName("/x/c.log"));
            Assert.Equal(".log", CgFileUtil.GetExtension("/x/c.log"));
            Assert.True(CgDirectoryUtil.Delete(sub));
            Assert.False(CgDirectoryUtil.HasEntries(root));
        }

        [Fact]
        public void TextBinaryAndXmlFilesRoundTrip()
        {
            string folder = Recordings.NewFolder();
            using (var writer = new CgTextWriter(Path.Combine(folder, "t.txt"), Encoding.UTF8))
            {
                writer.Open(false);
                writer.WriteLine("一行目");
                writer.WriteAll("二行目");
                writer.Close();
            }
            using (var reader = new CgTextReader(Path.Combine(folder, "t.txt"), Encoding.UTF8))
            {
                reader.Open();
                Assert.Equal("一行目", reader.ReadLine());
                Assert.Equal("二行目", reader.ReadAll());
                reader.Close();
            }

            using (var writer = new CgBinaryWriter(Path.Combine(folder, "b.bin")))
            {
                writer.Open(false);
                writer.WriteBytes(new byte[] { 1, 2, 250 });
                writer.Close();
            }
            using (var reader = new CgBinaryReader(Path.Combine(folder, "b.bin")))
            {
                reader.Open();
                Assert.Equal(new byte[] { 1, 2, 250 }, reader.ReadBytes());
                reader.Close();
            }

            string xml = Path.Combine(folder, "x.xml");
            using (var writer = new CgXmlWriter(xml, Encoding.UTF8))
            {
                writer.Open(Formatting.Indented, 2);
                writer.WriteStartRoot("Root");
                writer.WriteElement("Item", "key", "a", "value", "1");
                writer.WriteElement("Name", "運転者");
                writer.WriteEndRoot();
                writer.Close();
            }
            using (var xop = new CgXmlOperator(xml, Encoding.UTF8))
            {
                xop.Open();
                Assert.Equal("1", xop.GetValue("/Root/Item[@key='a']/@value"));
                Assert.Equal("none", xop.GetValue("/Root/Missing", "none"));
                Assert.True(xop.SetValue("/Root/Name/text()", "山田"));
                xop.Save();
                xop.Close();
            }
            Assert.Equal("山田", CgXmlUtil.GetValue(CgXmlUtil.LoadXmlDocument(xml, Encoding.UTF8), "/Root/Name/text()"));
        }

        [Fact]
        public void TextUtilities()
        {
            Assert.True(CgStringUtil.IsNE("  "));
            Assert.False(CgStringUtil.IsEmpty(null));
            Assert.True(CgStringUtil.IsEquals("abc", "ABC", true));
            Assert.True(CgStringUtil.IsDigit("0123", 4, false));
            Assert.False(CgStringUtil.IsDigit("01a3", 4, false));
            Assert.True(CgStringUtil.IsMailAddress("taro@example.jp", 50, false));
            Assert.False(CgStringUtil.IsMailAddress("taro.example.jp", 50, false));
            Assert.Equal("0A41", CgStringUtil.ToHexString("\nA", Encoding.ASCII));

            Assert.Equal(12, CgConvertUtil.ToInt("12", 0));
            Assert.Equal(-1, CgConvertUtil.ToInt("x", -1));
            Assert.True(CgConvertUtil.ToBool("True", false));
            Assert.Equal(2.5, CgConvertUtil.ToDouble("2.5", 0));

            Assert.Equal(new List<int> { 1, 22, 3 }, CgSplitUtil.ToIntList("1,22,x,3", ','));

            var rows = CgCsvUtil.GetCSVFieldFromAllLine("a,\"b,c\",\"d\r\ne\"\r\n\"he said \"\"hi\"\"\",2\r\n");
            Assert.Equal(new[] { "a", "b,c", "d\r\ne" }, rows[0]);
            Assert.Equal(new[] { "he said \"hi\"", "2" }, rows[1]);
            Assert.Equal("\"x,\"\"y\"\"\"", CgCsvUtil.ConvertTextToCsv("x,\"y\""));

            Assert.True(CgCharUtil.IsDigit('7'));
            Assert.False(CgCharUtil.IsDigit('a'));
            var pairs = new List<KeyValuePair<string, object>> { new KeyValuePair<string, object>("@id", 7) };
            Assert.Contains("@id", CgCollectionUtil.ToKeyValueString(pairs));
            Assert.Contains("7", CgCollectionUtil.ToKeyValueString(pairs));
            // Declared types keep the fraction of 1.5 and 1.25.
            pairs.Add(new KeyValuePair<string, object>("@rate", 1.5));
            pairs.Add(new KeyValuePair<string, object>("@price", 1.25m));
            Assert.Equal("DECLARE @id AS INT\r\nDECLARE @rate AS FLOAT\r\nDECLARE @price AS DECIMAL(3, 2)", CgCollectionUtil.ToDeclareParameterKey(pairs));
        }

        [Fact]
        public void NumberAndCodeUtilities()
        {
            Assert.Equal(37, CgUnitUtil.ToPercentageWithSection(4, 1, 50));
            Assert.Equal(50, CgUnitUtil.ToPercentage(200, 100));
            Assert.Equal(100, CgUnitUtil.ToPercentage(10, 50));

            ulong digit = 0, whole = 0;
            Assert.True(new CgCheckDigitUtil().CalcCheckDigit(490123456789UL, ref digit, ref whole));
            Assert.Equal(4UL, digit);
            Assert.Equal(4901234567894UL, whole);

            byte[] check = Encoding.ASCII.GetBytes("123456789");
            Assert.Equal(0xF4, CgCrcUtil.GetCrc8Atm(check));
            // Bitwise division without augmentation: two zero bytes give the XMODEM value.
            Assert.Equal(unchecked((short)0x31C3), CgCrcUtil.GetCrc16Ccitt(check.Concat(new byte[2]).ToArray()));

            Assert.True(CgBarCodeUtil.IsCode39("AB-12.$/+%"));
            Assert.False(CgBarCodeUtil.IsCode39("AB*12"));
            Assert.Equal(3, CgByteUtil.SearchByteArray(new byte[] { 9, 1, 2, 1, 2, 3 }, new byte[] { 1, 2, 3 }, 0, 3));
            Assert.Equal("ffc000", CgColorUtil.ToString(Color.FromArgb(255, 192, 0)));
        }

        [Fact]
        public void EncodingCryptographyAndTypeUtilities()
        {
            using (var ms = new MemoryStream())
            {
                new BinaryFormatter().Serialize(ms, new List<string> { "x", "y" });
                Assert.Equal(new List<string> { "x", "y" }, CgBase64Util.ToObject<List<string>>(Convert.ToBase64String(ms.ToArray())));
            }
            Assert.Null(CgBase64Util.ToObject<List<string>>("not base64"));
            using (var ms = new MemoryStream())
            {
                // Data of another type is refused before any of it is restored.
                new BinaryFormatter().Serialize(ms, new Restored());
                Assert.Null(CgBase64Util.ToObject<List<string>>(Convert.ToBase64String(ms.ToArray())));
                Assert.False(Restored.WasRestored);
            }

            Assert.Equal("e10adc3949ba59abbe56e057f20f883e", CgCryptographyUtil.GetMD5("123456", Encoding.ASCII));
            string secret = CgCryptographyUtil.EncryptBy3Des("key-of-twenty-four-byte", "運行データ", Encoding.UTF8);
            Assert.NotEqual("運行データ", secret);
            Assert.Equal("運行データ", CgCryptographyUtil.DecryptBy3Des("key-of-twenty-four-byte", secret, Encoding.UTF8));

            Assert.True(CgTypeUtil.HasType<IDisposable>(typeof(MemoryStream)));
            Assert.True(CgTypeUtil.HasClass<Stream>(typeof(MemoryStream)));
            Assert.False(CgTypeUtil.HasType(typeof(string), typeof(IDisposable)));
        }

        [Fact]
        public void WinFormsUtilities()
        {
            TestSupport.RunSta(() =>
            {
                using (var form = new Form { Size = new Size(400, 300), FormBorderStyle = FormBorderStyle.Sizable })
                {
                    var combo = new ComboBox();
                    combo.Items.AddRange(new object[] { "001", "002" });
                    var grid = new DataGridView { ColumnCount = 2, AllowUserToAddRows = false };
                    grid.Rows.Add("a", "1");
                    grid.Rows.Add("b", "2");
                    grid.Rows.Add("c", "3");
                    var list = new ListView { View = View.Details };
                    list.Columns.Add("c");
                    list.Items.Add(CgListViewUtil.CreateItem("x"));
                    list.Items.Add(CgListViewUtil.CreateItem("y"));
                    var tree = new TreeView();
                    TreeNode root = CgTreeViewUtil.CreateNode("root");
                    root.Nodes.Add(CgTreeViewUtil.CreateNode("child"));
                    tree.Nodes.Add(root);
                    form.Controls.AddRange(new Control[] { combo, grid, list, tree });
                    form.Show();

                    Assert.True(CgComboBoxUtil.SelectItem(combo, "002"));
                    Assert.Equal(1, combo.SelectedIndex);
                    Assert.False(CgComboBoxUtil.SelectItem(combo, "009"));
                    Assert.False(CgComboBoxUtil.SelectItem(new ComboBox(), "001"));

                    grid.Rows[0].Visible = false;
                    Assert.Equal(1, CgDataGridViewUtil.GetVisibleFirstRowIndex(grid));
                    Assert.Equal(2, CgDataGridViewUtil.GetVisibleRowCount(grid));
                    CgDataGridViewUtil.SetCurrentCell(grid, 2, 1);
                    Assert.Equal("3", CgDataGridViewUtil.GetCellValue(grid, grid.CurrentCell.RowIndex, 1));

                    CgListViewUtil.SelectItem(list, "y");
                    Assert.Equal("y", CgListViewUtil.GetSelectedItem(list).Text);
                    CgListViewUtil.MoveUpSelectedItem(list, true);
                    Assert.Equal("y", list.Items[0].Text);

                    Assert.Equal("child", CgTreeViewUtil.GetNodeByText(root, "child").Text);
                    Assert.Equal(2, CgTreeViewUtil.GetAllNode(tree).Count);

                    Assert.Same(form, CgControlUtil.GetOwnerForm(combo));
                    Assert.True(CgControlUtil.IsRunMode(combo));
                    Assert.True(CgFormUtil.IsNormal(form));
                    Assert.Equal(SystemInformation.FrameBorderSize, CgFormUtil.GetBorderSize(form));
                    using (var child = new Form { StartPosition = FormStartPosition.Manual, Size = new Size(100, 100) })
                    {
                        CgFormUtil.MoveOwnerFormCenter(form, child, false);
                        Assert.Equal(form.Top + (form.Height - child.Height) / 2, child.Top);
                    }
                    Assert.False(CgTimeUtil.IsTimeUp(60, DateTime.Now.Ticks));
                    Assert.True(CgTimeUtil.IsTimeUp(60, DateTime.Now.AddMinutes(-2).Ticks));
                }
            });
        }
    }
}
