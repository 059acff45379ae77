/*
 * ListView helpers for creating items, changing sub-item text, reading and setting the selection,
 * and moving the selected item one place up or down. The move methods use GetSelectedItem to find
 * the first selected item and then replace it with a clone at the neighbouring index.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Milavel.General.ComFramework.Utils;


namespace Milavel.General.WinFramework.Utils
{
    public static class CgListViewUtil
    {
        #region 作成           ----------             

        /// <summary>
        /// ListViewItemのインスタンスを作成します。
        /// </summary>
        /// <param name="text">最初の項目の文字列</param>
        /// <returns>作成したListViewItemのインスタンス</returns>
        public static ListViewItem CreateItem(string text)
        {
            ListViewItem item = new ListViewItem(text);

            return item;
        }


        #endregion

        #region 項目の更新  ------------              

        public static void UpdateSubItemText(ListViewItem item, int columnIndex, string text)
        {
            // Index 0 is the item's own text, since SubItems[0] is the item itself; a higher index
            // must already exist, or the collection throws.
            item.SubItems[columnIndex].Text = text;
        }


        #endregion
        
        #region 選択值 ---------            

        /// <summary>
        /// 選択された最初の１件のListViewItemのインスタンスを返します。
        /// </summary>
        /// <param name="listView">リストビュー</param>
        /// <returns>選択があれば最初のItem。選択がなければnull</returns>
        public static ListViewItem GetSelectedItem(ListView listView)
        {
            ListViewItem retItem = null;
            // Takes the first entry in selection order and stops.
            foreach (ListViewItem item in listView.SelectedItems)
            {
                retItem = item;
                break;
            }
            return retItem;
        }

        public static List<ListViewItem> GetSelectedItems(ListView listView)
        {
            List<ListViewItem> retItemLst = new List<ListViewItem>();
            foreach (ListViewItem item in listView.SelectedItems)
            {
                retItemLst.Add(item);
            }
            return retItemLst;
        }


        #endregion

        #region 選択

        public static void SelectItem(ListView listView, string text)
        {
            SelectItem(listView, text, true);
        }

        public static void SelectItem(ListView listView, string text, Boolean isFocused)
        {
            // Selects only the first item whose text matches; other items keep their selection
            // state, and nothing happens when no item matches.
            foreach (ListViewItem item in listView.Items)
            {
                if (CgStringUtil.IsEquals(item.Text, text))
                {
                    item.Selected = true;
                    item.Focused = isFocused;
                    break;
                }
            }
        }

        #endregion

        #region 移動           -------------      - 

        public static void MoveUpSelectedItem(ListView listView, Boolean isSelected)
        {
            ListViewItem item = GetSelectedItem(listView);
            if (!CgInstanceUtil.IsNull(item))
            {
                int nowIndex = item.Index;
                // The first item, at index 0, cannot move up and is left alone.
                if (nowIndex > 0)
                {
                    // A clone replaces the original, so any reference the caller held to the old
                    // item no longer points into the list; for example, an item at index 2 is
                    // removed and its clone is inserted at 1.
                    ListViewItem clonedItem = (ListViewItem)item.Clone();
                    listView.Items.RemoveAt(nowIndex);
                    listView.Items.Insert(nowIndex - 1, clonedItem);
                    clonedItem.Selected = isSelected;
                }
            }
        }

        public static void MoveDownSelectedItem(ListView listView, Boolean isSelected)
        {
            ListViewItem item = GetSelectedItem(listView);
            if (!CgInstanceUtil.IsNull(item))
            {
                int nowIndex = item.Index;
                // The last item stays where it is; with 5 items, index 4 is not moved.
                if (nowIndex < listView.Items.Count - 1)
                {
                    ListViewItem clonedItem = (ListViewItem)item.Clone();
                    listView.Items.RemoveAt(nowIndex);
                    // Removal shortens the list by one, so inserting at nowIndex + 1 puts the
                    // clone one step below its old place; for example, index 2 ends up at 3.
                    listView.Items.Insert(nowIndex + 1, clonedItem);
                    // Whether the moved item is selected follows isSelected.
                    clonedItem.Selected = isSelected;
                }
            }
        }

        #endregion

    }
}
