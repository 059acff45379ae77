using System;
using System.IO;
using System.Linq;
using System.Text;
using System.Threading;
using Milavel.General.ComFramework.Loggers;
using Milavel.General.ComFramework.Loggers.FileLoggers;
using Milavel.General.ComFramework.Utils;
using Xunit;

namespace OperationReport.Tests
{
    /// <summary>
    /// The General framework's calls that the program's jobs rest on.
    /// </summary>
    public class GeneralTests
    {
        [Fact]
        public void DateTimeFormatsThatTheProgramUses()
        {
            var time = new DateTime(2024, 3, 5, 7, 8, 9);
            Assert.Equal("240305", CgDateTimeUtil.ToString(time, EgDateTimeFormat.YYMMDD));
            Assert.Equal("2024-03-05", CgDateTimeUtil.ToString(time, EgDateTimeFormat.YYYY2MM2DD));
            Assert.Equal("2024/03/05 07:08:09", CgDateTimeUtil.ToString(time, EgDateTimeFormat.YYYY1MM1DD_24HH6MM6SS));
            Assert.Equal("2024-03-05 07:08:09", CgDateTimeUtil.ToString(time, EgDateTimeFormat.YYYY2MM2DD_24HH6MM6SS));
            Assert.Equal("07:08", CgDateTimeUtil.ToString(time, EgDateTimeFormat.HH6MM));
            // Whole days are counted into the hours (1 day 2 h gives 26). Seconds are dropped, not
            // rounded, so 5:30 shows as 05.
            Assert.Equal("26:05", CgDateTimeUtil.ToString(new TimeSpan(1, 2, 5, 30), EgTimeSpanFormat.HH6MM));
            // The list form parses its date column back.
            Assert.Equal(time.Date, DateTime.Parse(CgDateTimeUtil.ToString(time, EgDateTimeFormat.YYYY2MM2DD)));
        }

        [Fact]
        public void SizeRotationLoggerMovesToTheNextFileAndWrapsAround()
        {
            string folder = Recordings.NewFolder();
            using (var logger = new CgSizeRotationFileLogger(Path.Combine(folder, "app.log"), Encoding.UTF8, EgLevel.Debug) { MaxByte = 300, MaxCount = 2 })
            {
                for (int i = 0; i < 12; i++)
                {
                    logger.WriteDebug("line " + i + " " + new string('x', 60));
                    // The pause spreads the write times, and the newest file below is chosen by
                    // them.
                    Thread.Sleep(20);
                }
                logger.WriteSql("select 1");
            }

            // Only numbered files are written; app.log itself never appears.
            var files = Directory.GetFiles(folder).Select(Path.GetFileName).OrderBy(n => n).ToArray();
            Assert.Equal(new[] { "app1.log", "app2.log" }, files);
            string newest = files.Select(f => Path.Combine(folder, f)).OrderBy(File.GetLastWriteTimeUtc).Last();
            Assert.Contains("select 1", File.ReadAllText(newest));
            Assert.DoesNotContain("line 0 ", File.ReadAllText(Path.Combine(folder, "app1.log")) + File.ReadAllText(Path.Combine(folder, "app2.log")));
        }
    }
}
