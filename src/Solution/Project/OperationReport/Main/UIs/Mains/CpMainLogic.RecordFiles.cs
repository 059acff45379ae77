/*
 * Builds report records from recorder files by finding a tagged data block inside each file,
 * checking its six-character tag, and then reading a device-information block, a 16-bit record
 * count and a run of fixed-size per-record blocks. Each model has a header locator that returns 0
 * when it cannot find the block. Each model also has a CreateRecordData method that parses every
 * record, and HDR361 and HDR362 have a GetReportDate method that reads only the first and last
 * records to get the time span. The locators move the stream while probing, so every caller seeks
 * to the returned offset itself before reading the tag. Parsing is strictly sequential: each read
 * starts where the previous one ended, so a wrong byte count in any step shifts every later field.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;
using Milavel.General.ComFramework.Files;
using Milavel.General.ComFramework.Utils;
using Milavel.Solution.Common.Framework.Extentions;
using Milavel.Solution.Common.Framework.Util;
using Milavel.Solution.Common.Framework.Utils;
using Milavel.Solution.Common.Presentation.Bases;
using Milavel.Solution.Project.Common.Entity.Datas;

namespace Milavel.Solution.Project.OperationReport.Main.UIs.Mains {
    /// <summary>
    /// Main controller
    /// </summary>
    public partial class CpMainLogic : AcUILogic {
        #region Create Report Data
        /// <summary>
        /// Create <see cref="IcRecordEntity"/> from movie file
        /// </summary>
        /// <param name="filepath">movie filepath</param>
        /// <returns><see cref="IcRecordEntity"/></returns>
        IcRecordEntity CreateRecordDataHdr963(string filepath, DateTime timestamp, int index, byte type) {
            // isFine gates each stage. Once a stage fails, later stages are skipped and the entity
            // is still returned, with DataModel, DeviceInfo and OptionList left unassigned.
            var isFine = true;
            // StartTime starts at DateTime.MaxValue and EndTime at DateTime.MinValue so that the
            // first record timestamp compared through CcDateTimeUtil.IsOld can replace them; if no
            // record is read, they keep these values. DataFile and MovieFile both hold the same
            // path for this model.
            IcRecordEntity entity = new CcRecordEntity {
                DataFile = filepath,
                MovieFile = filepath,
                Timestamp = timestamp,
                Index = index,
                DataType = (EcRecordEntityType) type,
                StartTime = DateTime.MaxValue,
                EndTime = DateTime.MinValue,
            };
            // The file is opened read-only with FileShare.Read, and the using block closes it on
            // every exit, including exceptions thrown outside the per-record try.
            using (var fs = new FileStream(filepath, FileMode.Open, FileAccess.Read, FileShare.Read)) {
                long pos = 0;
                string ext = CgFileUtil.GetExtension(filepath);
                // A file whose extension compares equal to ".MP4" through CgStringUtil.IsEquals
                // uses the locator that falls back to the end of the moov atom. Any other
                // extension uses the locator that falls back to searching the data after the RIFF
                // end position.
                if (CgStringUtil.IsEquals(ext, ".MP4")) {
                    pos = GetHeaderPosHdr301_701(fs, "CSMDAT");
                } else {
                    pos = GetHeaderPos(fs, "CSMDAT");
                }

                // A position of 0 is the locators' not-found value, so a tag sitting at offset 0
                // would also be treated as missing here.
                if (pos == 0) isFine = false;
                if (isFine) {
                    // The stream must be sought back to the returned offset before the six-byte
                    // tag is read. After the tag read, the stream sits right at the
                    // device-information block.
                    fs.Seek(pos, SeekOrigin.Begin);
                    var header = CcFileStreamUtil.ReadString(fs, 6);
                    if (header == "CSMDAT") {
                        entity.DataModel = EcDataModel.HDR963;
                    } else isFine = false;
                }
                if (isFine) {
                    // Block sizes come from the model-specific GetByteSize methods, so DataModel
                    // must be set before this point. For this model the device bytes are decoded
                    // by CreateDeviceInfo, which reads indexes 0 to 24.
                    var size = CcDeviceInfo.GetByteSize(entity.DataModel);
                    var bytes = CcFileStreamUtil.ReadBytes(fs, size);
                    entity.DeviceInfo = CreateDeviceInfo(bytes);

                    // The record count is an unsigned 16-bit value, so a file can declare at most
                    // 65535 records. The loop reads that many unless a read fails first.
                    var itemCount = CcFileStreamUtil.ReadUInt16(fs);
                    var options = new List<IcOptionData>();
                    for (var i = 0; i < itemCount; i++) {
                        // An exception in a record stops the loop and keeps the records already
                        // added, so a truncated file yields a shorter OptionList instead of an
                        // error.
                        try {
                            var option = new CcOptionData();
                            //Create gpsdata
                            size = CcGpsData.GetByteSize(entity.DataModel);
                            var bytes1 = CcFileStreamUtil.ReadBytes(fs, size);
                            option.GpsData = CreateGpsDataHdr963(bytes1);
                            //Create acceleration data
                            size = CcAccelerationData.GetByteSize(entity.DataModel);
                            var bytes2 = CcFileStreamUtil.ReadBytes(fs, size);
                            option.AccelerationData = CreateAccelerationDataHdr963(bytes2);
                            // Each record ends with 46 further bytes that are read only to move
                            // the stream to the next record; dropping this read would misalign
                            // every later record.
                            byte[] waves = CcFileStreamUtil.ReadBytes(fs, 46);

                            // Only the GPS timestamp widens the time span; acceleration timestamps
                            // are never compared.
                            var ts = option.GpsData.Timestamp;
                            if (CcDateTimeUtil.IsOld(ts, entity.StartTime)) entity.StartTime = ts;
                            if (CcDateTimeUtil.IsOld(entity.EndTime, ts)) entity.EndTime = ts;
                            options.Add(option);
                        } catch {
                            break;
                        }
                    }
                    // OptionList is assigned only after the device block was read, so an early
                    // failure leaves it unset.
                    entity.OptionList = options;
                }
            }
            return entity;
        }

        /// <summary>
        /// For this model the tagged block is expected at offset 0 of the data file, so no locator
        /// is used, and MovieFile is not set.
        /// </summary>
        IcRecordEntity CreateRecordDataHdr204(string filepath, DateTime timestamp, int no, byte type) {
            var isFine = true;
            IcRecordEntity entity = new CcRecordEntity {
                DataFile = filepath,
                Timestamp = timestamp,
                Index = no,
                DataType = (EcRecordEntityType) type,
                StartTime = DateTime.MaxValue,
                EndTime = DateTime.MinValue,
            };
            using (var fs = new FileStream(filepath, FileMode.Open, FileAccess.Read, FileShare.Read)) {
                // isFine is still true here, so the tag check at the start of the file is the
                // first gate.
                if (isFine) {
                    fs.Seek(0, SeekOrigin.Begin);
                    var header = CcFileStreamUtil.ReadString(fs, 6);
                    if (header == "CSMDAT") {
                        entity.DataModel = EcDataModel.HDR204;
                    } else isFine = false;
                }
                if (isFine) {
                    var size = CcDeviceInfo.GetByteSize(entity.DataModel);
                    var bytes = CcFileStreamUtil.ReadBytes(fs, size);
                    entity.DeviceInfo = CreateDeviceInfo(bytes);

                    var itemCount = CcFileStreamUtil.ReadUInt16(fs);
                    var options = new List<IcOptionData>();
                    for (var i = 0; i < itemCount; i++) {
                        try {
                            var option = new CcOptionData();
                            //Create gpsdata
                            size = CcGpsData.GetByteSize(entity.DataModel);
                            var bytes1 = CcFileStreamUtil.ReadBytes(fs, size);
                            option.GpsData = CreateGpsDataHdr204(bytes1);
                            // Millisecond fields from this model are multiplied by 10 after
                            // parsing, so a stored 45 becomes 450. The acceleration value gets the
                            // same scaling.
                            option.GpsData.Msec *= 10;
                            //Create acceleration data
                            var bytes1_1 = CcFileStreamUtil.ReadBytes(fs, 3);
                            // The three bytes just read sit between the GPS block and the
                            // acceleration block and are discarded, so this read starts exactly at
                            // the acceleration data.
                            size = CcAccelerationData.GetByteSize(entity.DataModel);
                            var bytes2 = CcFileStreamUtil.ReadBytes(fs, size);
                            option.AccelerationData = CreateAccelerationDataHdr204(bytes2);
                            option.AccelerationData.Msec *= 10;
                            byte[] waves = CcFileStreamUtil.ReadBytes(fs, 46);

                            var ts = option.GpsData.Timestamp;
                            if (CcDateTimeUtil.IsOld(ts, entity.StartTime)) entity.StartTime = ts;
                            if (CcDateTimeUtil.IsOld(entity.EndTime, ts)) entity.EndTime = ts;
                            options.Add(option);
                        } catch (Exception) {
                            break;
                        }
                    }
                    entity.OptionList = options;
                }
            }
            return entity;
        }

        /// <summary>
        /// Create <see cref="IcRecordEntity"/> from .mp4 file
        /// </summary>
        /// <param name="filepath">.mp4 filepath</param>
        /// <returns><see cref="IcRecordEntity"/></returns>
        IcRecordEntity CreateRecordDataHdr361(string filepath, DateTime timestamp, int index, byte type) {
            var isFine = true;
            IcRecordEntity entity = new CcRecordEntity {
                DataFile = filepath,
                MovieFile = filepath,
                Timestamp = timestamp,
                Index = index,
                DataType = (EcRecordEntityType) type,
                StartTime = DateTime.MaxValue,
                EndTime = DateTime.MinValue,
            };
            using (var fs = new FileStream(filepath, FileMode.Open, FileAccess.Read, FileShare.Read)) {
                // The HDR361 locator tries a fixed offset from the end of the file, then the gps0
                // atom. This model's tag is CSODAT rather than CSMDAT.
                long pos = GetHeaderPosHdr361(fs);
                if (pos == 0) isFine = false;
                if (isFine) {
                    fs.Seek(pos, SeekOrigin.Begin);
                    var header = CcFileStreamUtil.ReadString(fs, 6);
                    if (header == "CSODAT") {
                        entity.DataModel = EcDataModel.HDR361;
                    } else isFine = false;
                }
                if (isFine) {
                    var size = CcDeviceInfo.GetByteSize(entity.DataModel);
                    var bytes = CcFileStreamUtil.ReadBytes(fs, size);
                    entity.DeviceInfo = CreateDeviceInfoHdr361(bytes);
                    // In this layout four bytes follow the device block. They are skipped so that
                    // the next two bytes are the record count; GetReportDateHdr361 skips the same
                    // four bytes.
                    var bytesL1 = CcFileStreamUtil.ReadBytes(fs, 4);

                    var itemCount = CcFileStreamUtil.ReadUInt16(fs);
                    var options = new List<IcOptionData>();
                    for (var i = 0; i < itemCount; i++) {
                        try {
                            var option = new CcOptionData();
                            //Create gpsdata
                            size = CcGpsData.GetByteSize(entity.DataModel);
                            var bytes1 = CcFileStreamUtil.ReadBytes(fs, size);
                            option.GpsData = CreateGpsDataHdr361(bytes1);
                            //Create acceleration data
                            size = CcAccelerationData.GetByteSize(entity.DataModel);
                            var bytes2 = CcFileStreamUtil.ReadBytes(fs, size);
                            option.AccelerationData = CreateAccelerationDataHdr361(bytes2);
                            // Each HDR361 record ends with one byte, so a record is GPS size plus
                            // acceleration size plus 1. GetReportDateHdr361 uses this same stride
                            // to jump over middle records.
                            var bytes3 = CcFileStreamUtil.ReadBytes(fs, 1);

                            var ts = option.GpsData.Timestamp;
                            if (CcDateTimeUtil.IsOld(ts, entity.StartTime)) entity.StartTime = ts;
                            if (CcDateTimeUtil.IsOld(entity.EndTime, ts)) entity.EndTime = ts;
                            options.Add(option);
                        } catch {
                            break;
                        }
                    }
                    entity.OptionList = options;
                }
            }
            return entity;
        }

        /// <summary>
        /// Create <see cref="IcRecordEntity"/> from .mp4 file
        /// </summary>
        /// <param name="filepath">.mp4 filepath</param>
        /// <returns><see cref="IcRecordEntity"/></returns>
        IcRecordEntity CreateRecordDataHdr362(string filepath, DateTime timestamp, int index, byte type) {
            var isFine = true;
            IcRecordEntity entity = new CcRecordEntity {
                DataFile = filepath,
                MovieFile = filepath,
                Timestamp = timestamp,
                Index = index,
                DataType = (EcRecordEntityType) type,
                StartTime = DateTime.MaxValue,
                EndTime = DateTime.MinValue,
            };
            using (var fs = new FileStream(filepath, FileMode.Open, FileAccess.Read, FileShare.Read)) {
                // HDR362 has nothing between the device block and the record count. Each record
                // ends with four bytes (one plus three), so the stride is GPS size plus
                // acceleration size plus 4.
                long pos = GetHeaderPosHdr362(fs);
                if (pos == 0) isFine = false;
                if (isFine) {
                    fs.Seek(pos, SeekOrigin.Begin);
                    var header = CcFileStreamUtil.ReadString(fs, 6);
                    if (header == "CSODAT") {
                        entity.DataModel = EcDataModel.HDR362;
                    } else isFine = false;
                }
                if (isFine) {
                    var size = CcDeviceInfo.GetByteSize(entity.DataModel);
                    var bytes = CcFileStreamUtil.ReadBytes(fs, size);
                    entity.DeviceInfo = CreateDeviceInfoHdr362(bytes);

                    var itemCount = CcFileStreamUtil.ReadUInt16(fs);
                    var options = new List<IcOptionData>();
                    for (var i = 0; i < itemCount; i++) {
                        try {
                            var option = new CcOptionData();
                            //Create gpsdata
                            size = CcGpsData.GetByteSize(entity.DataModel);
                            var bytes1 = CcFileStreamUtil.ReadBytes(fs, size);
                            option.GpsData = CreateGpsDataHdr362(bytes1);
                            //Create acceleration data
                            size = CcAccelerationData.GetByteSize(entity.DataModel);
                            var bytes2 = CcFileStreamUtil.ReadBytes(fs, size);
                            option.AccelerationData = CreateAccelerationDataHdr362(bytes2);
                            //next flag
                            var bytes3 = CcFileStreamUtil.ReadBytes(fs, 1);
                            //reserve
                            var bytes4 = CcFileStreamUtil.ReadBytes(fs, 3);

                            var ts = option.GpsData.Timestamp;
                            if (CcDateTimeUtil.IsOld(ts, entity.StartTime)) entity.StartTime = ts;
                            if (CcDateTimeUtil.IsOld(entity.EndTime, ts)) entity.EndTime = ts;
                            options.Add(option);
                        } catch {
                            break;
                        }
                    }
                    entity.OptionList = options;
                }
            }
            return entity;
        }
        #endregion
        #region Report Date
        /// <summary>
        /// Reads only the first and last records to get the time span, without building OptionList
        /// or setting Timestamp, Index or DeviceInfo. DataModel is set in the initializer because
        /// the size lookups below need it, and no tag match assigns it here.
        /// </summary>
        IcRecordEntity GetReportDateHdr362(string filepath) {
            var isFine = true;
            IcRecordEntity entity = new CcRecordEntity {
                DataFile = filepath,
                MovieFile = filepath,
                StartTime = DateTime.MaxValue,
                EndTime = DateTime.MinValue,
                DataModel = EcDataModel.HDR362,
            };
            using (var fs = new FileStream(filepath, FileMode.Open, FileAccess.Read, FileShare.Read)) {
                long pos = GetHeaderPosHdr362(fs);
                if (pos == 0) isFine = false;
                if (isFine) {
                    fs.Seek(pos, SeekOrigin.Begin);
                    var header = CcFileStreamUtil.ReadString(fs, 6);
                    // The empty branch only confirms the tag; on a mismatch, isFine skips all
                    // reading below.
                    if (header == "CSODAT") { } else
                        isFine = false;
                }
                if (isFine) {
                    var size = CcDeviceInfo.GetByteSize(entity.DataModel);
                    // The device bytes are read only to advance the stream to the record count.
                    var bytes = CcFileStreamUtil.ReadBytes(fs, size);

                    var itemCount = CcFileStreamUtil.ReadUInt16(fs);
                    var options = new List<IcOptionData>();
                    size = CcGpsData.GetByteSize(entity.DataModel);
                    // nextSize is the acceleration block size. The extra 1 + 3 in the reads below
                    // covers each record's trailing four bytes, matching CreateRecordDataHdr362.
                    var nextSize = CcAccelerationData.GetByteSize(entity.DataModel);
                    //first data
                    using (var option = new CcOptionData()) {
                        //Create gpsdata
                        var bytes1 = CcFileStreamUtil.ReadBytes(fs, size);
                        option.GpsData = CreateGpsDataHdr362(bytes1);
                        //Create acceleration data
                        var bytes2 = CcFileStreamUtil.ReadBytes(fs, nextSize + 1 + 3);
                        var ts = option.GpsData.Timestamp;
                        if (CcDateTimeUtil.IsOld(ts, entity.StartTime)) entity.StartTime = ts;
                    }

                    //Last data
                    using (var option = new CcOptionData()) {
                        // After the first record, the stream sits at the second, so skipping
                        // itemCount - 2 records lands on the last one. For example, with itemCount
                        // 5 and a stride of G + A + 4 bytes, 3 × (G + A + 4) bytes are skipped.
                        // The skip reads those bytes into memory rather than seeking.
                        var sizeData = (size + nextSize + 1 + 3) * (itemCount - 2);
                        var bytesR1 = CcFileStreamUtil.ReadBytes(fs, (int)sizeData);
                        //Create gpsdata
                        var bytes1 = CcFileStreamUtil.ReadBytes(fs, size);
                        option.GpsData = CreateGpsDataHdr362(bytes1);
                        //Create acceleration data
                        var bytes2 = CcFileStreamUtil.ReadBytes(fs, nextSize + 1 + 3);

                        var ts = option.GpsData.Timestamp;
                        // Only EndTime is compared here; StartTime comes from the first record
                        // alone.
                        if (CcDateTimeUtil.IsOld(entity.EndTime, ts)) entity.EndTime = ts;
                    }
                }
            }
            return entity;
        }

        /// <summary>
        /// Create <see cref="IcRecordEntity"/> from .mp4 file
        /// </summary>
        /// <param name="filepath">.mp4 filepath</param>
        /// <returns><see cref="IcRecordEntity"/></returns>
        IcRecordEntity GetReportDateHdr361(string filepath) {
            var isFine = true;
            IcRecordEntity entity = new CcRecordEntity {
                DataFile = filepath,
                MovieFile = filepath,

                StartTime = DateTime.MaxValue,
                EndTime = DateTime.MinValue,

                DataModel = EcDataModel.HDR361,
            };
            using (var fs = new FileStream(filepath, FileMode.Open, FileAccess.Read, FileShare.Read)) {
                long pos = GetHeaderPosHdr361(fs);
                if (pos == 0) isFine = false;
                if (isFine) {
                    fs.Seek(pos, SeekOrigin.Begin);
                    var header = CcFileStreamUtil.ReadString(fs, 6);
                    if (header == "CSODAT") { } else
                        isFine = false;
                }
                if (isFine) {
                    var size = CcDeviceInfo.GetByteSize(entity.DataModel);
                    var bytes = CcFileStreamUtil.ReadBytes(fs, size);
                    // These are the same four bytes after the device block that
                    // CreateRecordDataHdr361 skips, so the record count is read at the right
                    // offset.
                    var bytesL1 = CcFileStreamUtil.ReadBytes(fs, 4);

                    var itemCount = CcFileStreamUtil.ReadUInt16(fs);
                    var options = new List<IcOptionData>();
                    size = CcGpsData.GetByteSize(entity.DataModel);
                    var nextSize = CcAccelerationData.GetByteSize(entity.DataModel);
                    //first data
                    using (var option = new CcOptionData()) {
                        //Create gpsdata
                        var bytes1 = CcFileStreamUtil.ReadBytes(fs, size);
                        option.GpsData = CreateGpsDataHdr361(bytes1);
                        //Create acceleration data
                        var bytes2 = CcFileStreamUtil.ReadBytes(fs, nextSize + 1);

                        var ts = option.GpsData.Timestamp;
                        if (CcDateTimeUtil.IsOld(ts, entity.StartTime)) entity.StartTime = ts;
                    }

                    //Last data
                    using (var option = new CcOptionData()) {
                        // The stride here is G + A + 1 because each HDR361 record ends with one
                        // byte. For itemCount 4, the skip covers 2 × (G + A + 1) bytes before the
                        // last record.
                        var sizeData = (size + nextSize + 1) * (itemCount - 2);
                        var bytesR1 = CcFileStreamUtil.ReadBytes(fs, (int)sizeData);
                        //Create gpsdata
                        var bytes1 = CcFileStreamUtil.ReadBytes(fs, size);
                        option.GpsData = CreateGpsDataHdr361(bytes1);
                        //Create acceleration data
                        var bytes2 = CcFileStreamUtil.ReadBytes(fs, nextSize + 1);

                        var ts = option.GpsData.Timestamp;
                        if (CcDateTimeUtil.IsOld(entity.EndTime, ts)) entity.EndTime = ts;
                    }
                }
            }
            return entity;
        }
        #endregion
        #region Header Pos
        /// <summary>
        /// Get header pos
        /// </summary>
        /// <param name="fs"><see cref="FileStream"/></param>
        /// <param name="header">header</param>
        /// <returns>pos</returns>
        public static long GetHeaderPos(FileStream fs, string header) {
            // The method first probes a fixed distance from the end of the file. If the six bytes
            // there equal header, placus stays 0 and that offset is returned. Otherwise the data
            // after the position GetRiffEndPos reports is loaded into memory and searched for the
            // ASCII bytes of header. The match index is turned back into a file offset by adding
            // placus, so a match at index 20 after a placus of 1000 gives 1020.
            var pos = fs.Length - 598068; //HDR963 FireWall
            long placus = 0;
            fs.Seek(pos, SeekOrigin.Begin);
            var test = CcFileStreamUtil.ReadString(fs, 6);
            if (!CgStringUtil.IsEquals(header, test)) {
                fs.Seek(0, SeekOrigin.Begin);
                placus = CcMediaContanerUtil.GetRiffEndPos(fs, "RIFF");
                // The buffer is one byte shorter than the rest of the file, so the file's final
                // byte is not searched.
                var data = new byte[fs.Length - placus - 1];
                fs.Seek(placus, SeekOrigin.Begin);
                var length = fs.Read(data, 0, data.Length);

                var bitheader = System.Text.Encoding.ASCII.GetBytes(header);
                pos = CcByteExtentions.SearchBytes(data, bitheader, 0);
                return placus + pos;
            }
            return placus + pos;
        }

        public static long GetHeaderPosHdr301_701(FileStream fs, string header) {
            // The method probes the same fixed offset from the end as GetHeaderPos; plusPos is 0,
            // so a match returns that offset unchanged. Otherwise it reads the tag at the position
            // GetAtomEndPos gives for moov and returns that position only when the tag matches,
            // else 0.
            var pos = fs.Length - 598068; //HDR963 FireWall
            long plusPos = 0;
            fs.Seek(pos, SeekOrigin.Begin);
            var test = CcFileStreamUtil.ReadString(fs, 6);
            if (CgStringUtil.IsEquals(header, test)) {
                return plusPos + pos;
            } else {
                fs.Seek(0, SeekOrigin.Begin);
                pos = CcMediaContanerUtil.GetAtomEndPos(fs, "moov");
                fs.Seek(pos, SeekOrigin.Begin);
                test = CcFileStreamUtil.ReadString(fs, 6);
                if (CgStringUtil.IsEquals(header, test)) {
                    return pos;
                } else {
                    return 0;
                }
            }
        }

        /// <summary>
        /// Get header pos
        /// </summary>
        /// <param name="fs"><see cref="FileStream"/></param>
        /// <returns></returns>
        public static long GetHeaderPosHdr361(FileStream fs) {
            // Seeking relative to End by -position lands at Length - position, which is the value
            // returned on a match. If the file is shorter than position, the seek would land
            // before the start, which FileStream rejects with an IOException. On a mismatch, the
            // gps0 atom position is returned only if it also holds the tag.
            var position = (long)238620;// HDR361 FireWall            
            fs.Seek(-position, SeekOrigin.End);
            var test = CcFileStreamUtil.ReadString(fs, 6);
            if (CgStringUtil.IsEquals("CSODAT", test)) {
                return fs.Length - position;
            } else {
                fs.Seek(0, SeekOrigin.Begin);
                var pos = CcMediaContanerUtil.GetAtomPos(fs, "gps0");
                fs.Seek(pos, SeekOrigin.Begin);
                test = CcFileStreamUtil.ReadString(fs, 6);
                if (CgStringUtil.IsEquals("CSODAT", test)) {
                    return pos;
                } else {
                    return 0;
                }
            }
        }

        /// <summary>
        /// Get header pos
        /// </summary>
        /// <param name="fs"><see cref="FileStream"/></param>
        /// <returns></returns>
        public static long GetHeaderPosHdr362(FileStream fs) {
            // If the tag is not at the fixed offset from the end, the method walks three
            // size-prefixed blocks from the start of the file. For each block it reads a 32-bit
            // size counted from that block's start, reads a four-character name, steps back over
            // the name, and skips size - 4 more bytes so it ends at the next block. With sizes 32,
            // 100 and 500, the result is 632. This branch checks no tag; the callers' CSODAT
            // comparison is what rejects a wrong offset.
            long pos1 = 0;
            var position = (long)91049;// HDR362 FireWall
            fs.Seek(-position, SeekOrigin.End);
            var test = CcFileStreamUtil.ReadString(fs, 6);
            if (CgStringUtil.IsEquals("CSODAT", test)) {
                return fs.Length - position;
            } else {
                fs.Seek(0, SeekOrigin.Begin);
                var test1 = "";
                long lGprSize = CcFileStreamUtil.ReadUInt32(fs);
                fs.Seek(lGprSize, SeekOrigin.Begin);
                pos1 = lGprSize;

                var len = -1L;
                len = fs.Position;
                lGprSize = CcFileStreamUtil.ReadUInt32(fs);
                test1 = CcFileStreamUtil.ReadString(fs, 4);
                fs.Seek(-4, SeekOrigin.Current);
                fs.Seek(lGprSize - 4, SeekOrigin.Current);
                pos1 += lGprSize;

                lGprSize = CcFileStreamUtil.ReadUInt32(fs);
                test1 = CcFileStreamUtil.ReadString(fs, 4);
                fs.Seek(-4, SeekOrigin.Current);
                fs.Seek(lGprSize - 4, SeekOrigin.Current);
                pos1 += lGprSize;
                return pos1;
            }
        }
        #endregion
        #region Parse
        /// <summary>
        /// Create device info entity from byte[]
        /// </summary>
        /// <param name="bytes">byte array</param>
        /// <returns><see cref="CcDeviceInfo"/></returns>
        CcDeviceInfo CreateDeviceInfo(byte[] bytes) {
            // This layout holds four four-character ASCII numbers at 0, 4, 8 and 12, single bytes
            // at 16, 23 and 24 cast to enums, and a six-character version at 17, so the array must
            // hold at least 25 bytes. C# enum casts keep any byte value, even one with no named
            // member.
            var entity = new CcDeviceInfo {
                ShockDetectLR = bytes.ToAsciiInt(0, 4),
                ShockDetectFR = bytes.ToAsciiInt(4, 4),
                ShockDetectTB = bytes.ToAsciiInt(8, 4),
                EmergentStop = bytes.ToAsciiInt(12, 4),
                AttachmentPos = (EcAttachmentPosition)bytes[16],
                Version = bytes.ToAsciiString(17, 6),
                Quality = (EcImageQuality)bytes[23],
                HdrWdr = (EcHdrWdr)bytes[24],
            };
            return entity;
        }

        CcDeviceInfo CreateDeviceInfoHdr361(byte[] bytes) {
            // The HDR361 order differs: the version comes first at 0 to 5, then three ASCII
            // numbers at 6, 10 and 14, so at least 18 bytes are needed. Emergency stop, attachment
            // position, quality and HDR/WDR are left unset.
            var entity = new CcDeviceInfo {
                Version = bytes.ToAsciiString(0, 6),
                ShockDetectLR = bytes.ToAsciiInt(6, 4),
                ShockDetectFR = bytes.ToAsciiInt(10, 4),
                ShockDetectTB = bytes.ToAsciiInt(14, 4),
            };
            return entity;
        }

        CcDeviceInfo CreateDeviceInfoHdr362(byte[] bytes) {
            // HDR362 layout has an 8-byte version, then the HDR/WDR and quality bytes follow the
            // emergency stop field read from 20 to 23.
            var entity = new CcDeviceInfo {
                Version = bytes.ToAsciiString(0, 8),
                ShockDetectLR = bytes.ToAsciiInt(8, 4),
                ShockDetectFR = bytes.ToAsciiInt(12, 4),
                ShockDetectTB = bytes.ToAsciiInt(16, 4),
                EmergentStop = bytes.ToAsciiInt(20, 4),
                HdrWdr = (EcHdrWdr)bytes[24],
                Quality = (EcImageQuality)bytes[25],

            };
            // The HDR362 array must hold at least 26 bytes, and AttachmentPos is not set for this
            // model.
            return entity;
        }
        #endregion
    }
}
