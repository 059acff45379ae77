using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Milavel.Solution.Project.Common.Entity.Datas;
using Milavel.Solution.Project.OperationReport.Main.UIs.Mains;
using Xunit;
using static OperationReport.Tests.Recordings;

namespace OperationReport.Tests
{
    /// <summary>
    /// Analyse, as the main form runs it: GetRecordsPeriod on the chosen folder, then
    /// GetRecordData and CreateOperationDatas, for each family of dash-cam the readers know.
    /// </summary>
    public class AnalyseTests
    {
        private static readonly DateTime DAY = new DateTime(2024, 3, 15, 8, 0, 0);

        public AnalyseTests()
        {
            TestSupport.Init();
        }

        /// <summary>
        /// Five samples a second apart at 40 km/h: an acceleration, a shock after a pre-shock
        /// state and a speed-over.
        /// </summary>
        private static List<Sample> Events(int msecStep)
        {
            var samples = Drive(DAY, 5, msecStep);
            samples[1].Assist = 'A';
            samples[2].Shock = 'X';
            samples[3].Shock = 'S';
            samples[4].SpeedOver = 'D';
            return samples;
        }

        private static List<IcOperationEntity> Analyse(string root, EcDataModel model, CpMainData data = null)
        {
            data = data ?? new CpMainData();
            data.IsImportDrive = false;
            data.ImportRootDirectory = root;
            var logic = new CpMainLogic();
            Assert.True(logic.GetRecordsPeriod(data, root));
            Assert.Equal(model, data.DataModel);
            Assert.Equal(DAY.Date, data.Start.Date);
            Assert.Equal(DAY.Date, data.End.Date);
            string message = "";
            Assert.True(logic.GetRecordData(data, ref message), message);
            return logic.CreateOperationDatas(data);
        }

        private static void AssertDay(List<IcOperationEntity> days, int routes = 1)
        {
            var day = Assert.Single(days);
            Assert.Equal(DAY.Date, day.Date);
            Assert.Equal(routes, day.OpeDetailList.Count);
            Assert.Equal(40, day.MaxSpeed);
            Assert.Equal(routes, day.AccelCount);
            Assert.Equal(routes, day.ShockEventCount);
            Assert.Equal(routes, day.SpeedOverCount);
            Assert.Equal(TimeSpan.FromSeconds(4 * routes), day.DriveTime);
            Assert.Equal(DAY, day.StartTime);
            Assert.Equal("0.5/0.8/1.2", day.GSensor);
        }

        [Fact]
        public void Hdr852ReadsTheDataFileBesideTheMovie()
        {
            string root = NewFolder();
            Touch(Path.Combine(root, "Normal", "NORM-240315-080000-000001M.MOV"));
            Write(Path.Combine(root, "_NData", "NORM-240315-080000-000001D.ADA"),
                Block("CSMDAT", Device(26), DefaultItems(Events(100))), 0, 0);

            AssertDay(Analyse(root, EcDataModel.HDR852));
        }

        [Fact]
        public void Hdr951ReadsTheDataFolderBesideMain()
        {
            string root = NewFolder();
            Touch(Path.Combine(root, "Normal", "Main", "NOR-240315-080000-000001M.MOV"));
            Write(Path.Combine(root, "Normal", "Data", "NOR-240315-080000-000001D.ADA"),
                Block("CSMDAT", Device(26), DefaultItems(Events(100))), 0, 0);

            AssertDay(Analyse(root, EcDataModel.HDR951));
        }

        [Fact]
        public void Hdr103_203ReadsVideoAndVData()
        {
            string root = NewFolder();
            Touch(Path.Combine(root, "Video", "NORM-240315-080000-000001M.MOV"));
            Write(Path.Combine(root, "_VData", "NORM-240315-080000-000001D.ADA"),
                Block("CSMDAT", Device(26), DefaultItems(Events(100))), 0, 0);

            AssertDay(Analyse(root, EcDataModel.HDR103_203));
        }

        [Fact]
        public void Hdr204ReadsItsOwnItemLayout()
        {
            // GPS 48 bytes, 3 unread, acceleration 27 with a 6-digit msec, 46 unread.
            string root = NewFolder();
            var items = Events(100).Select(s => Gps(s, 5, 5, 48) + "   " + Accel(s, 6, 6, 27) + new string(' ', 46));
            Touch(Path.Combine(root, "Video", "NORM-240315-080000-000001M.MOV"));
            Write(Path.Combine(root, "_VData", "NORM-240315-080000-000001D.ADA"),
                Block("CSMDAT", Device(26), items), 0, 0);

            AssertDay(Analyse(root, EcDataModel.HDR103_203));
        }

        /// <summary>The 963 family: GPS 54 and acceleration 30 with 8-digit msec, 46 unread.</summary>
        private static byte[] Hdr963Block()
        {
            var items = Events(1000).Select(s => Gps(s, 8, 8, 54) + Accel(s, 8, 8, 30) + new string(' ', 46));
            return Block("CSMDAT", Device(32), items);
        }

        [Fact]
        public void Hdr963ReadsTheBlockNearTheEndOfTheFrontMovie()
        {
            string root = NewFolder();
            Write(Path.Combine(root, "Normal", "Front", "NORM-240315-080000-000001F.AVI"), Hdr963Block(), 64, 64 + 598068);

            AssertDay(Analyse(root, EcDataModel.HDR963));
        }

