/*
 * Fills a daily operation report in Excel from the operation entity whose date matches
 * UIData.Date, then saves it as a new workbook at the given path. The report template is first
 * restored to a temporary path and opened through COM objects kept in a SortedList keyed by
 * EcExcelObj. Header values and the day's time-record colouring go onto the first sheet, which is
 * copied once per extra page before any values are written. Detail rows are then spread across the
 * sheets, 20 per page, with each route's end time and gap written one row after the route itself.
 * The finally block releases every COM object that was acquired, quitting Excel and closing the
 * book.
 */
using System;
using System.Windows.Forms;
using System.Linq;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using Milavel.General.ComFramework.Files;
using Milavel.General.ComFramework.Utils;
using Milavel.General.WinFramework.Utils;
using Milavel.Solution.Common.Framework.Definitions;
using Milavel.Solution.Common.Framework.Utils;
using Milavel.Solution.Common.Presentation.Bases;
using Milavel.Solution.Project.Common.Entity.Datas;

namespace Milavel.Solution.Project.OperationReport.Main.UIs.Mains
{
    public partial class CpListForm : CcUIForm
    {
        #region Methods
        /// <summary>
		/// 日報の出力.
		/// </summary>
		/// <param name="path">保存先のパス</param>
		/// <returns>処理結果</returns>
		private bool ExportDaily(string path)
		{
			//戻り値のための変数.
			bool res = true;

			//シートのページ数.
			int pageNum = 1;

			//テンプレートからテンポラリフォルダにコピー.
			string tempPath = CcConstUtil.EXCEL_DAILY_TEMP_PATH;
			// The template is copied to tempPath before it is opened, so each export starts from
			// the template content; the result is written to path by SaveAs, not to tempPath.
			RestoreReportTemplate(tempPath);

			//運行情報データを取得.
			IcOperationEntity entity = UIData.OperationList
				.Where(i => object.Equals(i.Date, UIData.Date)).FirstOrDefault();

			// Objects are added one at a time as they are obtained, so if an exception is thrown
			// part way through, the finally block releases only those that exist.
			var excelObjects = new SortedList<EcExcelObj, dynamic>();

			//運行詳細の行数.
			int ccOpeDetailCount = entity.OpeDetailList.Count;

			//シートのページ数.
			//運行詳細が20未満：1シート.
			//運行詳細が40未満：2シート.
			pageNum = (ccOpeDetailCount + _DGV_OPE_ROUTE_COL_IDX_OPE_08) / 20;

			//運行詳細が20の倍数の場合、ページ数にプラス１する.
			if (ccOpeDetailCount % 20 == 0)
			{
				// The row loop below writes a trailing row for the end of the previous route,
				// which needs one more row than there are details. For example, with 20 details,
				// page 0 holds details 0 to 19, so the end of detail 19 lands on row 0 of an extra
				// page.
				pageNum++;
			}

			//Excelを出力.
			try
			{
				// Excelの追加.
				excelObjects[EcExcelObj.App] = CcExcelUtil.GetExcelApp();

				//アラートを表示しない設定.
				CcExcelUtil.DisplayAlerts(excelObjects[EcExcelObj.App], false);

				//excelBook取得.
				excelObjects[EcExcelObj.Books] = CcExcelUtil.GetBooks(excelObjects[EcExcelObj.App]);
				// GetBook opens the restored template at tempPath; the sheet taken from it is the
				// one that gets the header values and is copied for later pages.
				excelObjects[EcExcelObj.Book] = CcExcelUtil.GetBook(excelObjects[EcExcelObj.Books], tempPath);
				excelObjects[EcExcelObj.Sheets] = CcExcelUtil.GetSheets(excelObjects[EcExcelObj.Book]);
				excelObjects[EcExcelObj.Sheet] = CcExcelUtil.GetSheet(excelObjects[EcExcelObj.Sheets]);

                //ページ数が2の場合.
                if (pageNum > 1)
				{
					//ページ数分、シートをコピーして以下のシート内に挿入.
					for (int i = 1; i < pageNum; i++)
					{
						// Each copy is inserted directly after the original sheet, so the copies
						// carry only template content; header values written further down reach
						// the first sheet only.
						excelObjects[EcExcelObj.Sheet].Copy(after: excelObjects[EcExcelObj.Sheet]);
					}
					//シートの名前を設定.
					CcExcelUtil.SetSheetName(excelObjects[EcExcelObj.Sheet], UILogic.GetDailySheetName(UIData, 1));
				}
				else
				{
					//2ページ目未満の場合、シート名の取得.
					CcExcelUtil.SetSheetName(excelObjects[EcExcelObj.Sheet], UILogic.GetDailySheetName(UIData, 0));
				}

				//作成日の設定.
				string strCreateDate = "作成日：" + CgDateTimeUtil.ToString(DateTime.Now, EgDateTimeFormat.YYYY2MM2DD);
				// Arguments are row, then column, as the detail loop below shows with targetLine
				// and iColIndex. Some header positions use the _DGV_ constants as plain row or
				// column numbers.
				CcExcelUtil.SetCellValue(excelObjects[EcExcelObj.Sheet],
					1,
					53,
					strCreateDate);

				//日付.
				string date = CgDateTimeUtil.ToString(entity.Date, EgDateTimeFormat.YYYY1MM1DD_24HH6MM6SS);
				CcExcelUtil.SetCellValue(excelObjects[EcExcelObj.Sheet],
					6,
					7,
					date);

				//乗車カードNo.
				string driverNo = UIData.Driver.Number;
				CcExcelUtil.SetCellValue(excelObjects[EcExcelObj.Sheet],
					6,
					_DGV_OPE_ROUTE_COL_IDX_OPE_08,
					driverNo);

				//社名.
				string company = UIData.Driver.Company;
				CcExcelUtil.SetCellValue(excelObjects[EcExcelObj.Sheet],
					8,
					7,
					company);

				//配属事業所.
				string office = UIData.Driver.Office;
				CcExcelUtil.SetCellValue(excelObjects[EcExcelObj.Sheet],
					9,
					7,
					office);

				//運転者.
				string driver = UIData.Driver.Driver;
				CcExcelUtil.SetCellValue(excelObjects[EcExcelObj.Sheet],
					_DGV_OPE_ROUTE_COL_IDX_DRIVETIME,
					7,
					driver);

				string startTime = CgDateTimeUtil.ToString(entity.StartTime, EgDateTimeFormat.HH6MM);
				CcExcelUtil.SetCellValue(excelObjects[EcExcelObj.Sheet],
					_DGV_OPE_ROUTE_COL_IDX_OPE_01,
					7,
					startTime);

				string endTime = CgDateTimeUtil.ToString(entity.EndTime, EgDateTimeFormat.HH6MM);
				CcExcelUtil.SetCellValue(excelObjects[EcExcelObj.Sheet],
					_DGV_OPE_ROUTE_COL_IDX_OPE_02,
					7,
					endTime);

				string bussnessTime = CgDateTimeUtil.ToString(entity.BussinessTime, EgTimeSpanFormat.HH6MM);
				CcExcelUtil.SetCellValue(excelObjects[EcExcelObj.Sheet],
					8,
					_DGV_OPE_ROUTE_COL_IDX_OPE_08,
					bussnessTime);

				string driveTime = CgDateTimeUtil.ToString(entity.DriveTime, EgTimeSpanFormat.HH6MM);
				CcExcelUtil.SetCellValue(excelObjects[EcExcelObj.Sheet],
					9,
					_DGV_OPE_ROUTE_COL_IDX_OPE_08,
					driveTime);

				double dbMileage = entity.Mileage;
				// "F" is fixed-point with the culture's default number of decimal digits, so 12.5
				// becomes "12.50" where that default is two.
				string mileage = dbMileage.ToString("F");
				CcExcelUtil.SetCellValue(excelObjects[EcExcelObj.Sheet],
					_DGV_OPE_ROUTE_COL_IDX_DRIVETIME,
					_DGV_OPE_ROUTE_COL_IDX_OPE_08,
					mileage);

				//業務時間の設定.
				string workingTime = CgDateTimeUtil.ToString(entity.WorkingTime, EgTimeSpanFormat.HH6MM);
				CcExcelUtil.SetCellValue(excelObjects[EcExcelObj.Sheet],
					_DGV_OPE_ROUTE_COL_IDX_OPETIME,
					_DGV_OPE_ROUTE_COL_IDX_OPE_08,
					workingTime);

				//車庫待機時間の設定.
				string idlingTime = CgDateTimeUtil.ToString(entity.IdlingTime, EgTimeSpanFormat.HH6MM);
				CcExcelUtil.SetCellValue(excelObjects[EcExcelObj.Sheet],
					9,
					_DGV_OPE_ROUTE_COL_IDX_OPE_20,
					idlingTime);

				//長距離時間の設定.
				string longDriveTime = CgDateTimeUtil.ToString(entity.LongDriveTime, EgTimeSpanFormat.HH6MM);
				CcExcelUtil.SetCellValue(excelObjects[EcExcelObj.Sheet],
					_DGV_OPE_ROUTE_COL_IDX_DRIVETIME,
					_DGV_OPE_ROUTE_COL_IDX_OPE_20,
					longDriveTime);

				//平均速度の設定.
				double dbSpeed = entity.AverageSpeed;
				string averageSpeed = dbSpeed.ToString("F");
				CcExcelUtil.SetCellValue(excelObjects[EcExcelObj.Sheet],
					_DGV_OPE_ROUTE_COL_IDX_OPETIME,
					_DGV_OPE_ROUTE_COL_IDX_OPE_20,
					averageSpeed);

				//最高速度の設定.
				int iMaxSpeed = entity.MaxSpeed;
				string maxSpped = iMaxSpeed.ToString();
				CcExcelUtil.SetCellValue(excelObjects[EcExcelObj.Sheet],
					_DGV_OPE_ROUTE_COL_IDX_OPE_01,
					_DGV_OPE_ROUTE_COL_IDX_OPE_20,
					maxSpped);

				//AT加速回数の設定.
				iMaxSpeed = entity.AccelCount;
				string accelCount = iMaxSpeed.ToString();
				CcExcelUtil.SetCellValue(excelObjects[EcExcelObj.Sheet],
					8,
					43,
					accelCount);

				//AT減速回数の設定.
				iMaxSpeed = entity.HandleCount;
				string handleCount = iMaxSpeed.ToString();
				CcExcelUtil.SetCellValue(excelObjects[EcExcelObj.Sheet],
					9,
					43,
					handleCount);

				//制動回数の設定.
				iMaxSpeed = entity.BrakeCount;
				string breakCount = iMaxSpeed.ToString();
				CcExcelUtil.SetCellValue(excelObjects[EcExcelObj.Sheet],
					_DGV_OPE_ROUTE_COL_IDX_DRIVETIME,
					43,
					breakCount);

				//エンジンスタート回数.
				iMaxSpeed = entity.ManualEventCount;
				string engStartCount = iMaxSpeed.ToString();
				CcExcelUtil.SetCellValue(excelObjects[EcExcelObj.Sheet],
					_DGV_OPE_ROUTE_COL_IDX_OPETIME,
					43,
					engStartCount);

				//衝撃発生回数.
				iMaxSpeed = entity.ShockEventCount;
				string shockCount = iMaxSpeed.ToString();
				CcExcelUtil.SetCellValue(excelObjects[EcExcelObj.Sheet],
					_DGV_OPE_ROUTE_COL_IDX_OPE_01,
					43,
					shockCount);

				//速度超過回数の設定.
				iMaxSpeed = entity.SpeedOverCount;
				string spdOverCount = iMaxSpeed.ToString();
				CcExcelUtil.SetCellValue(excelObjects[EcExcelObj.Sheet],
					_DGV_OPE_ROUTE_COL_IDX_OPE_02,
					43,
					spdOverCount);

				//開始時間の記録.
				int iRecoedColumn = GetTimeRecordColumn(entity.StartTime);
				// GetTimeRecordColumn maps a time of day to a column on the time-record rows. The
				// start and end marks are coloured on separate rows.
				CcExcelUtil.SetCellColor(excelObjects[EcExcelObj.Sheet], _DGV_OPE_ROUTE_COL_IDX_OPE_17, iRecoedColumn, _DAILY_TIMERECORD_COLOR);

				//終了時間の記録.
				iRecoedColumn = GetTimeRecordColumn(entity.EndTime);
				CcExcelUtil.SetCellColor(excelObjects[EcExcelObj.Sheet], _DGV_OPE_ROUTE_COL_IDX_OPE_18, iRecoedColumn, _DAILY_TIMERECORD_COLOR);

				//モーダル色をつける.
				DateTime dtModalBefore = DateTime.MinValue;
				// For each detail after the first, the gap from the previous end to this start is
				// coloured on one row. The detail's own span goes on row 30, and also on row 35
				// when it is the long-drive route.
				foreach (IcOpeDetailEntity detail in entity.OpeDetailList)
				{
					// DateTime.MinValue acts as the marker for "no previous detail", so no gap is
					// coloured before the first detail.
					if (object.Equals(dtModalBefore, DateTime.MinValue) == false)
					{
						int lastrecordColumn = GetTimeRecordColumn(dtModalBefore);
						int nowRecordColumn = GetTimeRecordColumn(detail.StartTime);
						CcExcelUtil.SetRangeColor(excelObjects[EcExcelObj.Sheet],
							_DGV_OPE_ROUTE_COL_IDX_OPE_20,
							lastrecordColumn,
							_DGV_OPE_ROUTE_COL_IDX_OPE_20,
							nowRecordColumn,
							_DAILY_TIMERECORD_COLOR);
					}

					int startRecordColumn = GetTimeRecordColumn(detail.StartTime);
					int endRecordColumn = GetTimeRecordColumn(detail.EndTime);
					CcExcelUtil.SetRangeColor(excelObjects[EcExcelObj.Sheet], 30, startRecordColumn, 30, endRecordColumn, _DAILY_TIMERECORD_COLOR);

					//長距離開始であれば、その行の色をつける.
					if (entity.LongDriveRouteNo == detail.RouteNo)
					{
						int startLongDriveRecordColumn = GetTimeRecordColumn(detail.StartTime);
						int endLongDriveRecordColumn = GetTimeRecordColumn(detail.EndTime);
						CcExcelUtil.SetRangeColor(excelObjects[EcExcelObj.Sheet], 35, startLongDriveRecordColumn, 35, endLongDriveRecordColumn, _DAILY_TIMERECORD_COLOR);
					}

					dtModalBefore = detail.EndTime;
				}

				//ルートNoの開始のみ、終了のみを取得.
				int iStartNo = entity.OpeDetailList.Select(i => i.RouteNo).Min();
				int iEndNo = entity.OpeDetailList.Select(i => i.RouteNo).Max();

				//前ルート処理用.
				IcOpeDetailEntity forwardEntity = null;

				//ページ分ループ
				for (int i = 0; i < pageNum; i++)
				{
					//シートをコピーした場合、シートを保持.
					if (i > 0)
					{
						// The previous sheet's wrapper is released before the variable is
						// overwritten, because that reference would otherwise no longer be
						// reachable for the finally block.
						Marshal.FinalReleaseComObject(excelObjects[EcExcelObj.Sheet]);
						excelObjects[EcExcelObj.Sheet] = CcExcelUtil.GetSheet(excelObjects[EcExcelObj.Sheets], i + 1);
						//シート名の設定をする.
						string sheetName = UILogic.GetDailySheetName(UIData, i + 1);
						CcExcelUtil.SetSheetName(excelObjects[EcExcelObj.Sheet], sheetName);
					}

					//ページ分行をとばす.
					int iLastRow = i * 20;

					//1ページあたりの終了.
					int iPage_End = ccOpeDetailCount - iLastRow + 1 > 20 ? 20 : ccOpeDetailCount - iLastRow + 1;

					//ページ内のデータの取得.
					IcOpeDetailEntity currnetDetail = null;
					//1ページ内のデータ取得ループ.
					for (int j = 0; j < iPage_End; j++)
					{
						if (ccOpeDetailCount > iLastRow + j)
						{
							currnetDetail = entity.OpeDetailList[iLastRow + j];
						}
						else
						{
							// On the trailing row there is no detail, so only the previous route's
							// end values are written there.
							currnetDetail = null;
						}

						// The row wraps every _DGV_OPE_ROUTE_COL_IDX_DRIVETIME rows. The j < that
						// constant checks below pick the left column block (3, 9, 6) or the right
						// one (30, 36, 33) for the same row.
						int targetLine = 16 + j % _DGV_OPE_ROUTE_COL_IDX_DRIVETIME;
						if (CgInstanceUtil.IsNull(currnetDetail) == false)
						{
							//開始ルートであれば、開始をセット.
							if (currnetDetail.RouteNo == iStartNo)
							{
								string strStart = "開始";
								int line = j < _DGV_OPE_ROUTE_COL_IDX_DRIVETIME ? 3 : 30;
								CcExcelUtil.SetCellValue(excelObjects[EcExcelObj.Sheet], targetLine, line, strStart);
							}

							//開始時間.
							string strStartTime = CgDateTimeUtil.ToString(currnetDetail.StartTime, EgDateTimeFormat.HH6MM);
							int iColIndex = j < _DGV_OPE_ROUTE_COL_IDX_DRIVETIME ? 9 : 36;
							CcExcelUtil.SetCellValue(excelObjects[EcExcelObj.Sheet], targetLine, iColIndex, strStartTime);

							double dbMlg = currnetDetail.Mileage;
							string strMlg = dbMlg.ToString("F");
							iColIndex = j < _DGV_OPE_ROUTE_COL_IDX_DRIVETIME ? _DGV_OPE_ROUTE_COL_IDX_OPE_13 : 51;
							CcExcelUtil.SetCellValue(excelObjects[EcExcelObj.Sheet], targetLine, iColIndex, strMlg);
						}

						//終了する番号をセット.
						if (CgInstanceUtil.IsNull(forwardEntity) == false)
						{
							if (forwardEntity.RouteNo == iEndNo)
							{
								string strEnd = "終了";
								int line = j < _DGV_OPE_ROUTE_COL_IDX_DRIVETIME ? 3 : 30;
								CcExcelUtil.SetCellValue(excelObjects[EcExcelObj.Sheet], targetLine, line, strEnd);
							}

							string strEndTime = CgDateTimeUtil.ToString(forwardEntity.EndTime, EgDateTimeFormat.HH6MM);
							int iColIndex = j < _DGV_OPE_ROUTE_COL_IDX_DRIVETIME ? 6 : 33;
							CcExcelUtil.SetCellValue(excelObjects[EcExcelObj.Sheet], targetLine, iColIndex, strEndTime);

							if (CgInstanceUtil.IsNull(currnetDetail) == false)
							{
								// The gap is this route's start minus the previous route's end.
								// For example, 10:30 minus 10:00 is written as 00:30.
								TimeSpan timeSpan = currnetDetail.StartTime - forwardEntity.EndTime;
								string time = CgDateTimeUtil.ToString(timeSpan, EgTimeSpanFormat.HH6MM);
								iColIndex = j < _DGV_OPE_ROUTE_COL_IDX_DRIVETIME ? _DGV_OPE_ROUTE_COL_IDX_OPE_01 : 39;
								CcExcelUtil.SetCellValue(excelObjects[EcExcelObj.Sheet], targetLine, iColIndex, time);
							}
						}

						// Setting this to null on the trailing row stops any later row from
						// repeating that end time.
						forwardEntity = currnetDetail;
					}
				}

				//複数ページの場合、先頭シートを選択.
				if (pageNum > 1)
				{
					// The first sheet is fetched again by index and selected, so the saved
					// workbook opens on page 1.
					Marshal.FinalReleaseComObject(excelObjects[EcExcelObj.Sheet]);
					excelObjects[EcExcelObj.Sheet] = CcExcelUtil.GetSheet(excelObjects[EcExcelObj.Sheets], 1);
					excelObjects[EcExcelObj.Sheet].Select();
				}

				//新しい名前をつけて保存.
				try
				{
					// SaveAs failures only set the result and show no message, unlike the outer
					// catch.
					excelObjects[EcExcelObj.Book].SaveAs(path);
				}
				catch
				{
					// A SaveAs exception counts as failure, even when an older file exists at
					// path.
					res = false;
				}
			}
			catch (Exception e)
			{
				// Any other failure, including COM errors and the empty-list case above, is shown
				// to the user and makes the export return false.
				CgMsgBoxUtil.ShowError(CcConstUtil.APP_NAME, e.Message);
				res = false;
			}
			finally
			{
				//excel解放.
				//https://support.microsoft.com/ja-jp/kb/317109
				foreach (var item in excelObjects.Keys.Reverse())
				{
					// Keys are visited in reverse of EcExcelObj's sort order. Excel is quit and
					// the book closed before their wrappers are released; all other objects are
					// only released.
					switch (item)
					{
						case EcExcelObj.App:
							excelObjects[item].Quit();
							Marshal.FinalReleaseComObject(excelObjects[item]);
							break;
						case EcExcelObj.Book:
							// Close the book before its wrapper is released.
							excelObjects[item].Close();
							Marshal.FinalReleaseComObject(excelObjects[item]);
							break;
						default:
							Marshal.FinalReleaseComObject(excelObjects[item]);
							break;
					}
				}
			}

			// The result is true only when no exception occurred and SaveAs succeeded.
			return res;
		}
        #endregion
    }
}
