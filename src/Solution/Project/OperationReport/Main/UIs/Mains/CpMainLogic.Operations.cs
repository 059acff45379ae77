/*
 * Decodes fixed-width ASCII records from several recorder models into GPS and acceleration
 * samples, and rolls recording summaries up into per-route and per-day operation reports. The
 * parsers read the same kinds of fields; each variant differs only in field widths, offsets and
 * which blank checks it applies, with CreateGpsData and CreateAccelerationData holding the base
 * layout. CreateOperationDatas groups uiData.RecordList by day and then by route, and calls
 * CreateOperationDetail once per route to total that route's records. It then folds each route
 * total into one CcOperationEntity per day, before deriving business, working and idling time and
 * average speed from those totals.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using Milavel.Solution.Common.Framework.Utils;
using Milavel.Solution.Common.Presentation.Bases;
using Milavel.Solution.Project.Common.Entity.Datas;
using Milavel.Solution.Common.Framework.Util;

namespace Milavel.Solution.Project.OperationReport.Main.UIs.Mains
{
    public partial class CpMainLogic : AcUILogic
    {

        /// <summary>
        /// バイナリデータからGpsDataの作成
        /// </summary>
        /// <param name="bytes"></param>
        /// <returns></returns>
        private CcGpsData CreateGpsData(byte[] bytes)
        {
            
            // Base layout: Msec is five ASCII digits at offsets 0-4, and the positioning status is
            // the single byte at 5, cast straight to EcPositioning, so any byte value is accepted
            // without a range check.
            CcGpsData gpsData = new CcGpsData() {
                Msec = Convert.ToInt32(CcByteUtil.ToAsciiString(bytes, 0, 5)),
                Positioning = (EcPositioning)bytes[5],
            };

            
            // Only status A reads position and speed. Any other status zeroes them in the else
            // branch and sets neither GeoOff nor SpeedOff.
            if(gpsData.Positioning == EcPositioning.A)
            {
                // 位置情報OFF
                if (bytes[6] == 0x20)
                {
                    // A space (0x20) in the first latitude byte marks position as switched off, so
                    // the coordinates are zeroed and GeoOff is raised instead of parsing the
                    // field.
                    gpsData.Latitude = 0;
                    gpsData.Ns = EcLatitude.None;
                    gpsData.Longitude = 0;
                    gpsData.Ew = EcLongitude.None;
                    gpsData.GeoOff = true;
                }
                else
                {
                    // Latitude is nine ASCII characters at 6-14 and longitude is ten at 16-25,
                    // each passed through CcGpsUtil.ConvertToBase10. The hemisphere bytes sit at
                    // 15 and 26 and are cast directly to their enums.
                    gpsData.Latitude = CcGpsUtil.ConvertToBase10(CcByteUtil.ToAsciiDouble(bytes, 6, 9));
                    gpsData.Ns = (EcLatitude)bytes[15];

                    gpsData.Longitude = CcGpsUtil.ConvertToBase10(CcByteUtil.ToAsciiDouble(bytes, 16, 10));
                    gpsData.Ew = (EcLongitude)bytes[26];
                }
                // 車速OFF
                if (bytes[27] == 0x20)
                {
                    // Speed follows the same space convention: a blank at 27 sets SpeedOff and
                    // speed 0, and otherwise the four characters at 27-30 are converted to an
                    // integer.
                    gpsData.Speed = 0;
                    gpsData.SpeedOff = true;
                }
                else
                {
                    gpsData.Speed = Convert.ToInt32(CcByteUtil.ToAsciiString(bytes, 27, 4));
                }


            } else // 位置情
            {
                gpsData.Latitude = 0;
                gpsData.Ns = EcLatitude.None;
                gpsData.Longitude = 0;
                gpsData.Ew = EcLongitude.None;
                gpsData.Speed = 0;
            }

            //timestamp
            var str = (CcByteUtil.ToAsciiString(bytes, 31, 6)) + (CcByteUtil.ToAsciiString(bytes, 37, 6)); // yyMMddHHmmss
            // The stamp is the six characters at 31-36 followed by the six at 37-42. ParseExact
            // with the invariant culture throws FormatException when the trimmed text does not
            // match yyMMddHHmmss, and that exception leaves this method.
            gpsData.Timestamp = DateTime.ParseExact(str.Trim(), "yyMMddHHmmss", CultureInfo.InvariantCulture);

            // 加速度データ
            var accelX = CcByteUtil.ToAsciiString(bytes, 43, 4);


            return gpsData;
        }

        /// <summary>
        /// バイナリデータからGpsDataの作成
        /// HDR963 iOS向け
        /// </summary>
        /// <param name="bytes"></param>
        /// <returns></returns>
        private CcGpsData CreateGpsDataHdr963(byte[] bytes)
        {

            // The fields match CreateGpsData, but Msec is eight characters, which moves every
            // later offset three places: positioning is at 8, latitude at 9-17, N/S at 18,
            // longitude at 19-28, E/W at 29 and speed at 30-33.
            CcGpsData gpsData = new CcGpsData()
            {
                Msec = Convert.ToInt32(CcByteUtil.ToAsciiString(bytes, 0, 8)),
                Positioning = (EcPositioning)bytes[8],
            };


            if (gpsData.Positioning == EcPositioning.A)
            {
                // 位置情報OFF
                if (bytes[9] == 0x20)
                {
                    // The position-off test reads byte 9 rather than 6 because of the longer Msec
                    // field.
                    gpsData.Latitude = 0;
                    gpsData.Ns = EcLatitude.None;
                    gpsData.Longitude = 0;
                    gpsData.Ew = EcLongitude.None;
                    gpsData.GeoOff = true;
                }
                else
                {
                    gpsData.Latitude = CcGpsUtil.ConvertToBase10(CcByteUtil.ToAsciiDouble(bytes, 9, 9));
                    gpsData.Ns = (EcLatitude)bytes[18];

                    gpsData.Longitude = CcGpsUtil.ConvertToBase10(CcByteUtil.ToAsciiDouble(bytes, 19, 10));
                    gpsData.Ew = (EcLongitude)bytes[29];
                }
                // 車速OFF
                if (bytes[30] == 0x20)
                {
                    gpsData.Speed = 0;
                    gpsData.SpeedOff = true;
                }
                else
                {
                    gpsData.Speed = Convert.ToInt32(CcByteUtil.ToAsciiString(bytes, 30, 4));
                }


            }
            else // 位置情
            {
                gpsData.Latitude = 0;
                gpsData.Ns = EcLatitude.None;
                gpsData.Longitude = 0;
                gpsData.Ew = EcLongitude.None;
                gpsData.Speed = 0;
            }

            //timestamp
            var str = (CcByteUtil.ToAsciiString(bytes, 34, 6)) + (CcByteUtil.ToAsciiString(bytes, 40, 6)); // yyMMddHHmmss
            // The timestamp halves start at 34 and 40 here, three bytes later than in the base
            // layout.
            gpsData.Timestamp = DateTime.ParseExact(str.Trim(), "yyMMddHHmmss", CultureInfo.InvariantCulture);

            // 加速度データ
            var accelX = CcByteUtil.ToAsciiString(bytes, 46, 4);


            return gpsData;
        }

        /// <summary>
        /// バイナリデータから加速GpsDataの作成
        /// HDR204 対応
        /// </summary>
        /// <param name="bytes"></param>
        /// <returns></returns>
        private CcGpsData CreateGpsDataHdr204(byte[] bytes)
        {
            var msec = CcByteUtil.ToAsciiString(bytes, 0, 5);

            // Msec is set to 0 and the leading five characters are not converted into it.
            // Positioning and every later field use the same offsets and blank checks as
            // CreateGpsData.
            CcGpsData gpsData = new CcGpsData()
            {
                Msec = 0,
                Positioning = (EcPositioning)bytes[5],

            };


            if (gpsData.Positioning == EcPositioning.A)
            {
                // 位置情報OFF
                if (bytes[6] == 0x20)
                {
                    gpsData.Latitude = 0;
                    gpsData.Ns = EcLatitude.None;
                    gpsData.Longitude = 0;
                    gpsData.Ew = EcLongitude.None;
                    gpsData.GeoOff = true;
                }
                else
                {
                    gpsData.Latitude = CcGpsUtil.ConvertToBase10(CcByteUtil.ToAsciiDouble(bytes, 6, 9));
                    gpsData.Ns = (EcLatitude)bytes[15];

                    gpsData.Longitude = CcGpsUtil.ConvertToBase10(CcByteUtil.ToAsciiDouble(bytes, 16, 10));
                    gpsData.Ew = (EcLongitude)bytes[26];
                }

                // 車速OFF
                if (bytes[27] == 0x20)
                {
                    gpsData.Speed = 0;
                    gpsData.SpeedOff = true;
                }
                else
                {
                    gpsData.Speed = Convert.ToInt32(CcByteUtil.ToAsciiString(bytes, 27, 4));
                }


            }
            else // 位置情
            {
                gpsData.Latitude = 0;
                gpsData.Ns = EcLatitude.None;
                gpsData.Longitude = 0;
                gpsData.Ew = EcLongitude.None;
                gpsData.Speed = 0;
            }

            //timestamp
            var str = (CcByteUtil.ToAsciiString(bytes, 31, 6)) + (CcByteUtil.ToAsciiString(bytes, 37, 6)); // yyMMddHHmmss
            gpsData.Timestamp = DateTime.ParseExact(str.Trim(), "yyMMddHHmmss", CultureInfo.InvariantCulture);


            // 加速度データ
            var accelX = CcByteUtil.ToAsciiString(bytes, 43, 4);

            return gpsData;
        }

        /// <summary>
        /// バイナリデータから加速GpsDataの作成
        /// HDR361 対応
        /// </summary>
        /// <param name="bytes"></param>
        /// <returns></returns>
        private CcGpsData CreateGpsDataHdr361(byte[] bytes)
        {
            // Msec comes from only four characters scaled by 100, so "0123" gives 12300. Byte 4 is
            // never read, which keeps positioning at byte 5 as in the base layout.
            CcGpsData gpsData = new CcGpsData()
            {
                Msec = Convert.ToInt32(CcByteUtil.ToAsciiString(bytes, 0, 4)) * 100,
                Positioning = (EcPositioning)bytes[5],
            };


            if (gpsData.Positioning == EcPositioning.A)
            {
                // This layout has no blank checks. With status A, the coordinate and speed fields
                // are always converted, and GeoOff and SpeedOff are never set.
                gpsData.Latitude = CcGpsUtil.ConvertToBase10(CcByteUtil.ToAsciiDouble(bytes, 6, 9));
                gpsData.Ns = (EcLatitude)bytes[15];

                gpsData.Longitude = CcGpsUtil.ConvertToBase10(CcByteUtil.ToAsciiDouble(bytes, 16, 10));
                gpsData.Ew = (EcLongitude)bytes[26];

                gpsData.Speed = Convert.ToInt32(CcByteUtil.ToAsciiString(bytes, 27, 4));

            }
            else // 位置情
            {
                gpsData.Latitude = 0;
                gpsData.Ns = EcLatitude.None;
                gpsData.Longitude = 0;
                gpsData.Ew = EcLongitude.None;
                gpsData.Speed = 0;
            }

            //timestamp
            var str = (CcByteUtil.ToAsciiString(bytes, 31, 6)) + (CcByteUtil.ToAsciiString(bytes, 37, 6)); // yyMMddHHmmss
            gpsData.Timestamp = DateTime.ParseExact(str.Trim(), "yyMMddHHmmss", CultureInfo.InvariantCulture);


            // 加速度データ
            var accelX = CcByteUtil.ToAsciiString(bytes, 43, 4);
            CcByteUtil.ToAsciiString(bytes, 47, 5);

            return gpsData;
        }

        /// <summary>
        /// バイナリデータから加速GpsDataの作成
        /// HDR362 対応
        /// </summary>
        /// <param name="bytes"></param>
        /// <returns></returns>
        private CcGpsData CreateGpsDataHdr362(byte[] bytes)
        {
            // The offsets follow CreateGpsDataHdr963, with an eight-character Msec, positioning at
            // 8 and the timestamp at 34 and 40. Like CreateGpsDataHdr361, it does not test for
            // blank position or speed fields.
            CcGpsData gpsData = new CcGpsData()
            {
                Msec = Convert.ToInt32(CcByteUtil.ToAsciiString(bytes, 0, 8)),
                Positioning = (EcPositioning)bytes[8],
            };

            if (gpsData.Positioning == EcPositioning.A)
            {
                gpsData.Latitude = CcGpsUtil.ConvertToBase10(CcByteUtil.ToAsciiDouble(bytes, 9, 9));
                gpsData.Ns = (EcLatitude)bytes[18];

                gpsData.Longitude = CcGpsUtil.ConvertToBase10(CcByteUtil.ToAsciiDouble(bytes, 19, 10));
                gpsData.Ew = (EcLongitude)bytes[29];

                gpsData.Speed = Convert.ToInt32(CcByteUtil.ToAsciiString(bytes, 30, 4));

            }
            else // 位置情
            {
                gpsData.Latitude = 0;
                gpsData.Ns = EcLatitude.None;
                gpsData.Longitude = 0;
                gpsData.Ew = EcLongitude.None;
                gpsData.Speed = 0;
            }

            //timestamp
            var str = (CcByteUtil.ToAsciiString(bytes, 34, 6)) + (CcByteUtil.ToAsciiString(bytes, 40, 6)); // yyMMddHHmmss
            gpsData.Timestamp = DateTime.ParseExact(str.Trim(), "yyMMddHHmmss", CultureInfo.InvariantCulture);

            // 自車高度
            var elev = CcByteUtil.ToAsciiString(bytes, 46, 4);

            // 自車方位
            var bearing = CcByteUtil.ToAsciiString(bytes, 50, 4);

            return gpsData;
        }

        /// <summary>
        /// バイナリデータから加速度データの作成
        /// </summary>
        /// <param name="bytes"></param>
        /// <returns></returns>
        private static CcAccelerationData CreateAccelerationData(byte[] bytes)
        {

            // The fields sit back to back: Msec at 0-4, then the three axes as five-character
            // fields at 5, 10 and 15, then six single event bytes at 20-25 cast to their enums
            // without range checks. Convert.ToInt32 accepts a leading minus sign, so negative axis
            // values parse as long as the field is numeric text.
            CcAccelerationData accelerationData = new CcAccelerationData()
            {
                Msec = Convert.ToInt32(CcByteUtil.ToAsciiString(bytes, 0, 5)),
                AccellLR = Convert.ToInt32(CcByteUtil.ToAsciiString(bytes, 5, 5)),
                AccellFR = Convert.ToInt32(CcByteUtil.ToAsciiString(bytes, 10, 5)),
                AccellTB = Convert.ToInt32(CcByteUtil.ToAsciiString(bytes, 15, 5)),
                ManualEvent = (EcManualEvent)bytes[20],
                ShockEvent = (EcShockEvent)bytes[21],
                DriveAssist = (EcDriveAssist)bytes[22],
                EmergencyStop = (EcEmergencyStop)bytes[23],
                ParkingShock = (EcParkingShock)bytes[24],
                SpeedOver = (EcSpeedOver)bytes[25],
            };

            return accelerationData;
        }

        /// <summary>
        /// バイナリデータから加速度データの作成
        /// HDR963 iOS
        /// </summary>
        /// <param name="bytes"></param>
        /// <returns></returns>
        private static CcAccelerationData CreateAccelerationDataHdr963(byte[] bytes)
        {

            // The eight-character Msec moves the axes to offsets 8, 13 and 18 and the six event
            // bytes to 23-28.
            CcAccelerationData accelerationData = new CcAccelerationData()
            {
                Msec = Convert.ToInt32(CcByteUtil.ToAsciiString(bytes, 0, 8)),
                AccellLR = Convert.ToInt32(CcByteUtil.ToAsciiString(bytes, 8, 5)),
                AccellFR = Convert.ToInt32(CcByteUtil.ToAsciiString(bytes, 13, 5)),
                AccellTB = Convert.ToInt32(CcByteUtil.ToAsciiString(bytes, 18, 5)),
                ManualEvent = (EcManualEvent)bytes[23],
                ShockEvent = (EcShockEvent)bytes[24],
                DriveAssist = (EcDriveAssist)bytes[25],
                EmergencyStop = (EcEmergencyStop)bytes[26],
                ParkingShock = (EcParkingShock)bytes[27],
                SpeedOver = (EcSpeedOver)bytes[28],
            };

            return accelerationData;
        }

        /// <summary>
        /// バイナリデータから加速度データの作成
        /// HDR204 対応
        /// </summary>
        /// <param name="bytes"></param>
        /// <returns></returns>
        private static CcAccelerationData CreateAccelerationDataHdr204(byte[] bytes)
        {

            // This layout uses a six-character Msec, so the axes start at 6, 11 and 16 and the
            // event bytes occupy 21-26.
            CcAccelerationData accelerationData = new CcAccelerationData()
            {
                Msec = Convert.ToInt32(CcByteUtil.ToAsciiString(bytes, 0, 6)),
                AccellLR = Convert.ToInt32(CcByteUtil.ToAsciiString(bytes, 6, 5)),
                AccellFR = Convert.ToInt32(CcByteUtil.ToAsciiString(bytes, 11, 5)),
                AccellTB = Convert.ToInt32(CcByteUtil.ToAsciiString(bytes, 16, 5)),
                ManualEvent = (EcManualEvent)bytes[21],
                ShockEvent = (EcShockEvent)bytes[22],
                DriveAssist = (EcDriveAssist)bytes[23],
                EmergencyStop = (EcEmergencyStop)bytes[24],
                ParkingShock = (EcParkingShock)bytes[25],
                SpeedOver = (EcSpeedOver)bytes[26],
            };

            return accelerationData;
        }

        /// <summary>
        /// バイナリデータから加速度データの作成
        /// HDR361 対応
        /// </summary>
        /// <param name="bytes"></param>
        /// <returns></returns>
        private static CcAccelerationData CreateAccelerationDataHdr361(byte[] bytes)
        {
            // Msec is four characters times 100, and byte 4 is skipped so the axes keep the base
            // offsets 5, 10 and 15. Only three event bytes follow at 20-22, with ParkingShock
            // third, so DriveAssist, EmergencyStop and SpeedOver keep whatever defaults
            // CcAccelerationData gives them.
            CcAccelerationData accelerationData = new CcAccelerationData()
            {
                Msec = Convert.ToInt32(CcByteUtil.ToAsciiString(bytes, 0, 4)) * 100,
                AccellLR = Convert.ToInt32(CcByteUtil.ToAsciiString(bytes, 5, 5)),
                AccellFR = Convert.ToInt32(CcByteUtil.ToAsciiString(bytes, 10, 5)),
                AccellTB = Convert.ToInt32(CcByteUtil.ToAsciiString(bytes, 15, 5)),
                ManualEvent = (EcManualEvent)bytes[20],
                ShockEvent = (EcShockEvent)bytes[21],
                ParkingShock = (EcParkingShock)bytes[22],
            };

            return accelerationData;
        }

        /// <summary>
        /// バイナリデータから加速度データの作成
        /// HDR362 対応
        /// </summary>
        /// <param name="bytes"></param>
        /// <returns></returns>
        private static CcAccelerationData CreateAccelerationDataHdr362(byte[] bytes)
        {
            // The byte layout is identical to CreateAccelerationDataHdr963, so any change to one
            // layout likely applies to both.
            CcAccelerationData accelerationData = new CcAccelerationData()
            {
                Msec = Convert.ToInt32(CcByteUtil.ToAsciiString(bytes, 0, 8)),
                AccellLR = Convert.ToInt32(CcByteUtil.ToAsciiString(bytes, 8, 5)),
                AccellFR = Convert.ToInt32(CcByteUtil.ToAsciiString(bytes, 13, 5)),
                AccellTB = Convert.ToInt32(CcByteUtil.ToAsciiString(bytes, 18, 5)),
                ManualEvent = (EcManualEvent)bytes[23],
                ShockEvent = (EcShockEvent)bytes[24],
                DriveAssist = (EcDriveAssist)bytes[25],
                EmergencyStop = (EcEmergencyStop)bytes[26],
                ParkingShock = (EcParkingShock)bytes[27],
                SpeedOver = (EcSpeedOver)bytes[28],
            };

            return accelerationData;
        }

        /// <summary>
        /// RecordList から Operation集計データの作成
        /// </summary>
        /// <param name="uiData"></param>
        /// <returns></returns>
        public List<IcOperationEntity> CreateOperationDatas(CpMainData uiData)
        {
            // Days come from each record's Date, sorted newest first by their Date component and
            // de-duplicated, so the list receives one CcOperationEntity per day. An empty
            // RecordList yields an empty list.
            List<IcOperationEntity> operationDatas = new List<IcOperationEntity>();

            // 日付取得
            var distinctDate = uiData.RecordList
                .Select(i => i.Date)
                .OrderByDescending(i => i.Date)
                .Distinct();

            // 同日以下のルート取得
            foreach (var day in distinctDate)
            {
                var operationData = new CcOperationEntity(day);
                // A day's routes are collected in ascending RouteNo order. That order decides
                // which route wins a tie for LongDriveTime and whose GSensor value the day keeps.
                var distinctRoute = uiData.RecordList
                    .Where(i => object.Equals(i.Date, day))
                    .OrderBy(i => i.RouteNo)
                    .Select(i => i.RouteNo)
                    .Distinct();

                // 同日ルートでの集計
                foreach (var route in distinctRoute)
                {
                    // CheckRoute selects the records for this day and route. The query is lazy, so
                    // it is evaluated again by each First call and by ToList below.
                    var recordDatas = uiData.RecordList.Where(v => v.CheckRoute(day, route));

                    if (uiData.DataModel == EcDataModel.HDR361)
                    {
                        string gSensorLevelStr = "";
                        // For HDR361, the first record's ShockDetectFR is mapped to a label: 344
                        // gives Lv.1, 532 Lv.2, 750 Lv.3 and 1000 Lv.4. Any other value leaves the
                        // label empty.
                        int gSensorLevel = (recordDatas.First()).DeviceInfo.ShockDetectFR;

                        switch (gSensorLevel)
                        {
                            case 344:
                                gSensorLevelStr = "Lv.1";
                                break;
                            case 532:
                                gSensorLevelStr = "Lv.2";
                                break;
                            case 750:
                                gSensorLevelStr = "Lv.3";
                                break;
                            case 1000:
                                gSensorLevelStr = "Lv.4";
                                break;
                            default:
                                break;
                        }

                        // GSensor is assigned on every route rather than accumulated, so the day
                        // ends with the value from its last route.
                        operationData.GSensor = gSensorLevelStr;
                    }
                    else
                    {
                        operationData.GSensor = recordDatas.First().DeviceInfo.GSensor;
                    }


                    // CreateOperationDetail sees only records, so the RouteNo is stamped onto its
                    // result afterwards.
                    var opedetailData = CreateOperationDetail(recordDatas.ToList());
                    opedetailData.RouteNo = route;

                    // The day's MaxSpeed is the largest route maximum. The event counts,
                    // DriveTime, ActiveTime and Mileage below are plain sums over the routes.
                    if (operationData.MaxSpeed < opedetailData.MaxSpeed) operationData.MaxSpeed = opedetailData.MaxSpeed;
                    operationData.AccelCount += opedetailData.AccelCount;
                    operationData.HandleCount += opedetailData.HandleCount;
                    operationData.BrakeCount += opedetailData.BrakeCount;
                    operationData.SpeedOverCount += opedetailData.SpeedOverCount;
                    operationData.ManualEventCount += opedetailData.ManualEventCount;
                    operationData.ShockEventCount += opedetailData.ShockEventCount;
                    operationData.EmergencyStopCount += opedetailData.EmergencyStopCount;
                    operationData.DriveTime += opedetailData.DriveTime;
                    // The start and end are widened with the same CcDateTimeUtil.IsOld tests, in
                    // the same argument order, that CreateOperationDetail applies to records. This
                    // keeps the day's window consistent with its routes' windows.
                    if (CcDateTimeUtil.IsOld(opedetailData.StartTime, operationData.StartTime))
                    {
                        operationData.StartTime = opedetailData.StartTime;
                    }
                    if (CcDateTimeUtil.IsOld(operationData.EndTime, opedetailData.EndTime))
                    {
                        operationData.EndTime = opedetailData.EndTime;
                    }
                    operationData.ActiveTime += opedetailData.ActiveTime;
                    operationData.Mileage += opedetailData.Mileage;
                    // The strict comparison keeps the earlier route on ties. If routes 1 and 2
                    // both drove 2h, LongDriveRouteNo stays 1.
                    if (operationData.LongDriveTime < opedetailData.DriveTime)
                    {
                        operationData.LongDriveTime = opedetailData.DriveTime;
                        operationData.LongDriveRouteNo = opedetailData.RouteNo;
                    }
                    operationData.OpeDetailList.Add(opedetailData);


                }

                // Worked example: a 08:00 start and 17:00 end give BussinessTime 9h. With 5h of
                // DriveTime, WorkingTime is 4h, and if the route ActiveTimes sum to 7h, IdlingTime
                // is 2h.
                operationData.BussinessTime = operationData.EndTime - operationData.StartTime;
                operationData.WorkingTime = operationData.BussinessTime - operationData.DriveTime;
                operationData.IdlingTime = operationData.ActiveTime - operationData.DriveTime;

                // The guard avoids dividing by zero hours when no driving was recorded, and
                // reports 0 instead.
                if (operationData.DriveTime.TotalHours == 0)
                {
                    operationData.AverageSpeed = 0;
                }
                else
                {
                    // For example, a Mileage of 150 over 2.5 driven hours gives 60, in Mileage
                    // units per hour.
                    operationData.AverageSpeed = operationData.Mileage / operationData.DriveTime.TotalHours;
                }

                operationDatas.Add(operationData);

            }
            return operationDatas;
        }

        /// <summary>
        /// Totals one route's records into a CcOpeDetailEntity: the start and end are widened
        /// record by record, MaxSpeed keeps the largest value, and DriveTime, Mileage and the event
        /// counts are summed. The caller sets RouteNo and folds the result into the day total.
        /// </summary>
        public IcOpeDetailEntity CreateOperationDetail(List<IcRecordEntity> records)
        {
            var opedetailData = new CcOpeDetailEntity();
            foreach (var recordData in records)
            {
                // The record start is passed first and the record end second, so the route window
                // grows to cover every record the two IsOld tests accept.
                if (CcDateTimeUtil.IsOld(recordData.StartTime, opedetailData.StartTime))
                {
                    opedetailData.StartTime = recordData.StartTime;
                }
                if (CcDateTimeUtil.IsOld(opedetailData.EndTime, recordData.EndTime))
                {
                    opedetailData.EndTime = recordData.EndTime;
                }
                
                // Only the largest per-record MaxSpeed survives; the speeds are not averaged.
                if (opedetailData.MaxSpeed < recordData.MaxSpeed) opedetailData.MaxSpeed = recordData.MaxSpeed;
                opedetailData.DriveTime += recordData.DriveTime;
                opedetailData.Mileage += recordData.Mileage;
                opedetailData.AccelCount += recordData.AccelCount;
                opedetailData.HandleCount += recordData.HandleCount;
                opedetailData.BrakeCount += recordData.BrakeCount;
                opedetailData.SpeedOverCount += recordData.SpeedOverCount;
                opedetailData.ManualEventCount += recordData.ManualEventCount;
                opedetailData.ShockEventCount += recordData.ShockEventCount;
                opedetailData.EmergencyStopCount += recordData.EmergencyStopCount;
                
            }
            // ActiveTime is the whole span from start to end, so gaps between records count as
            // active. Records from 9:00-10:00 and 11:00-12:30 give 3.5h of ActiveTime, while
            // DriveTime is only the sum of the records' own drive times.
            opedetailData.ActiveTime = opedetailData.EndTime - opedetailData.StartTime;
            return opedetailData;
        }
    }
}
