/*
 * Helpers for DataGridView that read cell values, locate visible rows, number the visible rows in
 * the row headers, set the current cell, and read checkbox-style cells as booleans. Indexes go
 * straight into the grid's Rows and Cells collections, so an out-of-range index raises the
 * collection's exception. The visible-row helpers filter by DataGridViewElementStates.Visible, so
 * hidden rows are skipped when counting and stepping.
 */
using System;
using System.Windows.Forms;
using Milavel.General.ComFramework.Utils;


namespace Milavel.General.WinFramework.Utils
{
    public static class CgDataGridViewUtil
    {

        #region 各種取得   ----------             

        /// <summary>
        /// True only when the grid has a current cell; CurrentCell is null when the grid has no
        /// rows or nothing is current.
        /// </summary>
        public static bool IsExistsCurrentCell(DataGridView grid)
        {
            return CgInstanceUtil.IsAlived(grid.CurrentCell);
        }

        public static object GetCellValue(DataGridView grid, int rowIndex, int colIndex)
        {
            return grid.Rows[rowIndex].Cells[colIndex].Value;
        }

        public static object GetCellValue(DataGridViewRow row, int colIndex)
        {
            return row.Cells[colIndex].Value;
        }

        /// <summary>
        /// 表示行数を返します。
        /// </summary>
        /// <param name="grid">DataGridViewオブジェクト</param>
        /// <returns>表示行数</returns>
        public static int GetVisibleRowCount(DataGridView grid)
        {
            DataGridViewElementStates visible = DataGridViewElementStates.Visible;
            return grid.Rows.GetRowCount(visible);
        }

        /// <summary>
        /// 最初に表示されている行のインデックスを返します。
        /// </summary>
        /// <param name="grid">DataGridViewオブジェクト</param>
        /// <returns>最初に表示されている行のインデックス</returns>
        public static int GetVisibleFirstRowIndex(DataGridView grid)
        {
            DataGridViewElementStates visible = DataGridViewElementStates.Visible;
            // Gives -1 when no row is visible, as GetFirstRow does.
            return grid.Rows.GetFirstRow(visible);
        }

        /// <summary>
        /// 前の行のインデックスを返します。
        /// </summary>
        /// <param name="grid">DataGridViewオブジェクト</param>
        /// <param name="rowIndex">インデックス</param>
        /// <returns>前の行のインデックス</returns>
        public static int GetVisiblePreviousRowIndex(DataGridView grid, int rowIndex)
        {
            DataGridViewElementStates visible = DataGridViewElementStates.Visible;
            // Returns the nearest visible row above rowIndex, or -1 when there is none.
            return grid.Rows.GetPreviousRow(rowIndex, visible);
        }

        /// <summary>
        /// 次の行のインデックスを返します。
        /// </summary>
        /// <param name="grid">DataGridViewオブジェクト</param>
        /// <param name="rowIndex">インデックス</param>
        /// <returns>次の行のインデックス</returns>
        public static int GetVisibleNextRowIndex(DataGridView grid, int rowIndex)
        {
            DataGridViewElementStates visible = DataGridViewElementStates.Visible;
            // Returns the nearest visible row below rowIndex, or -1 when there is none.
            return grid.Rows.GetNextRow(rowIndex, visible);
        }

        #endregion

        #region 行表示連番 -----------              

        public static void SetVisibleRowHeaderNo(DataGridView grid)
        {
            // Only visible rows get a number, so with rows 0 to 2 and row 1 hidden, row 0 shows 1
            // and row 2 shows 2, while row 1 keeps whatever header value it had.
            int cntRow = grid.Rows.Count;
            int rowNo = 0;
            for (int rowIndex = 0; rowIndex < cntRow; rowIndex++)
            {
                if (grid.Rows[rowIndex].Visible)
                {
                    rowNo += 1;
                    grid.Rows[rowIndex].HeaderCell.Value = CgConvertUtil.ToString(rowNo.ToString());
                }
            }
        }

        #endregion

        #region セル編集モード  -------------

        public static void SetCurrentCell(DataGridView grid, int rowIndex, int colIndex)
        {
            SetCurrentCell(grid, rowIndex, colIndex, true);
        }

        public static void SetCurrentCell(DataGridView grid, int rowIndex, int colIndex, Boolean isFocused)
        {
            // The cell is made current only when it is visible, because the grid refuses a hidden
            // cell as current; focus is still given even when the current cell did not change.
            DataGridViewCell cell = grid.Rows[rowIndex].Cells[colIndex];
            if (cell.Visible)
            {
                grid.CurrentCell = cell;
            }

            if (isFocused)
            {
                grid.Focus();
            }
        }

        public static void SetCurrentCell(DataGridViewRow row, int colIndex)
        {
            SetCurrentCell(row, colIndex, true);
        }

        public static void SetCurrentCell(DataGridViewRow row, int colIndex, Boolean isFocused)
        {
            // The row must belong to a grid, because its DataGridView is used both to set the
            // current cell and to take focus.
            DataGridView grid = row.DataGridView;
            DataGridViewCell cell = row.Cells[colIndex];            
            if (cell.Visible)
            {
                grid.CurrentCell = cell;
            }

            if (isFocused)
            {
                grid.Focus();
            }
        }

        #endregion

        #region 列 ----------             

        public static bool IsChecked(DataGridView grid, int rowIndex, int colIndex)
        {
            // The value is converted to text before parsing, so bool values and their string forms
            // are read the same way; false is passed as the fallback for values that don't
            // convert.
            object tmp = grid.Rows[rowIndex].Cells[colIndex].Value;
            String tmpTxt = CgConvertUtil.ToString(tmp);
            return CgConvertUtil.ToBool(tmpTxt, false);
        }

        public static bool IsChecked(DataGridViewRow row, int colIndex)
        {
            object tmp = row.Cells[colIndex].Value;
            String tmpTxt = CgConvertUtil.ToString(tmp);
            return CgConvertUtil.ToBool(tmpTxt, false);
        }

        #endregion

    }
}