        [Fact]
        public void Hdr953ReadsTheMainMovie()
        {
            string root = NewFolder();
            Write(Path.Combine(root, "Normal", "Main", "NORM-240315-080000-000001M.AVI"), Hdr963Block(), 64, 64 + 598068);

            AssertDay(Analyse(root, EcDataModel.HDR953));
        }

        [Fact]
        public void Hdr301_701ReadsTheFrontMp4()
        {
            string root = NewFolder();
            Write(Path.Combine(root, "Normal", "Front", "NORM-240315-080000-000001F.MP4"), Hdr963Block(), 64, 64 + 598068);

            AssertDay(Analyse(root, EcDataModel.HDR301_701));
        }

        [Fact]
        public void Hdr361ReadsDayFoldersAndShowsTheGSensorLevel()
        {
            // Device info: version, LR, FR (532 is level 2), TB, then 4 unread bytes; msec in
            // tenths of a second; acceleration with three event flags.
            string root = NewFolder();
            var items = Events(10).Select(s => Gps(s, 4, 5, 52) + Accel(s, 4, 5, 26, true) + " ");
            var block = Block("CSODAT", "V1.0.0" + "0500" + "0532" + "1200" + "    ", items, "    ");
            Write(Path.Combine(root, "20240315_001", "001_080000_N.mp4"), block, 64, 64 + 238620);

            var day = Assert.Single(Analyse(root, EcDataModel.HDR361));
            Assert.Equal("Lv.2", day.GSensor);
            Assert.Equal(40, day.MaxSpeed);
            Assert.Equal(1, day.ShockEventCount);
            Assert.Equal(TimeSpan.FromSeconds(4), day.DriveTime);
        }

        [Fact]
        public void Hdr362ReadsDayFolders()
        {
            // Device info: 8-byte version, LR, FR, TB, emergency stop, HDR/WDR and quality.
            string root = NewFolder();
            var items = Events(1000).Select(s => Gps(s, 8, 8, 55) + Accel(s, 8, 8, 32) + "    ");
            var block = Block("CSODAT", ("V1.0.0.0" + "0500" + "0800" + "1200" + "0300" + "WH").PadRight(35), items);
            Write(Path.Combine(root, "20240315_001", "001_080000NOR_F.mp4"), block, 64, 64 + 91049);

            var data = new CpMainData();
            AssertDay(Analyse(root, EcDataModel.HDR362, data));
            Assert.Equal(EcHdrWdr.Wdr, data.RecordList[0].DeviceInfo.HdrWdr);
            Assert.Equal(EcImageQuality.High, data.RecordList[0].DeviceInfo.Quality);
        }

        [Fact]
        public void Hdr352ReadsTheUdatAtomOfTheMov()
        {
            string root = NewFolder();
            var block = Block("CSMDAT", Device(26), DefaultItems(Events(1000)));
            var mov = new List<byte> { 0, 0, 0, 16 };
            mov.AddRange(System.Text.Encoding.ASCII.GetBytes("ftypqt  \0\0\0\0"));
            int size = block.Length + 8;
            mov.AddRange(new[] { (byte)(size >> 24), (byte)(size >> 16), (byte)(size >> 8), (byte)size });
            mov.AddRange(System.Text.Encoding.ASCII.GetBytes("udat"));
            mov.AddRange(block);
            Write(Path.Combine(root, "20240315_001", "001_080000_N.MOV"), mov.ToArray(), 0, 0);

            AssertDay(Analyse(root, EcDataModel.HDR352));
        }

        [Fact]
        public void ViewerSavedFolderHoldsMoviesAndDataSideBySide()
        {
            string root = NewFolder();
            // A clip of no known model, which the folder may list before the recordings.
            Touch(Path.Combine(root, "CLIP0001M.MOV"));
            Touch(Path.Combine(root, "NORM-240315-080000-000001M.MOV"));
            Write(Path.Combine(root, "NORM-240315-080000-000001D.ADA"),
                Block("CSMDAT", Device(26), DefaultItems(Events(100))), 0, 0);
            var data = new CpMainData();

            AssertDay(Analyse(root, EcDataModel.HDR852, data));
            Assert.Equal(EcFolderType.VIEWER_SAVED, data.FolderType);
        }
            [Fact]
        public void MissingOrInvalidEntriesAndAnEmptyFolderGiveMessages()
        {
            var logic = new CpMainLogic();
            var data = new CpMainData();
            data.Driver.Company = "会社";
            data.Driver.Office = "営業所";
            data.Driver.Number = "";
            data.Driver.Driver = "山田/太郎";
            string message = "";
            Assert.False(logic.ValidDriver(data.Driver, ref message));
            Assert.Equal("[管理番号][運転者]に使用できない文字が含まれています。\n\r", message);

            data.IsImportDrive = false;
            data.ImportRootDirectory = Path.Combine(NewFolder(), "none");
            data.ExportRootDirectory = "";
            message = "";
            Assert.False(logic.CheckCriteria(data, ref message));
            Assert.Contains("以下のインポート用ディレクトリがありませんでした。", message);
            Assert.Contains("管理番号が指定されていません。", message);
            Assert.Contains("エクスポート用ディレクトリが指定されていません。", message);

            string empty = NewFolder();
            Assert.False(logic.GetRecordsPeriod(data, empty));
            data.ImportRootDirectory = empty;
            message = "";
            Assert.False(logic.GetRecordData(data, ref message));
            Assert.Equal("該当するドライブレコーダデータがありませんでした。\n\r", message);
        }
    }
}
