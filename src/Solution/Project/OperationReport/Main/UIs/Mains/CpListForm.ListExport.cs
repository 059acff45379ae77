/*
 * Exports the route grid to a new Excel workbook through COM automation, writes the embedded
 * report template to disk, and maps a time of day to a grid column. ExportReport builds the chain
 * application, books, book, sheets, sheet in a list keyed by the enum. It writes headers and then
 * cell values, borders the filled range and saves. Its finally block releases every object it
 * created in reverse key order. RestoreReportTemplate writes the template bytes to a path,
 * creating the directory first.
 */
using System;
using System.Collections.Generic;
using System.Drawing.Printing;
using System.Linq;
using System.Windows.Forms;
using System.IO;
using System.Runtime.InteropServices;

using Milavel.General.ComFramework.Utils;
using Milavel.General.ComFramework.Files;
using Milavel.General.WinFramework.Utils;
using Milavel.Solution.Common.Framework.Utils;
using Milavel.Solution.Common.Framework.Definitions;
using Milavel.Solution.Common.Presentation.Bases;

namespace Milavel.Solution.Project.OperationReport.Main.UIs.Mains {
    public partial class CpListForm : CcUIForm {
        #region 메소드
        private bool ExportReport(string path) {
            bool isOK = true;

            if (isOK) {
                // Each object is stored as soon as it is obtained, so if a later Get call throws,
                // the finally block releases only the objects that exist.
                SortedList<EcExcelObj, dynamic> objs = new SortedList<EcExcelObj, dynamic>();
                try {
                    objs[EcExcelObj.App] = CcExcelUtil.GetExcelApp();
                    // Suppresses Excel's dialogs so automation, including SaveAs, does not wait
                    // for user input.
                    objs[EcExcelObj.App].DisplayAlerts = false;

                    objs[EcExcelObj.Books] = CcExcelUtil.GetBooks(objs[EcExcelObj.App]);
                    objs[EcExcelObj.Book] = CcExcelUtil.GetBook(objs[EcExcelObj.Books]);
                    objs[EcExcelObj.Sheets] = CcExcelUtil.GetSheets(objs[EcExcelObj.Book]);
                    objs[EcExcelObj.Sheet] = CcExcelUtil.GetSheet(objs[EcExcelObj.Sheets]);


                    string sheet = UILogic.GetOperationSheetName(UIData);
                    CcExcelUtil.SetSheetName(objs[EcExcelObj.Sheet], sheet);

                    int row = 1;
                    int col = 1;
                    // 헤더 정보 추가
                    // (1, 1)번 Cell 부터 작성을 한다
                    foreach (DataGridViewColumn dgvCol in _dgvRoute.Columns) {
                        // Grid columns 1 and 2 are skipped here and in the row loop below; both
                        // conditions must stay the same or headers and values shift apart.
                        if (dgvCol.Index == 2 || dgvCol.Index == 1) {
                            continue;
                        }

                        CcExcelUtil.SetCellValue(objs[EcExcelObj.Sheet], row, col, dgvCol.HeaderText);
                        col++;
                    }

                    // cell 정보 추가
                    // (2, 1)번 Cell 부터 작성을 한다
                    row = 2;
                    foreach (DataGridViewRow dgvRow in _dgvRoute.Rows) {
                        col = 1;
                        foreach (DataGridViewCell dgvCell in dgvRow.Cells) {
                            if (dgvCell.ColumnIndex == 2 || dgvCell.ColumnIndex == 1) {
                                continue;
                            }

                            // A null cell leaves the Excel cell empty but still advances col,
                            // keeping the row aligned with the header.
                            if (!CgInstanceUtil.IsNull(dgvCell.Value)) {
                                string value = dgvCell.Value.ToString();
                                CcExcelUtil.SetCellValue(objs[EcExcelObj.Sheet], row, col, value);
                            }
                            col++;
                        }
                        row++;
                    }

                    // After the loops row and col are each one past the last written position.
                    // Three rows with five exported columns end at row 5 and col 6, bordering
                    // (1,1) to (4,5). With no rows, col keeps the header loop's value, so only the
                    // header line is bordered.
                    CcExcelUtil.SetCellBorder(objs[EcExcelObj.Sheet], 1, 1, row - 1, col - 1);

                    try {
                        // If SaveAs throws, the export fails, even when an older file exists at
                        // the path.
                        objs[EcExcelObj.Book].SaveAs(path);
                    } catch {
                        // A failed save returns false without a message, unlike the outer catch.
                        isOK = false;
                    }
                } catch (Exception exp) {
                    CgMsgBoxUtil.ShowError(CcConstUtil.APP_NAME, exp.Message);
                    isOK = false;
                } finally {
                    foreach (EcExcelObj key in objs.Keys.Reverse()) {
                        switch (key) {
                            case EcExcelObj.App:
                                // Quit closes the Excel process before its COM wrapper is
                                // released.
                                objs[key].Quit();
                                Marshal.FinalReleaseComObject(objs[key]);
                                break;
                            case EcExcelObj.Book:
                                // The workbook is closed before its wrapper is released.
                                objs[key].Close();
                                Marshal.FinalReleaseComObject(objs[key]);
                                break;
                            default:
                                Marshal.FinalReleaseComObject(objs[key]);
                                break;
                        }
                    }
                }
            }

            // True only when nothing threw and the save succeeded.
            return isOK;
        }

        /// <summary>
        /// Each hour from 6 o'clock takes two columns starting at column 6, the second for minutes
        /// 30 and later. For example, 06:40 gives (0 % constant) * 2 = 0, so column 6 + 1 = 7.
        /// Hours before 6 are shifted up by _DGV_OPE_ROUTE_COL_IDX_OPE_13 so they count after the
        /// evening hours.
        /// </summary>
        private int GetTimeRecordColumn(DateTime time) {
            int hour = time.Hour;
            int minute = time.Minute;
            if (hour < 6) {
                hour += _DGV_OPE_ROUTE_COL_IDX_OPE_13;
            }

            int column = 6;
            column += ((hour - 6) % _DGV_OPE_ROUTE_COL_IDX_OPE_13) * 2;
            if (minute >= 30) {
                column += 1;
            }

            return column;
        }

        /// <summary>
        /// 작업 일보 양식을 복원한다
        /// </summary>
        /// <param name="path">양식이 저장될 파일 경로</param>
        /// <returns>복원 성공 여부</returns>
        private bool RestoreReportTemplate(string path) {
            bool isOK = true;

            // 경로 내 Directory를 읽는다
            string dirPath = CgFileUtil.GetDirectory(path);

            // Directory가 없으면 생성한다
            if (!CgDirectoryUtil.IsExists(dirPath)) {
                CgDirectoryUtil.Create(dirPath);
            }

            // FileMode.Create replaces any existing file. Errors while creating the directory or
            // opening the stream propagate to the caller, because only the write is inside try.
            using (FileStream fileStream = new FileStream(path, FileMode.Create)) {
                using (BinaryWriter writer = new BinaryWriter(fileStream)) {
                    byte[] resFile = Properties.Resources.TemplateDairy;
                    try {
                        writer.Write(resFile);
                        writer.Close();
                        fileStream.Close();
                    } catch {
                        isOK = false;
                    }
                }
            }

            return isOK;
        }
        #endregion

        #region 이벤트 처리기
        /// <summary>
        /// Disposes the designer-created components only on an explicit dispose, then lets the base
        /// form dispose itself.
        /// </summary>
        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        #endregion
    }
}
