/*
 * Loads movie recordings from the import directory into data.RecordList, with one loader per file
 * layout. Each loader walks either dated subfolders or a flat folder and matches file names
 * against a pattern. It rebuilds a capture time from the name, and the viewer loaders take the
 * date from the file itself. Files whose date falls in data.Start to data.End become records, each
 * paired with a companion movie when one exists, and a record is kept once it has option entries.
 * Route and index numbers come from counters kept during the walk, or, for the HDR953 loader, from
 * SetRouteInfoForHdr951_852 afterwards. Every loader returns false with a message when data ends
 * up holding no records.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Windows.Forms;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using System.Transactions;

using Milavel.General.ComFramework.Files;
using Milavel.General.ComFramework.Utils;
using Milavel.General.WinFramework.Bases;
using Milavel.Solution.Common.Framework.Utils;
using Milavel.Solution.Common.Framework.Util;
using Milavel.Solution.Common.Presentation.Bases;
using Milavel.General.ComFramework.SubClasses.Systems;
using Milavel.Solution.Project.Common.Entity.Datas;

namespace Milavel.Solution.Project.OperationReport.Main.UIs.Mains
{
	public partial class CpMainLogic : AcUILogic, IcUILogic
	{
		#region HDR9シリーズ読込処理

		/// <summary>
		/// 指定したフォルダからHDR-TP951H及びHDR-AX950H向けのデータを読み込む
		/// </summary>
		/// <param name="data">データ</param>
		public bool LoadRecordsHdr953( CpMainData data, ref string message )
		{
			// Becomes false when the import folder has no subfolders or no Normal folder with
			// children. Those early failures only skip the scan, so the final HasRecord check
			// still runs.
			var isResult = true;

			var dir = GetImportDirectory( data );
			var heads = CgDirectoryUtil.GetSubDirectories( dir );

			if ( heads.Length == 0 )
			{
				isResult = false;
			}
			// Starts empty so that, with no subfolder called Normal, the length check below fails
			// the load instead of reading a null array.
			var dirs = new string[0];
			//先頭2桁がNormal以外は処理しない
			foreach ( var head in heads )
			{
				var name = CgDirectoryUtil.GetDirectoryName( head );

				if ( name == "Normal" )
				{
					dirs = CgDirectoryUtil.GetSubDirectories( head );
				}
			}
			if ( dirs.Length == 0 )
			{
				isResult = false;
			}
			if ( isResult )
			{

				// Only the child of Normal named exactly Main is scanned; the default branch skips
				// every other folder.
				foreach ( var d in dirs )
				{
					var name = CgDirectoryUtil.GetDirectoryName( d );
					string[] files;

					switch ( name )
					{
						case "Main":
							files = CgDirectoryUtil.GetEntries( d );
							break;

						default:
							continue;
					}

					foreach ( var file in files )
					{
						var filename = CgFileUtil.GetFileName( file );

						// Expects names such as ABCD-240315-093012-000001M.AVI: four word
						// characters of type, a yymmdd date, an hhmmss time and a six-digit
						// number. Case is ignored, and names that do not fit are skipped.
						var m = Regex.Match( filename, @"^(?<type>\w{4})-(?<year>[0-9]{2})(?<month>[0-9]{2})(?<day>[0-9]{2})-(?<hour>[0-9]{2})(?<minute>[0-9]{2})(?<second>[0-9]{2})-(?<no>[0-9]{6})M.AVI$", RegexOptions.IgnoreCase );

						if ( !m.Success )
						{
							continue;
						}

						var typeName = m.Groups[ "type" ].ToString().ToCharArray();

						var year = Convert.ToInt32( m.Groups[ "year" ].ToString() );
						var month = Convert.ToInt32( m.Groups[ "month" ].ToString() );
						var day = Convert.ToInt32( m.Groups[ "day" ].ToString() );

						var hour = Convert.ToInt32( m.Groups[ "hour" ].ToString() );
						var minute = Convert.ToInt32( m.Groups[ "minute" ].ToString() );
						var second = Convert.ToInt32( m.Groups[ "second" ].ToString() );

						var no = Convert.ToInt32( m.Groups[ "no" ].ToString() );

						var timestamp = DateTime.Now;

						try
						{
							//year, month, day, hour, minute, secondは固定長なので、
							//パース時に落ちたら苦し紛れに対応でOKかね？
							//ちなみに言語は日本語固定。

							var culture = new CultureInfo( "ja-JP" );
							// With TwoDigitYearMax at 2099, a two-digit year maps into 2000 to
							// 2099, so 24/3/15 9:30:12 parses as 2024-03-15 09:30:12. An
							// impossible date such as month 13 throws, and the file is skipped.
							culture.Calendar.TwoDigitYearMax = 2099;       // [2006.12.19] 2050 を 2099 に変更

							timestamp = DateTime.Parse( string.Format( "{0}/{1}/{2} {3}:{4}:{5}", year, month, day, hour, minute, second ), culture );
						}
						catch
						{
							continue;
						}
						// Only the date part is tested against the period, so the time of day
						// never excludes a file.
						if ( !CcDateTimeUtil.IsIncludePeriod( timestamp.Date, data.Start, data.End ) )
						{
							continue;
						}

						var filepath = CgFileUtil.JoinPath( d, filename );
						var type = GetDataType( EcDataModel.HDR953, typeName );

						// The record is built by the HDR963 reader, and its model is then
						// overwritten with HDR953.
						var record = CreateRecordDataHdr963( filepath, timestamp, no, type );
						record.DataModel = EcDataModel.HDR953;
						record.MovieFile = file;

						// The companion path comes from plain text replacement over the whole
						// path. Every Main becomes Sub_ and every M.AVI becomes S.AVI, so
						// Normal\Main\...000001M.AVI becomes Normal\Sub_\...000001S.AVI. A missing
						// file leaves the path empty.
						var subfilepath = file.Replace( "Main", "Sub_" ).Replace( "M.AVI", "S.AVI" );
						if ( !CgFileUtil.IsExists( subfilepath ) )
						{
							subfilepath = "";
						}
						record.SubMovieFile = subfilepath;

						// A record joins the list only when it has at least one option entry, and
						// CalcRecord runs first. Otherwise the message names the file; each
						// failure overwrites the previous one, so only the last is reported.
						if ( !CgInstanceUtil.IsNull( record ) && record.OptionList.Count > 0 )
						{
							record.CalcRecord();
							data.RecordList.Add( record );
						}
						else
						{
							message = string.Format( "以下のレコードファイルの読み込みに失敗しました。\n\r\r\n{0}", filename );
						}
					}
				}

				// Runs only after a successful scan and renumbers the whole RecordList, including
				// records that were already in it.
				SetRouteInfoForHdr951_852( data );
			}
			if ( !data.HasRecord )
			{
				message = "該当するドライブレコーダデータがありませんでした。\n\r";
				isResult = false;
			}
			return isResult;
		}
		#endregion

		#region HDR362読込処理

		/// <summary>
		/// 指定したフォルダからHDR-TD03I、NVR-UD2クラウド向けのデータを読み込む
		/// </summary>
		/// <param name="data">データ</param>
		public bool LoadRecordsHdr362( CpMainData data, ref string message )
		{
			var isResult = true;

			var dir = GetImportDirectory( data );
			var folders = CgDirectoryUtil.GetSubDirectories( dir );
			// Counts only folders whose name matched, because non-matching folders continue before
			// the increment at the loop's end. Each matched folder is one route, numbered from 0.
			var routecount = 0;

			if ( folders.Length == 0 )
			{
				isResult = false;
			}

			var recordcount = 0;

			foreach ( var folder in folders )
			{
				var name = CgDirectoryUtil.GetDirectoryName( folder );

				// One folder per route, named yyyymmdd_nnn; its date applies to every file inside,
				// and the file names give only the time.
				var m = Regex.Match( name, @"^((?<year>[0-9]{4})(?<month>[0-9]{2})(?<day>[0-9]{2})_(?<route>[0-9]{3}))$", RegexOptions.IgnoreCase );

				if ( !m.Success )
				{
					continue;
				}

				var year = Convert.ToInt32( m.Groups[ "year" ].ToString() );
				var month = Convert.ToInt32( m.Groups[ "month" ].ToString() );
				var day = Convert.ToInt32( m.Groups[ "day" ].ToString() );

				var files = CgDirectoryUtil.GetEntries( folder );

				// Restarts at 0 for each folder and advances for every file that passes the period
				// check, including files whose record is not added, so the indexes of added
				// records can have gaps.
				recordcount = 0;

				foreach ( var file in files )
				{
					var filename = CgFileUtil.GetFileName( file );

					// For example, 002_093012ABC_F.mp4 in 20240315_001 gives 2024-03-15 09:30:12,
					// index 2 and the type characters ABC_F.
					var m2 = Regex.Match( filename, @"^((?<index>[0-9]{3})_(?<hour>[0-9]{2})(?<minute>[0-9]{2})(?<second>[0-9]{2})(?<type>\w{3}_F).mp4)$", RegexOptions.IgnoreCase );

					if ( !m2.Success )
					{
						continue;
					}

					var typeName = m2.Groups[ "type" ].ToString().ToCharArray();

					var hour = Convert.ToInt32( m2.Groups[ "hour" ].ToString() );
					var minute = Convert.ToInt32( m2.Groups[ "minute" ].ToString() );
					var second = Convert.ToInt32( m2.Groups[ "second" ].ToString() );
					var index = Convert.ToInt32( m2.Groups[ "index" ].ToString() );

					var timestamp = DateTime.Now;

					try
					{
						//year, month, day, hour, minute, secondは固定長なので、
						//パース時に落ちたら苦し紛れに対応でOKかね？
						//ちなみに言語は日本語固定。

						var culture = new CultureInfo( "ja-JP" );
						// The year here already has four digits, so the two-digit rule leaves it
						// unchanged; a bad date still throws and skips the file.
						culture.Calendar.TwoDigitYearMax = 2099;       // [2006.12.19] 2050 を 2099 に変更

						timestamp = DateTime.Parse( string.Format( "{0}/{1}/{2} {3}:{4}:{5}", year, month, day, hour, minute, second ), culture );
					}
					catch
					{
						continue;
					}

					if ( !CcDateTimeUtil.IsIncludePeriod( timestamp.Date, data.Start, data.End ) )
					{
						continue;
					}

					var filepath = CgFileUtil.JoinPath( folder, filename );
					var type = GetDataType( EcDataModel.HDR362, typeName );

					var record = CreateRecordDataHdr362( filepath, timestamp, index, type );
					record.DataModel = EcDataModel.HDR362;
					record.MovieFile = file;

					// The partner movie is the same path with F.mp4 replaced by R.mp4, for example
					// 002_093012ABC_F.mp4 to 002_093012ABC_R.mp4. It is cleared when absent.
					var subfilepath = file.ToString().Replace( "F.mp4", "R.mp4" );
					if ( !CgFileUtil.IsExists( subfilepath ) )
					{
						subfilepath = "";
					}
					record.SubMovieFile = subfilepath;

					if ( !CgInstanceUtil.IsNull( record ) && record.OptionList.Count > 0 )
					{
						record.CalcRecord();
						data.RecordList.Add( record );
					}
					else
					{
						message = string.Format( "以下のレコードファイルの読み込みに失敗しました。\n\r\r\n{0}", filename );
					}

					// Route and index come from the walk counters, not from the folder's nnn or
					// the file's index, and replace whatever the creator stored. They are set
					// whether or not the record was added.
					record.RouteNo = routecount;
					record.Index = recordcount;
					recordcount++;
				}
				routecount++;
			}

			if ( !data.HasRecord )
			{
				message = "該当するドライブレコーダデータがありませんでした。\n\r";
				isResult = false;
			}

			return isResult;
		}

		//抜き出してきたレコードから、HDRデータ取る関数。
		public bool LoadRecordsHdr362Viewer( CpMainData data, ref string message )
		{
			var isResult = true;

			var dir = GetImportDirectory( data );
			var routecount = 0;
			var recordcount = 0;

			// Reads loose .mp4 files from the import folder itself, with no date folders, so the
			// date has to come from each file.
			var vg = CgDirectoryUtil.GetFiles( dir, "*.mp4" );

			foreach ( var v in vg )
			{
				var filename = CgFileUtil.GetFileName( v );

				var year = 0;
				var month = 0;
				var day = 0;

				// Names look like JB01_002_093012ABC_F.mp4.
				var m = Regex.Match( filename, @"^(JB(?<count>[0-9]{2})_(?<index>[0-9]{3})_(?<hour>[0-9]{2})(?<minute>[0-9]{2})(?<second>[0-9]{2})(?<type>\w{3}_F).mp4)$", RegexOptions.IgnoreCase );

				if ( !m.Success )
				{
					continue;
				}

				var typeName = m.Groups[ "type" ].ToString().ToCharArray();

				var hour = Convert.ToInt32( m.Groups[ "hour" ].ToString() );
				var minute = Convert.ToInt32( m.Groups[ "minute" ].ToString() );
				var second = Convert.ToInt32( m.Groups[ "second" ].ToString() );
				var index = Convert.ToInt32( m.Groups[ "index" ].ToString() );

				var timestamp = DateTime.Now;

				// The date is taken from StartTime of the object GetReportDateHdr362 returns,
				// which is disposed right after. This call runs before the try block, so its
				// exceptions are not caught here.
				using ( var info = GetReportDateHdr362( v ) )
				{
					year = info.StartTime.Year;
					month = info.StartTime.Month;
					day = info.StartTime.Day;
				}

				try
				{
					//year, month, day, hour, minute, secondは固定長なので、
					//パース時に落ちたら苦し紛れに対応でOKかね？
					//ちなみに言語は日本語固定。

					var culture = new CultureInfo( "ja-JP" );
					culture.Calendar.TwoDigitYearMax = 2099;       // [2006.12.19] 2050 を 2099 に変更

					timestamp = DateTime.Parse( string.Format( "{0}/{1}/{2} {3}:{4}:{5}", year, month, day, hour, minute, second ), culture );
				}
				catch
				{
					continue;
				}

				// Files outside the period are skipped by this if rather than by continue, so
				// routecount still advances for them while recordcount does not. With three
				// matching files and the middle one out of range, the records get routes 0 and 2
				// and indexes 0 and 1.
				if ( CcDateTimeUtil.IsIncludePeriod( timestamp.Date, data.Start, data.End ) )
				{
					var filepath = v;
					var type = GetDataType( EcDataModel.HDR362, typeName );

					var record = CreateRecordDataHdr362( filepath, timestamp, index, type );
					record.DataModel = EcDataModel.HDR362;
					record.MovieFile = v;

					var subfilepath = v.Replace( "F.mp4", "R.mp4" );
					if ( !CgFileUtil.IsExists( subfilepath ) )
					{
						subfilepath = "";
					}
					record.SubMovieFile = subfilepath;

					if ( !CgInstanceUtil.IsNull( record ) && record.OptionList.Count > 0 )
					{
						record.CalcRecord();
						data.RecordList.Add( record );
					}
					else
					{
						message = string.Format( "以下のレコードファイルの読み込みに失敗しました。\n\r\r\n{0}", filename );
					}

					record.RouteNo = routecount;
					record.Index = recordcount;
					recordcount++;
				}
				routecount++;
			}

			if ( !data.HasRecord )
			{
				message = "該当するドライブレコーダデータがありませんでした。\n\r";
				isResult = false;
			}

			return isResult;
		}
        #endregion

        #region HDR361読込処理
        /// <summary>
        /// 指定したフォルダからHDR-FD03U向けデータを読み込む
        /// </summary>
        /// <param name="data"></param>
        public bool LoadRecordsHdr361( CpMainData data, ref string message )
        {
			var isResult = true;

			var dir = GetImportDirectory( data );
			var folders = CgDirectoryUtil.GetSubDirectories( dir );
			var routecount = 0;

			if ( folders.Length == 0 )
			{
				isResult = false;
			}

			var recordcount = 0;

			foreach(var folder in folders )
            {
				var name = CgDirectoryUtil.GetDirectoryName( folder );

				// Same yyyymmdd_nnn folder layout as the HDR362 loader.
				var m = Regex.Match( name, @"^((?<year>[0-9]{4})(?<month>[0-9]{2})(?<day>[0-9]{2})_(?<route>[0-9]{3}))$", RegexOptions.IgnoreCase );

				if ( !m.Success )
                {
					continue;
                }

				var year = Convert.ToInt32( m.Groups[ "year" ].ToString() );
				var month = Convert.ToInt32( m.Groups[ "month" ].ToString() );
				var day = Convert.ToInt32( m.Groups[ "day" ].ToString() );

				var files = CgDirectoryUtil.GetEntries( folder );

				recordcount = 0;

				foreach ( var file in files )
                {
					var filename = CgFileUtil.GetFileName( file );

					// Names end in an underscore and a single type character, for example
					// 002_093012_A.mp4.
					var m2 = Regex.Match( filename, @"^((?<index>[0-9]{3})_(?<hour>[0-9]{2})(?<minute>[0-9]{2})(?<second>[0-9]{2})_(?<type>\w{1}).mp4)$", RegexOptions.IgnoreCase );

					if ( !m2.Success )
                    {
						continue;
                    }

					var typeName = m2.Groups[ "type" ].ToString().ToCharArray();

					var hour = Convert.ToInt32( m2.Groups[ "hour" ].ToString() );
					var minute = Convert.ToInt32( m2.Groups[ "minute" ].ToString() );
					var second = Convert.ToInt32( m2.Groups[ "second" ].ToString() );
					var index = Convert.ToInt32( m2.Groups[ "index" ].ToString() );

					var timestamp = DateTime.Now;

					try
                    {
						var culture = new CultureInfo( "ja-JP" );
						culture.Calendar.TwoDigitYearMax = 2099;

						timestamp = DateTime.Parse( string.Format( "{0}/{1}/{2} {3}:{4}:{5}", year, month, day, hour, minute, second ), culture );
					}
					catch
                    {
						continue;
                    }

					if ( !CcDateTimeUtil.IsIncludePeriod( timestamp.Date, data.Start, data.End ) )
					{
						continue;
					}

					var filepath = CgFileUtil.JoinPath( folder, filename );
					var type = GetDataType( EcDataModel.HDR361, typeName );

					var record = CreateRecordDataHdr361( filepath, timestamp, index, type );
					record.DataModel = EcDataModel.HDR361;
					record.MovieFile = file;
					// This layout has no companion movie, so the sub path is always empty.
					record.SubMovieFile = "";

					if ( !CgInstanceUtil.IsNull( record ) && record.OptionList.Count > 0 )
					{
						record.CalcRecord();
						data.RecordList.Add( record );
					}
					else
					{
						message = string.Format( "以下のレコードファイルの読み込みに失敗しました。\n\r\r\n{0}", filename );
					}

					record.RouteNo = routecount;
					record.Index = recordcount;
					recordcount++;


				}
				routecount++;
			}

			if ( !data.HasRecord )
			{
				message = "該当するドライブレコーダデータがありませんでした。\n\r";
				isResult = false;
            }
			return isResult;
        }

		/// <summary>
		/// Flat-folder loader for names like JM01_002_093012A_M.mp4, taking the date from
		/// GetReportDateHdr361. The pattern has no end anchor, so it matches as a prefix. As with
		/// the HDR362 viewer, routecount advances for every matched file, while recordcount counts
		/// only files in the period.
		/// </summary>
		public bool LoadRecordsHdr361Viewer( CpMainData data, ref string message )
        {
			var isResult = true;

			var dir = GetImportDirectory( data );
			var routecount = 0;
			var recordcount = 0;

			var vg = CgDirectoryUtil.GetFiles( dir, "*.mp4" );

			foreach ( var v in vg )
            {
				var filename = CgFileUtil.GetFileName( v );

				var year = 0;
				var month = 0;
				var day = 0;

				var m = Regex.Match( filename, @"^JM(?<count>[0-9]{2})_(?<index>[0-9]{3})_(?<hour>[0-9]{2})(?<minute>[0-9]{2})(?<second>[0-9]{2})(?<type>\w{1})_M.mp4", RegexOptions.IgnoreCase );

				if ( !m.Success )
                {
					continue;
                }

				var typeName = m.Groups[ "type" ].ToString().ToCharArray();

				var hour = Convert.ToInt32( m.Groups[ "hour" ].ToString() );
				var minute = Convert.ToInt32( m.Groups[ "minute" ].ToString() );
				var second = Convert.ToInt32( m.Groups[ "second" ].ToString() );
				var index = Convert.ToInt32( m.Groups[ "index" ].ToString() );

				var timestamp = DateTime.Now;

				using ( var info = GetReportDateHdr361( v ) )
                {
					year = info.StartTime.Year;
					month = info.StartTime.Month;
					day = info.StartTime.Day;
                }

				try
                {
					var culture = new CultureInfo( "ja-JP" );
					culture.Calendar.TwoDigitYearMax = 2099;

					timestamp = DateTime.Parse( string.Format( "{0}/{1}/{2} {3}:{4}:{5}", year, month, day, hour, minute, second ), culture );

				}
				catch
                {
					continue;
                }

				if ( CcDateTimeUtil.IsIncludePeriod( timestamp.Date, data.Start, data.End ) )
                {
					var filepath = v;
					var type = GetDataType( EcDataModel.HDR361, typeName );

					var record = CreateRecordDataHdr361( filepath, timestamp, index, type );

					record.DataModel = EcDataModel.HDR361;
					record.MovieFile = v;
					record.SubMovieFile = "";

					if ( !CgInstanceUtil.IsNull( record ) && record.OptionList.Count > 0 )
					{
						record.CalcRecord();
						data.RecordList.Add( record );
					}
					else
					{
						message = string.Format( "以下のレコードファイルの読み込みに失敗しました。\n\r\r\n{0}", filename );
					}

					record.RouteNo = routecount;
					record.Index = recordcount;
					recordcount++;
                }
				routecount++;
            }
			if(!data.HasRecord )
            {
				message = "該当するドライブレコーダデータがありませんでした。\n\r";
				isResult = false;
            }
			return isResult;
        }
        #endregion
        /// <summary>
        /// 読み込んだファイルのソート・路線番号/レコード番号の紐付け処理
        /// </summary>
        /// <param name="data">データ</param>
        public void SetRouteInfoForHdr951_852( CpMainData data )
		{
			var routeNo = 0;
			var recordNo = 0;
			var befRecordNo = int.MinValue;
			var befRouteNo = int.MinValue;
			var befTimestamp = DateTime.MinValue;
			var timestamp = DateTime.MinValue;
			// Orders the records by Timestamp, then drops entries that compare equal under the
			// elements' own equality; the Select is an identity projection.
			data.RecordList = data.RecordList
				.Select( i => i )
				.OrderBy(i => i.Timestamp).Distinct().ToList();

			// The count is taken after duplicates are removed.
			var recordCount = data.RecordList.Count;

			for ( var i = 0; i < recordCount; i++ )
			{
				var isRouteUpdateRequired = true;
				var typePos = 0;

				var filename = CgFileUtil.GetFileName( data.RecordList[ i ].DataFile );

				// After this shift, befTimestamp holds the previous record's Date and timestamp
				// holds the current one.
				befTimestamp = timestamp;
				timestamp = data.RecordList[ i ].Date;

				// Despite the names, befRouteNo receives the previous record's Index and
				// befRecordNo the current one's. Because Index is read here, before it is
				// overwritten at the loop's end, the comparisons use the loaded numbers rather
				// than the renumbered ones.
				befRouteNo = befRecordNo;
				befRecordNo = data.RecordList[ i ].Index;

				// Chooses where the type letter sits in the file name: position 3 for the listed
				// models, 2 for HDR951, and 0 for any other model.
				switch ( data.DataModel )
				{
					case EcDataModel.HDR852:
					case EcDataModel.HDR103_203:
					case EcDataModel.HDR204:
					case EcDataModel.HDR963:
					case EcDataModel.HDR953:
					case EcDataModel.HDR301_701:
						typePos = 3;
						break;
					case EcDataModel.HDR951:
						typePos = 2;
						break;
				}
				// A name with S at that position always opens a new route: routeNo goes up by one
				// and recordNo restarts at 0. Substring throws if the name is shorter than typePos
				// plus one.
				if ( filename.Substring( typePos, 1 ) == "S" )
				{
					recordNo = 0;
					routeNo++;
					isRouteUpdateRequired = false;
				}
				if ( isRouteUpdateRequired )
				{
					// Otherwise, a break in the loaded numbering opens a new route. On the first
					// record the previous value is int.MinValue, so a new route starts unless the
					// record's Index is int.MinValue + 1.
					if ( ( befRouteNo + 1 ) != befRecordNo )
					{
						recordNo = 0;
						routeNo++;
						isRouteUpdateRequired = false;
					}
				}

				if ( isRouteUpdateRequired )
                {
					// When the numbering is consecutive but the Date differs from the previous
					// record, both counters reset to 0 rather than advancing the route.
					if ( befTimestamp != timestamp )
					{
						recordNo = 0;
						routeNo = 0;
						isRouteUpdateRequired = false;
					}
				}

				if ( isRouteUpdateRequired )
				{
					// Only consecutive numbers on the same Date with no S marker continue a route.
					// For example, indexes 5, 6 and 8 on one date give route 1 index 0, route 1
					// index 1, and route 2 index 0.
					recordNo++;
				}

				data.RecordList[ i ].Index = recordNo;
				data.RecordList[ i ].RouteNo = routeNo;
			}
		}
		#region 読込共通

		/// <summary>
		/// プラン情報（HDR-951/HDR-852）からレコード情報を作成する
		/// </summary>
		/// <param name="filepath">ファイルパス</param>
		/// <param name="timestamp">撮影時刻</param>
		private IcRecordEntity CreateRecordData( string filepath, DateTime timestamp, int route, int index, byte type )
		{
			// Callers get these initial values back when the format check fails, since OptionList
			// is then never assigned.
			var isResult = true;
			var record = new CcRecordEntity
			{
				DataFile = filepath,
				MovieFile = filepath,
				Timestamp = timestamp,
				RouteNo = route,
				Index = index,
				DataType = (EcRecordEntityType)type,
				StartTime = DateTime.MaxValue,
				EndTime = DateTime.MinValue,
			};

			// Opened read-only with FileShare.Read, so other readers can hold the file; the using
			// block closes it before the record is returned.
			using ( var r = new FileStream( filepath, FileMode.Open, FileAccess.Read, FileShare.Read ) )
			{
				//データモデルを判別
				var pos = CcMediaContanerUtil.GetUDATPos( r );
				// A position of 0 means no UDAT location was found, and the record is returned
				// without anything more being read.
				if ( pos == 0 )
				{
					isResult = false;
				}
				if ( isResult )
				{
					r.Seek( pos, SeekOrigin.Begin );

					// The six characters at that position choose the model: CSMDAT gives HDR352,
					// CSNDAT gives HDR352_AFTER, and anything else stops parsing.
					var category = CcFileStreamUtil.ReadString( r, 6 );
					if ( category == "CSMDAT" )
					{
						record.DataModel = EcDataModel.HDR352;
					}
					else if ( category == "CSNDAT" )
					{
						record.DataModel = EcDataModel.HDR352_AFTER;
					}
					else
					{
						isResult = false;
					}
				}
				if ( isResult )
				{
					//機器情報を設定
					var length = CcDeviceInfo.GetByteSize( record.DataModel );
					// The device block's size depends on the model just chosen, so the model must
					// be set before this read.
					var bytes = CcFileStreamUtil.ReadBytes( r, length );
					record.DeviceInfo = CreateDeviceInfo( bytes );

					// A 16-bit entry count follows. Each entry is 124 bytes: 52 of GPS, 26 of
					// acceleration, and 46 that are read only to move the stream on.
					var count = CcFileStreamUtil.ReadUInt16( r );
					var options = new List<IcOptionData>();

					for ( var i = 0; i < count; i++ )
					{
						// Any exception while reading an entry ends the loop and keeps the entries
						// already parsed, so a truncated file yields a shorter list rather than an
						// error.
						try
						{
							var option = new CcOptionData();

							//GPSデータ
							var bg = CcFileStreamUtil.ReadBytes( r, 52 );
							option.GpsData = CreateGpsData( bg );

							//加速度センス
							var ba = CcFileStreamUtil.ReadBytes( r, 26 );
							option.AccelerationData = CreateAccelerationData( ba );

							var bd = CcFileStreamUtil.ReadBytes( r, 46 );

							var time = option.GpsData.Timestamp;

							// StartTime starts at DateTime.MaxValue and EndTime at
							// DateTime.MinValue, so the first GPS time can replace both; IsOld
							// decides each later replacement.
							if ( CcDateTimeUtil.IsOld( time, record.StartTime ) )
							{
								record.StartTime = time;
							}

							if ( CcDateTimeUtil.IsOld( record.EndTime, time ) )
							{
								record.EndTime = time;
							}

							options.Add( option );
						}
						catch
						{
							//不正なデータがいたらtryで回避。
							break;
						}
					}
					record.OptionList = options;

				}
			}
			return record;
		}

		private IcRecordEntity CreateRecordDataHdr951_852( string filepath, DateTime timestamp, int no, byte type )
		{
			// Reads the same 124-byte entry layout as CreateRecordData, but from the start of the
			// file instead of a UDAT position, and accepts only CSMDAT, which marks HDR951. It
			// leaves MovieFile unset.
			var isResult = true;
			var record = new CcRecordEntity
			{
				DataFile = filepath,
				Timestamp = timestamp,
				Index = no,
				DataType = (EcRecordEntityType)type,
				StartTime = DateTime.MaxValue,
				EndTime = DateTime.MinValue,
			};

			using ( var r = new FileStream( filepath, FileMode.Open, FileAccess.Read, FileShare.Read ) )
			{
				//データモデルを判別
				if ( isResult )
				{
					r.Seek( 0, SeekOrigin.Begin );

					var category = CcFileStreamUtil.ReadString( r, 6 );
					if ( category == "CSMDAT" )
					{
						record.DataModel = EcDataModel.HDR951;
					}
					else
					{
						isResult = false;
					}
				}
				if ( isResult )
				{
					//機器情報を設定
					var length = CcDeviceInfo.GetByteSize( record.DataModel );
					var bytes = CcFileStreamUtil.ReadBytes( r, length );
					record.DeviceInfo = CreateDeviceInfo( bytes );

					var count = CcFileStreamUtil.ReadUInt16( r );
					var options = new List<IcOptionData>();

					for ( var i = 0; i < count; i++ )
					{
						try
						{
							var option = new CcOptionData();

							//GPSデータ
							var bg = CcFileStreamUtil.ReadBytes( r, 52 );
							option.GpsData = CreateGpsData( bg );
							// A stored millisecond value of 5 becomes 50; the acceleration value
							// below is scaled the same way.
							option.GpsData.Msec *= 10; //[2011.11.26] 100単位→1000単位に補正

							//加速度センス
							var ba = CcFileStreamUtil.ReadBytes( r, 26 );
							option.AccelerationData = CreateAccelerationData( ba );
							option.AccelerationData.Msec *= 10; //[2011.11.26] 100単位→1000単位に補正

							var bd = CcFileStreamUtil.ReadBytes( r, 46 );

							var time = option.GpsData.Timestamp;

							if ( CcDateTimeUtil.IsOld( time, record.StartTime ) )
							{
								record.StartTime = time;
							}

							if ( CcDateTimeUtil.IsOld( record.EndTime, time ) )
							{
								record.EndTime = time;
							}

							options.Add( option );
						}
						catch ( Exception ex )
						{
							//不正なデータがいたらtryで回避。
							Debug.Print( ex.Message );

							// Debug.Print writes the error only in builds with DEBUG defined; the
							// loop then stops and keeps the entries read so far.
							break;
						}
					}
					record.OptionList = options;
				}
			}
			return record;
		}
        #endregion
    }
}
