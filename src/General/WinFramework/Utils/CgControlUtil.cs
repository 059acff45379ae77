/*
 * Static helpers for WinForms controls: telling design time from run time, checking handles,
 * finding the owning form and the innermost active control, moving focus, and selecting all text
 * in edit controls. SetNextFocus ties several of these together. It advances focus inside a
 * container, walks nested containers with GetActiveControl to reach the control that really has
 * focus, and then hands that control to SelectText. No state is kept, and every method works only
 * on the controls passed in.
 */
using System;
using System.Windows.Forms;
using Milavel.General.ComFramework.Utils;


namespace Milavel.General.WinFramework.Utils
{
    /// <summary>
    /// コントロール関連のユーティリティクラスです。
    /// </summary>
    public static class CgControlUtil
    {

        #region モード            ----------             

        // [INFO]
        // デザインモード時とランモード時では
        // コントロールなどの動作が異なるため、
        // モードを判別するメソッドを提供します

        /// <summary>
        /// 指定されたコントロールがデザインモードかどうかを返します。
        /// </summary>
        /// <param name="control">コントロール</param>
        /// <returns>コントロールがデザインモードの場合は、true。それ以外はfalse</returns>
        public static bool IsDesignMode(Control control)
        {
            // Site is only assigned once a designer hosts the control, so a control at run time,
            // or one still inside its constructor, has no site and is reported as not in design
            // mode.
            bool ret = false;
            if (!CgInstanceUtil.IsNull(control.Site))
            {
                ret = control.Site.DesignMode;
            }
            return ret;
        }


        /// <summary>
        /// Plain negation of IsDesignMode, so a control without a Site counts as running.
        /// </summary>
        public static bool IsRunMode(Control control)
        {
            return !IsDesignMode(control);
        }

        #endregion

        #region ハンドル      ----------         

        /// <summary>
        /// A null or disposed control, as judged by CgInstanceUtil.IsAlived, yields false instead
        /// of having its IsHandleCreated property read.
        /// </summary>
        public static bool IsHandleCreated(Control control)
        {
            if (CgInstanceUtil.IsAlived(control))
            {
                return control.IsHandleCreated;
            }
            return false;
        }

        #endregion

        #region コンテナ   ----------            

        /// <summary>
        /// 指定されたオブジェクトの所属フォームを返します。
        /// </summary>
        /// <param name="target">オブジェクト</param>
        /// <returns>
        /// オブジェクトがコントロールの場合は、所属フォームを返します。
        /// それ以外はnullを返します。
        /// </returns>
        public static Form GetOwnerForm(object target)
        {
            if (!CgInstanceUtil.IsNull(target))
            {
                // The as-cast gives null for any object that is not a Control, and IsAlived then
                // rejects it, so such targets fall through to the null return.
                Control tmp = target as Control;
                if (CgInstanceUtil.IsAlived(tmp))
                {
                    return tmp.FindForm();
                }
            }
            return null;
        }

        /// <summary>
        /// Returns the target itself when it implements IContainerControl; no parent lookup is
        /// done, and any other object gives null.
        /// </summary>
        public static IContainerControl GetOwnerContainerControl(object target)
        {
            if (!CgInstanceUtil.IsNull(target))
            {
                IContainerControl tmp = target as IContainerControl;
                if (!CgInstanceUtil.IsNull(tmp))
                {
                    return tmp;
                }
            }
            return null;
        }

        /// <summary>
        /// Recurses while the active control is itself a container, so a form holding a UserControl
        /// whose text box has focus returns the text box rather than the UserControl.
        /// </summary>
        public static Control GetActiveControl(IContainerControl containerControl)
        {
            Control activeControl = containerControl.ActiveControl;
            if (CgInstanceUtil.IsAlived(activeControl))
            {
                IContainerControl tmp = activeControl as IContainerControl;
                if (!CgInstanceUtil.IsNull(tmp))
                {
                    activeControl = GetActiveControl(tmp);
                }
            }
            return activeControl;
        }

        #endregion

        #region フォーカス   ----------             

        // [NOTE]
        // コントロールのFocus()は、下記の条件を満たす場合にのみ、合法となる
        // ・Form.Show()が呼ばれていること
        // ・Form.ShowDialog()が呼ばれている必要があること
        // ・さらに、CanFocusがtrueでCanSelectがtrueであり、Controlクラスでは、IsHandleCreatedがtrueでVisibleかつEnabledでなければならない。

        #region フォーカス -------------              

        public static void SetFocus(Control control)
        {
            SetFocus(control, false);
        }

        /// <summary>
        /// Focus is requested first so the text selection applies to the control that just received
        /// focus; SelectText still runs when Focus could not move focus.
        /// </summary>
        public static void SetFocus(Control control, bool isSelect)
        {
            control.Focus();
            if (isSelect)
            {
                SelectText(control);
            }
        }

        /// <summary>
        /// 指定されたフォームを対象に、次のコントロールにフォーカスを移動させます。
        /// </summary>
        /// <param name="containerControl">コンテナ</param>
        /// <param name="isToggle">最後のコントロールまで到達した場合にトグルを行う場合は、true</param>
        /// <param name="isSelect">フォーカスの移動後に、テキストの全選択を行う場合は、true</param>
        public static void SetNextFocus(ContainerControl containerControl, bool isToggle, bool isSelect)
        {
            // [INFO]
            // true: forward 前方
            // true: nested  ネスト
            // true: wrapped トグル
            containerControl.SelectNextControl(containerControl.ActiveControl, true, true, true, isToggle);            
            // SelectNextControl only moves focus, so the innermost active control is looked up
            // afterwards to select its text; with isToggle false at the last control, focus stays
            // put and that control's text is selected again.
            if (isSelect)
            {
                Control activeControl = GetActiveControl(containerControl);
                if (CgInstanceUtil.IsAlived(activeControl))
                {
                    SelectText(activeControl);
                }
            }
        }

        #endregion

        #region テキスト全選択  ------------              

        public static void SelectText(Control control)
        {
            // Only text boxes, combo boxes and numeric up-downs are handled; any other control is
            // left unchanged.
            if (control is TextBox)
            {
                TextBox textBox = control as TextBox;
                textBox.SelectAll();
            }
            else if (control is ComboBox)
            {
                ComboBox comboBox = control as ComboBox;
                comboBox.SelectAll();
            }
            else if (control is NumericUpDown)
            {                
                NumericUpDown numericUpDown = control as NumericUpDown;
                // Int32.MaxValue as the length stretches the selection from the start to the end
                // of whatever text is shown.
                numericUpDown.Select(0, Int32.MaxValue);
            }
        }
        
        #endregion

        #endregion

    }
}
