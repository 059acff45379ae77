/*
 * Handles the main screen's logic: it checks driver and screen input, builds a driver list from an
 * export folder tree, and finds which recorder model and date range an import folder holds. Checks
 * collect every problem into one message instead of stopping at the first one. GetDriverData walks
 * company, office and "number_driver" folders and adds one entry per company, office and number.
 * GetRecordsPeriod runs the period detectors in a fixed order, and the first one that succeeds
 * stops the chain. Results go into the CpMainData the caller passes in, and a detector writes to
 * it only when it succeeds.
 */
#region Include

using Milavel.Solution.Project.Common.Entity.Datas;
using Milavel.Solution.Common.Framework.Util;
using Milavel.Solution.Common.Framework.Utils;
using Milavel.Solution.Common.Presentation.Bases;


using Milavel.General.ComFramework.Exceptions;
using Milavel.General.ComFramework.Utils;
using Milavel.General.ComFramework.Files;
using Milavel.General.ComFramework.SubClasses.Systems;
using Milavel.General.WinFramework.Bases;

using System;
using System.Linq;
using System.Data;
using System.Globalization;
using System.Runtime.InteropServices;
using System.Text.RegularExpressions;

#endregion

namespace Milavel.Solution.Project.OperationReport.Main.UIs.Mains
{
	/// <summary>
	/// [UIロジッククラス]
	/// メイン
	/// </summary>
	public partial class CpMainLogic:AcUILogic,
				IcUILogic
	{

		#region 定数
		#endregion


		#region Field
		#endregion


		#region Property
		#endregion




		#region Constructor

		/// <summary>
		/// コンストラクタ
		/// </summary>
		public CpMainLogic()
		{
			this.InitializeInstance();
		}

		/// <summary>
		/// デストラクタ
		/// </summary>
		~CpMainLogic()
		{
			// The finalizer passes false, so TerminateInstance is skipped and only the base
			// cleanup runs.
			this.Dispose(false);
		}

		/// <summary>
		/// リソースの開放
		/// </summary>
		/// <param name="disposing">マネージリソースとアンマネージリソースを開放する場合はtrue、アンマネージリソースだけを開放する場合はfalse</param>
		protected override void DisposeCore(
			bool disposing)
		{
			// Instance cleanup runs only on an explicit Dispose, because during finalization other
			// managed objects may already have been collected.
			if(disposing)
			{
				this.TerminateInstance();
			}
			base.DisposeCore(disposing);
		}

		/// <summary>
		/// インスタンスの初期化
		/// </summary>
		private void InitializeInstance()
		{
		}

		/// <summary>
		/// インスタンスの終了処理
		/// </summary>
		private void TerminateInstance()
		{
		}

		#endregion








		/// <summary>
		/// ドライバー情報が存在しているか？
		/// </summary>
		/// <param name="driver">ドライバー情報</param>
		/// <param name="message">メッセージ</param>
		/// <returns>処理結果</returns>
		public bool ValidDriver(
			IcDriverEntity driver,
			ref string message)
		{
			// All four fields are always checked, so the message names every bad field at once; an
			// invalid company and driver give "[会社名][運転者]…".
			bool ret = true;
			string text = "";

			// 会社名
			if(!CcExcelUtil.IsValidName(driver.Company))
			{
				text += @"[会社名]";
				ret = false;
			}

			// 営業所
			if(!CcExcelUtil.IsValidName(driver.Office))
			{
				text += @"[営業所]";
				ret = false;
			}

			// 管理番号
			if(!CcExcelUtil.IsValidName(driver.Number))
			{
				text += @"[管理番号]";
				ret = false;
			}

			// 運転者
			if(!CcExcelUtil.IsValidName(driver.Driver))
			{
				text += @"[運転者]";
				ret = false;
			}

			if(!ret)
			{
				// The message is assigned only on failure and replaces the caller's text; on
				// success the caller's value is left untouched.
				message = string.Format("{0}に使用できない文字が含まれています。\n\r", text);
			}


			return ret;
		}


		/// <summary>
		/// データの確認チェックをします。
		/// </summary>
		/// <param name="data">UIロジックデータ情報</param>
		/// <param name="message">メッセージを返却します。</param>
		/// <returns>処理結果</returns>
		public  bool CheckCriteria(
			CpMainData data,
			ref string message)
		{
			// Every check runs and appends to message, so the caller gets all problems together; a
			// null message is fine because string concatenation treats null as empty.
			bool ret = true;


			// Pixproドライブの有無
			if(data.IsImportDrive)
			{
				// Which import source is required depends on IsImportDrive: a drive in one mode, a
				// root directory in the other.
				if(CgStringUtil.IsEmpty(data.ImportDrive))
				{
					message += "有効なインポート用ドライブが指定されていません。\r\n";
					ret = false;
				}
			}
			else
			{
				if(CgStringUtil.IsEmpty(data.ImportRootDirectory))
				{
					message += "インポート用ディレクトリが指定されていません。\r\n";
					ret = false;
				}
			}

			// The resolved import directory is checked only when its source was given, because
			// GetImportDirectory builds the path from that data.
			if(ret)
			{
				var target_dir = this.GetImportDirectory(data);

				if(CgStringUtil.IsNE(target_dir)
					|| !CgDirectoryUtil.IsExists(target_dir))
				{
					message += string.Format("以下のインポート用ディレクトリがありませんでした。\r\n\r\n{0}", target_dir);
					ret = false;
				}
			}

			// 管理番号
			if(CgStringUtil.IsEmpty(data.Driver.Number))
			{
				message += "管理番号が指定されていません。\r\n";
				ret = false;
			}

			// エクスポート用ディレクトリ
			if(CgStringUtil.IsEmpty(data.ExportRootDirectory))
			{
				message += "エクスポート用ディレクトリが指定されていません。\r\n";
				ret = false;
			}
			else
			{
				// Only the drive part returned by GetDriveName must exist; the export directory
				// itself is not checked here.
				if(!CgDirectoryUtil.IsExists(CgDirectoryUtil.GetDriveName(data.ExportRootDirectory)))
				{
					message += string.Format("以下のエクスポート用ドライブがありませんでした。\r\n\r\n{0}", CgDirectoryUtil.GetDriveName(data.ExportRootDirectory));
					ret = false;
				}
			}

			// The check passes only when CcDateTimeUtil.IsOld(Start, End) is true; whether equal
			// dates pass is decided inside IsOld.
			if(!CcDateTimeUtil.IsOld(data.Start, data.End))
			{
				message += "開始日と終了日が逆になっています。\n\r";
				ret = false;
			}

			// 処理結果を返却します。
			return ret;
		}

		/// <summary>
		/// ドライバー情報の一覧を取得します。
		/// </summary>
		/// <param name="uiData">UIロジックデータ情報</param>
		/// <param name="root_dir">ルートディレクトリ</param>
		/// <returns>処理結果</returns>
		public  bool GetDriverData(
			CpMainData uiData,
			string root_dir = null)
		{
			// DriverList is cleared first, so every early false return leaves an empty list.
			bool ret = true;

			// 一覧
			uiData.DriverList.Clear();

			if(CgStringUtil.IsEmpty(root_dir))
			{
				ret = false;
			}

			if(ret)
			{
				if(CgStringUtil.IsNE(root_dir))
				{
					// エクスポート用ディレクトリ
					root_dir = uiData.ExportRootDirectory;
				}
			}

			// ディレクトリの有無
			if(ret)
			{
				if(!CgDirectoryUtil.IsExists(root_dir))
				{
					ret = false;
				}
			}

			// 会社情報ディレクトリを取得
			string[] companyDirArray = null;
			if(ret)
			{
				// The tree is expected to be root/company/office/number_driver; a level whose
				// subfolders cannot be listed (null) is skipped.
				companyDirArray = CgDirectoryUtil.GetSubDirectories(root_dir);

				if(CgInstanceUtil.IsNull(companyDirArray))
				{
					ret = false;
				}
			}

			if(ret)
			{
				foreach(string companyDir in companyDirArray)
				{
					// 会社名
					var company = CgDirectoryUtil
						.GetDirectoryName(companyDir);

					// 会社名が不正
					if(!CcExcelUtil.IsValidName(company))
					{
						// 次のディレクトリ
						continue;
					}

					// 営業所情報ディレクトリを取得
					var officeDirArray = CgDirectoryUtil
						.GetSubDirectories(companyDir);

					// エラー発生
					if(CgInstanceUtil.IsNull(officeDirArray))
					{
						// 次のディレクトリ
						continue;
					}

					foreach(var officeDir in officeDirArray)
					{
						// 営業所名
						var office =
							CgDirectoryUtil.GetDirectoryName(officeDir);

						// 営業所が不正
						if(!CcExcelUtil.IsValidName(office))
						{
							// 次のディレクトリ
							continue;
						}

						// 管理番号情報を取得
						var numberDirArray = CgDirectoryUtil
													.GetSubDirectories(officeDir);

						// エラー発生
						if(CgInstanceUtil.IsNull(numberDirArray))
						{
							// 次のディレクトリー
							continue;
						}

						foreach(var numberDir in numberDirArray)
						{
							// ret is reset for each folder because the previous folder may have
							// set it false.
							ret = true;

							var validateDirName = CgDirectoryUtil.GetDirectoryName(numberDir);

							// The deleted check must come first: the unanchored driver pattern
							// also matches "A01_Y_削除済み", giving number "A01_Y" and driver "削除済み".
							if(this.CheckDeleteDirectory(root_dir, validateDirName)) ret = false;

							var number = "";
							var driver = "";
							if(ret)
							{
								// When ret is already false, the folder can never be added,
								// because the final ret test blocks it whatever the name checks
								// decide.
								ret = this.CheckDriverDirectory(root_dir, validateDirName, ref number, ref driver);
							}

							// 管理番号が不正
							if(!CcExcelUtil.IsValidName(number))
							{
								// 次のディレクトリ
								continue;
							}

							// 運転者が不正
							if(!CcExcelUtil.IsValidName(driver))
							{
								// 次のディレクトリ
								continue;
							}

							// 該当する情報が存在している場合は、追加しない。
							if(uiData.DriverList
									.Where(i => i.Company == company)
									.Where(i => i.Office == office)
									.Where(i => i.Number == number)
									.Count() != 0)
							{
								// 次のディレクトリ
								continue;
							}

							// 管理番号情報として追加する。
							if(ret)
							{
								// Reaching this point means no entry with the same company, office
								// and number exists yet, so the first folder in listing order
								// wins; the driver name is not compared.
								IcDriverEntity de = (IcDriverEntity)new CcDriverEntity()
								{
									Company = company,
									Office = office,
									Number = number,
									Driver = driver
								};


								uiData.DriverList.Add(de);
							}
						}
					}
				}
				// Once the root folder could be listed, the method reports success even if no
				// driver entry was added.
				ret = true;
			}

			return ret;
		}

		private bool CheckDriverDirectory(string rootdir, string dir, ref string number, ref string driver)
		{
			bool ret = false;

			// ディレクトリ名が管理番号とアンダーバーと運転者の文字列になっている
			var pattern = "(?<number>[\\w-!#$%'*+=?^`\\[\\](){}|~@.,;]+)[_](?<driver>[\\w-!#$%'*+=?^`\\[\\](){}|~@.,;]+)";
			// The number group is greedy and \w includes "_", so the split falls at the last
			// underscore: "A01_X_Y" gives number "A01_X" and driver "Y".
			var mc = Regex.Match(dir, pattern, RegexOptions.None);

			if(mc.Success) ret = true;

			if(ret)
			{
				// 管理番号情報を取得
				number = mc.Groups["number"].ToString();

				// 運転者情報を取得
				driver = mc.Groups["driver"].ToString();
			}

			return ret;
		}

		private bool CheckDeleteDirectory(string rootdir, string dir)
		{
			var ret = false;

			// ディレクトリ名が管理番号とアンダーバーと運転者と削除済みの文字列になっている
			var pattern = "(?<number>[\\w-!#$%'*+=?^`\\[\\](){}|~@.,;]+)[_](?<driver>[\\w-!#$%'*+=?^`\\[\\](){}|~@.,;]+)[_]削除済み";
			// A name with a trailing "_削除済み" part, such as "A01_Y_削除済み", marks the folder as
			// deleted.
			var mc = Regex.Match(dir, pattern, RegexOptions.None);

			if(mc.Success) ret = true;


			return ret;
		}

		public bool GetRecordData(CpMainData uiData, ref string message)
		{
			bool ret = true;
			// The list is emptied before loading, so records from an earlier run never mix with
			// the new ones.
			uiData.RecordList.Clear(); // 一覧を初期化する
			if(ret)
			{
				ret = this.LoadRecords(uiData, ref message);
			}

			return ret;
		}


		public bool GetRecordsPeriod(CpMainData data, string directory = null)
		{
			// Each detector runs only if all earlier ones failed, so the order decides which model
			// wins when a folder fits more than one layout.
			bool ret = true;

			// Viewer
			var viewer = this.GetRecordsPeriodViewer(data, directory);
			if(viewer) ret = false;

			//HDR361_362
			if(ret)
			{
				viewer = this.GetRecordsPeriodHdr361_362Viewer(data, directory);
				if(viewer) ret = false;
			}

			// HDR301
			if(ret)
			{
				// The tree detectors shown here, GetRecordsPeriodHdr301_701, Hdr951 and Hdr352,
				// also leave FolderType unchanged.
				viewer = this.GetRecordsPeriodHdr301_701(data, directory);
				if(viewer)
				{
					// The two viewer detectors and the HDR361/362 detector set DataModel themselves. The
					// other tree detectors only set dates, so the model is assigned here.
					data.DataModel = EcDataModel.HDR301_701;
					ret = false;
				}
			}

			// HDR361
			if(ret)
			{
				viewer = this.GetRecordsPeriodHdr361_362(data, directory);
				if(viewer)
				{
					ret = false;
				}
			}


			// HDR953
			if(ret)
			{
				viewer = this.GetRecordsPeriodHdr953(data, directory);
				if(viewer)
				{
					data.DataModel = EcDataModel.HDR953;
					ret = false;
				}
			}

			// HDR963
			if(ret)
			{
				viewer = this.GetRecordsPeriodHdr963(data, directory);
				if(viewer)
				{
					data.DataModel = EcDataModel.HDR963;
					ret = false;
				}
			}


			// HDR103_203
			if(ret)
			{
				viewer = this.GetRecordsPeriodHdr103_203(data, directory);
				if(viewer)
				{
					data.DataModel = EcDataModel.HDR103_203;
					ret = false;
				}
			}

			// HDR852
			if(ret)
			{
				viewer = this.GetRecordsPeriodHdr852(data, directory);
				if(viewer)
				{
					data.DataModel = EcDataModel.HDR852;
					ret = false;
				}
			}

			// Hdr951
			if(ret)
			{
				viewer = this.GetRecordsPeriodHdr951(data, directory);
				if(viewer)
				{
					data.DataModel = EcDataModel.HDR951;
					ret = false;
				}
			}

			// Hdr352
			if(ret)
			{
				viewer = this.GetRecordsPeriodHdr352(data, directory);
				if(viewer)
				{
					data.DataModel = EcDataModel.HDR352;
					ret = false;
				}
			}
			// Because the chain stops at the first success, the last result is true exactly when
			// some detector succeeded.
			return viewer;
		}

		public bool GetRecordsPeriodHdr352(CpMainData data, string directory = null)
		{
			bool ret = true;
			// MaxValue and MinValue act as markers meaning "nothing found"; they stay in place if
			// no folder yields a date.
			var start = DateTime.MaxValue;
			var end = DateTime.MinValue;

			// 1階層
			var dirArray = CgDirectoryUtil.GetSubDirectories(directory);

			if(dirArray.Length == 0)
			{
				ret = false;
			}

			if(ret)
			{
				foreach(var dir in dirArray)
				{
					// 録画区間の確認
					string dirname = CgDirectoryUtil.GetDirectoryName(dir);
					// Only folder names made of eight year, month and day digits, an underscore
					// and three digits are counted.
					Match mc = Regex.Match(dirname, @"^(?<year>[0-9]{4})(?<month>[0-9]{2})(?<day>[0-9]{2})_(?<route>[0-9]{3})$", RegexOptions.IgnoreCase);
					if(!mc.Success)
					{
						continue;
					}
					int year = Convert.ToInt32(mc.Groups["year"].ToString());
					int month = Convert.ToInt32(mc.Groups["month"].ToString());
					int day = Convert.ToInt32(mc.Groups["day"].ToString());
					int route = Convert.ToInt32(mc.Groups["route"].ToString());

					// データ件数が0件は対象外
					string[] fileArray = CgDirectoryUtil.GetEntries(dir);
					// A dated folder counts only if it holds at least one file named
					// index_hhmmss_type.MOV.
					var exists = false;
					foreach(string file in fileArray)
					{
						string filepath = CgFileUtil.GetFileName(file);
						Match mc2 = Regex.Match(filepath, @"^(?<index>[0-9]{3})_(?<hour>[0-9]{2})(?<minute>[0-9]{2})(?<second>[0-9]{2})_(?<type>\w{1}).MOV$", RegexOptions.IgnoreCase);
						if(mc2.Success)
						{
							exists = true;
							break;
						}
					}
					if(!exists)
					{
						continue;
					}

					// 最小、最大の値を求める
					try
					{
						// 年月日
						DateTime tmp = new DateTime(year, month, day);

						if(CcDateTimeUtil.IsOld(tmp, start))
						{
							start = tmp;
						}

						if(CcDateTimeUtil.IsOld(end, tmp))
						{
							end = tmp;
						}
					}
					catch
					{
					}
				}
			}

			// 期間チェック
			if(object.Equals(start, DateTime.MaxValue))
			{
				// On failure, data is not touched, so values from earlier runs stay in place.
				ret = false;
			}
			else if(object.Equals(end, DateTime.MinValue))
			{
				ret = false;
			}

			// 値の設定
			if(ret)
			{
				data.Start = start;
				data.End = end;
			}

			return ret;
		}


		public bool GetRecordsPeriodViewer(CpMainData data, string directory = null)
		{
			bool ret = true;

			DateTime start = DateTime.MaxValue;
			DateTime end = DateTime.MinValue;
			var dataModel = EcDataModel.UNDEFINE;
			if(ret)
			{
				// string.EndsWith here is case-sensitive, so a lowercase "m.mov" file is left out
				// even though the later patterns ignore case.
				var dirs = CgDirectoryUtil
						.GetFiles(directory, "*.*")
						.Where(s => s.EndsWith("M.MOV") ||
									s.EndsWith("F.AVI") ||
									s.EndsWith("M.AVI") ||
									s.EndsWith("F.MP4"));

				foreach(string dir in dirs)
				{
					var filename = CgFileUtil.GetFileName(dir);

					// The model comes from the first file that GetModelFromFilepath recognizes and
					// is then fixed; files of other formats fail the chosen pattern and are
					// skipped.
					if(dataModel == EcDataModel.UNDEFINE)
					{
						dataModel = this.GetModelFromFilepath(filename);
					}

					//正規表現マッチング
					Match mc;

					switch(dataModel)
					{
						case EcDataModel.HDR852:
						case EcDataModel.HDR103_203:
						case EcDataModel.HDR204:
							mc = Regex.Match(filename, @"^(?<type>\w{4})-(?<year>[0-9]{2})(?<month>[0-9]{2})(?<day>[0-9]{2})-(?<hour>[0-9]{2})(?<minute>[0-9]{2})(?<second>[0-9]{2})-(?<no>[0-9]{6})M.MOV$", RegexOptions.IgnoreCase);
							break;

						case EcDataModel.HDR951:
							mc = Regex.Match(filename, @"^(?<type>\w{3})-(?<year>[0-9]{2})(?<month>[0-9]{2})(?<day>[0-9]{2})-(?<hour>[0-9]{2})(?<minute>[0-9]{2})(?<second>[0-9]{2})-(?<no>[0-9]{6})M.MOV$", RegexOptions.IgnoreCase);
							break;

						case EcDataModel.HDR963:
							mc = Regex.Match(filename, @"^(?<type>\w{4})-(?<year>[0-9]{2})(?<month>[0-9]{2})(?<day>[0-9]{2})-(?<hour>[0-9]{2})(?<minute>[0-9]{2})(?<second>[0-9]{2})-(?<no>[0-9]{6})F.AVI$", RegexOptions.IgnoreCase);
							break;

						case EcDataModel.HDR953:
							mc = Regex.Match(filename, @"^(?<type>\w{4})-(?<year>[0-9]{2})(?<month>[0-9]{2})(?<day>[0-9]{2})-(?<hour>[0-9]{2})(?<minute>[0-9]{2})(?<second>[0-9]{2})-(?<no>[0-9]{6})M.AVI$", RegexOptions.IgnoreCase);
							break;

						case EcDataModel.HDR301_701:
							mc = Regex.Match(filename, @"^(?<type>\w{4})-(?<year>[0-9]{2})(?<month>[0-9]{2})(?<day>[0-9]{2})-(?<hour>[0-9]{2})(?<minute>[0-9]{2})(?<second>[0-9]{2})-(?<no>[0-9]{6})F.MP4$", RegexOptions.IgnoreCase);
							break;

						// An unknown model marks failure but keeps looping. dataModel stays
						// UNDEFINE, so the next file is tried again by GetModelFromFilepath.
						// A later file with a known model clears the failure again.
						default:
							ret = false;
							continue;
					}
					ret = true;

					if(!mc.Success)
					{
						continue;
					}

					// 値を取得 
					var type = mc.Groups["type"].ToString().ToCharArray(); // 車両タイプ
					int year = Convert.ToInt32(mc.Groups["year"].ToString()); // 年
					int month = Convert.ToInt32(mc.Groups["month"].ToString()); // 月
					int day = Convert.ToInt32(mc.Groups["day"].ToString()); // 日

					// 最小、最大の値を求める
					try
					{
						DateTime tmp = DateTime.Now;
						CultureInfo culture = new CultureInfo("ja-JP");
						culture.Calendar.TwoDigitYearMax = 2099;
						// The year has only two digits, and TwoDigitYearMax 2099 places it in
						// 2000–2099, so "24" becomes 2024; a bad month or day throws and the file
						// is skipped.
						tmp = DateTime.Parse(string.Format("{0}/{1}/{2}", year, month, day), culture);

						// 比較
						if(CcDateTimeUtil.IsOld(tmp, start))
						{
							start = tmp; // 最小
						}
						if(CcDateTimeUtil.IsOld(end, tmp))
						{
							end = tmp; // 最大
						}
					}
					catch
					{
					}
				}
			}

			// 期間チェック
			if(object.Equals(start, DateTime.MaxValue))
			{
				ret = false;
			}
			else if(object.Equals(end, DateTime.MinValue))
			{
				ret = false;
			}
			// A date range alone is not enough; the folder also needs a recognized model.
			if(dataModel == EcDataModel.UNDEFINE)
			{
				ret = false;
			}

			// 値の設定
			if(ret)
			{
				data.Start = start;
				data.End = end;
				data.DataModel = dataModel;
				// Only the viewer detectors set VIEWER_SAVED; the folder-tree detectors leave
				// FolderType as it was.
				data.FolderType = EcFolderType.VIEWER_SAVED;
			}

			return ret;
		}

		public bool GetRecordsPeriodHdr301_701(CpMainData data, string directory = null)
		{
			bool ret = true;
			var start = DateTime.MaxValue;
			var end = DateTime.MinValue;

			// 第一階層
			var dirArray = CgDirectoryUtil.GetSubDirectories(directory, "Normal");
			if(dirArray.Length == 0)
			{
				ret = false;
			}

			// 第二階層
			var secondLv = new string[] { };
			foreach(var dir in dirArray)
			{
				var dirname = CgDirectoryUtil.GetDirectoryName(dir);
				if(dirname == "Normal")
				{
					secondLv = CgDirectoryUtil.GetSubDirectories(dir, "Front");
				}
			}

			// 録画区間の確認
			if(secondLv.Length == 0)
			{
				// Without a Front folder under Normal, the method fails and scans nothing.
				ret = false;
			}

			if(ret)
			{
				foreach(var dir in secondLv)
				{
					var dirtype = CgDirectoryUtil.GetDirectoryName(dir);
					switch(dirtype)
					{
						case "Front":
							var filesArray = CgDirectoryUtil.GetFiles(dir, "*F.MP4");
							foreach(var file in filesArray)
							{
								string filepath = CgFileUtil.GetFileName(file);
								Match mc = Regex.Match(filepath, @"^(?<type>\w{4})-(?<year>[0-9]{2})(?<month>[0-9]{2})(?<day>[0-9]{2})-(?<hour>[0-9]{2})(?<minute>[0-9]{2})(?<second>[0-9]{2})-(?<no>[0-9]{6})F.MP4$", RegexOptions.IgnoreCase);
								if(!mc.Success)
								{
									continue;
								}

								// 値を取得  
								var type = mc.Groups["type"].ToString().ToCharArray(); // 車両タイプ
								int year = Convert.ToInt32(mc.Groups["year"].ToString()); // 年
								int month = Convert.ToInt32(mc.Groups["month"].ToString()); // 月
								int day = Convert.ToInt32(mc.Groups["day"].ToString()); // 日

								// 最小、最大の値を求める
								try
								{
									DateTime tmp = DateTime.Now;
									CultureInfo culture = new CultureInfo("ja-JP");
									culture.Calendar.TwoDigitYearMax = 2099;
									tmp = DateTime.Parse(string.Format("{0}/{1}/{2}", year, month, day), culture);

									// 比較
									if(CcDateTimeUtil.IsOld(tmp, start))
									{
										start = tmp; // 最小
									}
									if(CcDateTimeUtil.IsOld(end, tmp))
									{
										end = tmp; // 最大
									}
								}
								catch
								{
								}

							}
							break;
					}
				}
			}

			// 期間チェック 
			if(object.Equals(start, DateTime.MaxValue))
			{
				ret = false;
			}
			else if(object.Equals(end, DateTime.MinValue))
			{
				ret = false;
			}

			// 値の設定 
			if(ret)
			{
				// Only the dates are written; GetRecordsPeriod assigns DataModel after this
				// returns true.
				data.Start = start;
				data.End = end;
			}

			return ret;
		}

		public bool GetRecordsPeriodHdr361_362Viewer(CpMainData data, string directory = null)
		{

			bool ret = true;

			DateTime start = DateTime.MaxValue;
			DateTime end = DateTime.MinValue;
			var dataModel = EcDataModel.UNDEFINE;
			if(ret)
			{
				var dirs = CgDirectoryUtil
						.GetFiles(directory, "*.*")
						.Where(s => s.EndsWith(".mp4"));

				foreach(string dir in dirs)
				{
					// dataModelStep is reset for every file, so each file is classified on its
					// own: a JM…_M.mp4 name means HDR361 and a JB…_F.mp4 name means HDR362.
					var dataModelStep = EcDataModel.UNDEFINE;

					var filename = CgFileUtil.GetFileName(dir);
					// モデル特定
					if(dataModelStep == EcDataModel.UNDEFINE || dataModel == EcDataModel.HDR361)
					{
						//正規表現マッチング
						Match mh;
						mh = Regex.Match(filename, @"^JM(?<count>[0-9]{2})_(?<index>[0-9]{3})_(?<hour>[0-9]{2})(?<minute>[0-9]{2})(?<second>[0-9]{2})(?<type>\w{1})_M.mp4", RegexOptions.IgnoreCase);

						if(mh.Success)
						{
							dataModelStep = EcDataModel.HDR361;
						}
					}

					if(dataModelStep == EcDataModel.UNDEFINE || dataModel == EcDataModel.HDR362)
					{
						//正規表現マッチング
						Match mh;
						mh = Regex.Match(filename, @"^JB(?<count>[0-9]{2})_(?<index>[0-9]{3})_(?<hour>[0-9]{2})(?<minute>[0-9]{2})(?<second>[0-9]{2})(?<type>\w{3})_F.mp4", RegexOptions.IgnoreCase);

						if(mh.Success)
						{
							dataModelStep = EcDataModel.HDR362;
						}
					}

					// The first file's classification fixes the model; later files classified
					// differently are skipped, so HDR361 and HDR362 files are never combined.
					if(dataModel == EcDataModel.UNDEFINE)
					{
						dataModel = dataModelStep;
					}
					else
					{
						if(dataModel != dataModelStep)
						{
							continue;
						}
					}

					IcRecordEntity entity = null;
					switch(dataModel)
					{
						case EcDataModel.HDR361:

							// Unlike the other detectors, this one takes full start and end times
							// from the entity rather than dates parsed from the file name.
							entity = this.GetReportDateHdr361(dir);

							break;
						case EcDataModel.HDR362:

							entity = this.GetReportDateHdr362(dir);

							break;
						// A file matching neither pattern leaves dataModel at UNDEFINE. That sets
						// ret false, but later files can still define the model and set it true again.
						default:
							ret = false;
							continue;
					}
					ret = true;

					// 最小、最大の値を求める
					if(!CgInstanceUtil.IsNull(entity))
					{
						// 比較
						if(CcDateTimeUtil.IsOld(entity.StartTime, start))
						{
							start = entity.StartTime; // 最小
						}
						if(CcDateTimeUtil.IsOld(end, entity.EndTime))
						{
							end = entity.EndTime; // 最大
						}

						// Each entity is disposed as soon as its times have been read.
						entity.Dispose();
					}
				}
			}

			// 期間チェック
			if(object.Equals(start, DateTime.MaxValue))
			{
				ret = false;
			}
			else if(object.Equals(end, DateTime.MinValue))
			{
				ret = false;
			}

			// 値の設定
			if(ret)
			{
				data.Start = start;
				data.End = end;
				data.DataModel = dataModel;
				data.FolderType = EcFolderType.VIEWER_SAVED;
			}

			return ret;
		}


		public bool GetRecordsPeriodHdr951(CpMainData data, string directory = null)
		{

			bool ret = true;
			var start = DateTime.MaxValue;
			var end = DateTime.MinValue;

			// 第一階層
			var dirArray = CgDirectoryUtil.GetSubDirectories(directory, "Normal");
			if(dirArray.Length == 0)
			{
				ret = false;
			}

			// 第二階層
			var secondLv = new string[] { };
			foreach(var dir in dirArray)
			{
				var dirname = CgDirectoryUtil.GetDirectoryName(dir);
				if(dirname == "Normal")
				{
					secondLv = CgDirectoryUtil.GetSubDirectories(dir, "Main");
				}
			}

			// 録画区間の確認
			if(secondLv.Length == 0)
			{
				ret = false;
			}

			if(ret)
			{
				foreach(var dir in secondLv)
				{
					var dirtype = CgDirectoryUtil.GetDirectoryName(dir);
					switch(dirtype)
					{
						case "Main":
							var filesArray = CgDirectoryUtil.GetFiles(dir, "*M.MOV");
							foreach(var file in filesArray)
							{
								string filepath = CgFileUtil.GetFileName(file);
								Match mc = Regex.Match(filepath, @"^(?<type>\w{3})-(?<year>[0-9]{2})(?<month>[0-9]{2})(?<day>[0-9]{2})-(?<hour>[0-9]{2})(?<minute>[0-9]{2})(?<second>[0-9]{2})-(?<no>[0-9]{6})M.MOV$", RegexOptions.IgnoreCase);
								if(!mc.Success)
								{
									continue;
								}

								// 値を取得  
								var type = mc.Groups["type"].ToString().ToCharArray(); // 車両タイプ
								int year = Convert.ToInt32(mc.Groups["year"].ToString()); // 年
								int month = Convert.ToInt32(mc.Groups["month"].ToString()); // 月
								int day = Convert.ToInt32(mc.Groups["day"].ToString()); // 日

								// 最小、最大の値を求める
								try
								{
									DateTime tmp = DateTime.Now;
									CultureInfo culture = new CultureInfo("ja-JP");
									culture.Calendar.TwoDigitYearMax = 2099;
									// A date that does not exist makes Parse throw; the catch
									// skips that file, and the range is built from the files that
									// remain.
									tmp = DateTime.Parse(string.Format("{0}/{1}/{2}", year, month, day), culture);

									// 比較
									if(CcDateTimeUtil.IsOld(tmp, start))
									{
										start = tmp; // 最小
									}
									if(CcDateTimeUtil.IsOld(end, tmp))
									{
										end = tmp; // 最大
									}
								}
								catch
								{
								}

							}
							break;
					}
				}
			}

			// 期間チェック 
			if(object.Equals(start, DateTime.MaxValue))
			{
				ret = false;
			}
			else if(object.Equals(end, DateTime.MinValue))
			{
				ret = false;
			}

			// 値の設定 
			if(ret)
			{
				// As with the Front layout, only the dates are written here; the model is set by
				// the caller.
				data.Start = start;
				data.End = end;
			}

			return ret;
		}
	}
}
