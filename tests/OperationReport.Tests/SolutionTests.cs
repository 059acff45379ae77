using System;
using System.Collections.Generic;
using System.IO;
using Milavel.General.ComFramework.Configurations;
using Milavel.General.ComFramework.Loggers;
using Milavel.Solution.Common.Entity.Datas;
using Milavel.Solution.Common.Framework.Configurations.Commons;
using Milavel.Solution.Common.Framework.Configurations.Operations;
using Milavel.Solution.Common.Framework.Definitions;
using Milavel.Solution.Project.Common.Entity.Datas;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using Xunit;

namespace OperationReport.Tests
{
    /// <summary>
    /// The Solution layers: configurations as the start and CpMainData use them, a record's
    /// counts, and the map data handed to the route page.
    /// </summary>
    public class SolutionTests
    {
        /// <summary>
        /// These are the keys the configurations are registered under in the global manager.
        /// </summary>
        private const string OPERATION = "OPERATION_CONFIGURATION_KEY";
        private const string COMMON = "COMMON_CONFIGURATION_KEY";

        public SolutionTests()
        {
            TestSupport.Init();
        }

        [Fact]
        public void ConfigurationsFallBackToDefaultsAndKeepWhatWasSaved()
        {
            var manager = CgConfigurationManager.Global;
            // With both files gone and the manager emptied, Init has to register fresh defaults.
            File.Delete(CcConstUtil.OPERATION_CONFIGURATION_PATH);
            File.Delete(CcConstUtil.COMMON_CONFIGURATION_PATH);
            manager.RemoveAll();
            TestSupport.Init();
            var operation = (IcOperationConfiguration)manager[OPERATION];
            var common = (IcCommonConfiguration)manager[COMMON];
            Assert.True(operation.DirectorySection.ImportTypeDrive);
            Assert.Equal("", operation.DirectorySection.ExportDirectory);
            Assert.Equal(EgLevel.Off, common.LogSection.Level);
            Assert.Equal(300000, common.LogSection.MaxByte);

            operation.DirectorySection.ImportTypeDrive = false;
            operation.DirectorySection.ImportDirectory = "/media/usb";
            operation.DirectorySection.ExportDirectory = "/srv/reports";
            Assert.True(manager.Save(OPERATION));
            Assert.True(manager.Save(COMMON));
            // The value is changed after saving, so only a reload from the file can bring back
            // "/srv/reports".
            operation.DirectorySection.ExportDirectory = "changed";
            manager.LoadAll();

            Assert.False(operation.DirectorySection.ImportTypeDrive);
            Assert.Equal("/media/usb", operation.DirectorySection.ImportDirectory);
            Assert.Equal("/srv/reports", operation.DirectorySection.ExportDirectory);
            // The file key is spelled "ImportDirctory", and this assertion pins that spelling.
            Assert.Contains("<Item key=\"ImportDirctory\" value=\"/media/usb\" />", File.ReadAllText(CcConstUtil.OPERATION_CONFIGURATION_PATH));
            // MaxCount was never changed, so the default of 3 comes back from the saved file.
            Assert.Equal(3, common.LogSection.MaxCount);

            // Removing the saved file and reloading keeps these directories from carrying into
            // other tests.
            File.Delete(CcConstUtil.OPERATION_CONFIGURATION_PATH);
            manager.LoadAll();
        }

        /// <summary>
        /// The chars are cast straight to the enums, so each enum value has to equal its letter's
        /// char code.
        /// </summary>
        private static IcOptionData Option(int msec, int speed, char assist = 'N', char manual = 'N', char shock = 'N', char over = 'N')
        {
            return new CcOptionData
            {
                GpsData = new CcGpsData { Speed = speed, Timestamp = new DateTime(2024, 3, 15, 8, 0, 0).AddMilliseconds(msec) },
                AccelerationData = new CcAccelerationData
                {
                    Msec = msec,
                    DriveAssist = (EcDriveAssist)assist,
                    ManualEvent = (EcManualEvent)manual,
                    ShockEvent = (EcShockEvent)shock,
                    EmergencyStop = EcEmergencyStop.None,
                    SpeedOver = (EcSpeedOver)over,
                },
            };
        }

        [Fact]
        public void CalcRecordCountsEachEventOnceAndSumsDrivingTime()
        {
            var record = new CcRecordEntity
            {
                OptionList = new List<IcOptionData>
                {
                    Option(0, 0),
                    Option(1000, 30, assist: 'A'),
                    Option(2000, 40, assist: 'A'),
                    Option(3000, 50, assist: 'H', manual: 'D'),
                    Option(4000, 60, assist: 'B', manual: 'M'),
                    Option(5000, 0, shock: 'S'),
                    Option(6000, 20, shock: 'Y'),
                    Option(7000, 20, shock: 'S', over: 'D'),
                    Option(8000, 20, over: 'D'),
                    Option(9000, 20, assist: 'A'),
                },
            };

            record.CalcRecord();

            // The 'A' run at 1000-2000 ms and the lone 'A' at 9000 ms give 2, so a consecutive run
            // counts once.
            Assert.Equal(2, record.AccelCount);
            Assert.Equal(1, record.HandleCount);
            Assert.Equal(1, record.BrakeCount);
            Assert.Equal(1, record.ManualEventCount);
            Assert.Equal(1, record.ShockEventCount);
            // 'D' at 7000 ms and 8000 ms is a single run, giving 1.
            Assert.Equal(1, record.SpeedOverCount);
            Assert.Equal(60, record.MaxSpeed);
            // Eight of the ten samples have a non-zero speed, and 8 seconds are expected.
            Assert.Equal(TimeSpan.FromSeconds(8), record.DriveTime);
        }

        [Fact]
        public void MapDataJsonHoldsBoundsRoutesAndMarkers()
        {
            var map = new CcMapData();
            map.AddPoint(1, 35.5, 139.5);
            map.AddPoint(1, 35.7, 139.4);
            map.AddPoint(2, 35.6, 139.8);
            map.AddStart(new DateTime(2024, 3, 15, 8, 0, 0), "a.MOV", "", 35.5, 139.5);
            map.AddShockEvent(new DateTime(2024, 3, 15, 8, 5, 0), "b.MOV", "b_sub.MOV", 35.6, 139.8);

            JObject json = JObject.Parse(JsonConvert.SerializeObject(map));

            // The bounds are the minimum and maximum over all points: sw is (35.5, 139.4) and ne
            // is (35.7, 139.8), even though no single point lies at sw.
            Assert.Equal(35.5, (double)json["sw"]["lat"]);
            Assert.Equal(139.4, (double)json["sw"]["lng"]);
            Assert.Equal(35.7, (double)json["ne"]["lat"]);
            Assert.Equal(139.8, (double)json["ne"]["lng"]);
            // Points are grouped by route id, and the id becomes the key "1" or "2".
            Assert.Equal(2, ((JArray)json["route"]["1"]).Count);
            Assert.Single((JArray)json["route"]["2"]);
            // Markers keep the order in which they were added.
            Assert.Equal("start", (string)json["marker"][0]["type"]);
            Assert.Equal("shock", (string)json["marker"][1]["type"]);
            Assert.Equal("b.MOV", (string)json["marker"][1]["recordfile"]);
            Assert.Equal(139.8, (double)json["marker"][1]["point"]["lng"]);
        }
    }
}
