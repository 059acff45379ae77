using System;
using System.Windows.Forms;

namespace Milavel.General.WinFramework.Utils
{
    public static class CgComboBoxUtil
    {
        /// <summary>
        /// コンボボックスのアイテムを選択します。
        /// </summary>
        /// <remarks>
        /// DB等のコード値を持つコンボボックスの選択処理を行います。
        /// 一致しない場合は先頭のアイテムを選択します。
        /// </remarks>
        /// <returns>コード値が一致したか否か</returns>
        /// <param name="comboBox">コンボボックスのコントロール</param>
        /// <param name="text">選択する値の文字列（コード値）</param>
        public static bool SelectItem(ComboBox comboBox, string text)
        {
            // An exact, case-insensitive text match; with no match the first item is selected,
            // or none if the list is empty.
            int textIdx = comboBox.FindStringExact(text);
            var result = textIdx >= 0;

            comboBox.SelectedIndex = result ? textIdx : (comboBox.Items.Count > 0 ? 0 : -1);

            return result;
        }

        /// <summary>
        /// コンボボックスの件数によるドロップダウンリストの高さを設定します。
        /// </summary>
        /// <remarks>
        /// 件数が０の時、コンボボックスのアイテム高さ
        /// リストの高さが最大高さを超える時、最大高さを設定する
        /// </remarks>
        /// <param name="cmb">コンボボックスのコントロール</param>
        /// <param name="item">アイテム数</param>
        public static void GetDropDownHeight(ComboBox cmb, int item)
        {
            // 最大高さ
            var defItem = (item + 7) * cmb.ItemHeight;

            // リストの高さ
            var hei1 = cmb.ItemHeight * cmb.Items.Count;

            // With item 3, ItemHeight 15 and 5 entries: limit is 150, list height is 75, so 75 is
            // used.
            int height = Int32.MinValue;

            //リスト件数が０件
            if (hei1 <= 0)
            {
                // An empty list still gets one item's height so the drop-down can open.
                height = cmb.ItemHeight;
            }   
            else if ( hei1 <= defItem )  //リストの高さが最大高さ以下 -> リストの高さを指定
            {
                height= hei1;
            }
            else //リストの高さが最大高さ超 -> 最大高さを指定
            {
                height = defItem;
            }
            cmb.DropDownHeight = height;
        }
    }
}
