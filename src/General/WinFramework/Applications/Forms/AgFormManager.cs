/*
 * Queries the MDI children of the application's main form. It takes that form from the global
 * information manager's provider, where AgControlManager.Run stores it. MdiChildForms copies
 * MdiChildren into a new list on each read. IsExists and FindByType walk that copy and test each
 * form with CgTypeUtil.HasType.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

using Milavel.General.ComFramework.Utils;
using Milavel.General.WinFramework.Applications.Informations;

namespace Milavel.General.WinFramework.Applications.Forms {
    public abstract class AgFormManager : IgFormManager {
        #region コンストラクタ/デストラクタ

        /// <summary>
        /// 標準コンストラクタ
        /// </summary>
        protected AgFormManager() {
            InitializeInstance();
        }

        /// <summary>
        /// デストラクタ
        /// </summary>
        ~AgFormManager() {
        }
        #endregion

        #region 照会系
        /// <summary>
        /// 親フォームを返します。
        /// </summary>
        public Form MdiMainForm {
            // This is null until the provider's MainForm is assigned, and then the two properties
            // below throw NullReferenceException.
            get { return CgInformationManager.Global.Provider.MainForm; }
        }

        /// <summary>
        /// 実行中の子フォームを返します。
        /// </summary>
        public Form ActiveMdiChildForm {
            get { return MdiMainForm.ActiveMdiChild; }
        }

        /// <summary>
        /// 子フォーム集合を返します。
        /// </summary>
        public List<Form> MdiChildForms {
            get {
                // A fresh list is built on each read, so callers may change it without affecting
                // the form's children. It reflects the children as they are at the time of the
                // call.
                List<Form> childForms = new List<Form>();
                foreach (Form form in MdiMainForm.MdiChildren) {
                    childForms.Add(form);
                }
                return childForms;
            }
        }

        /// <summary>
        /// 指定のフォームが存在するか評価します。
        /// </summary>
        /// <param name="type">フォームの型</param>
        /// <returns>存在する場合は、true。</returns>
        public bool IsExists(Type type) {
            foreach (Form form in MdiChildForms) {
                // The loop stops at the first match, while FindByType collects every match in
                // MdiChildren order and returns an empty list when there is none.
                if (CgTypeUtil.HasType(form, type)) return true;
            }
            return false;
        }

        /// <summary>
        /// 指定タイプと一致するフォームを返します。
        /// </summary>
        /// <param name="type">フォームの型</param>
        /// <returns>見つかったフォームを返します。</returns>
        public List<Form> FindByType(Type type) {
            List<Form> targetForms = new List<Form>();
            foreach (Form form in MdiChildForms) {
                if (CgTypeUtil.HasType(form, type)) {
                    targetForms.Add(form);
                }
            }
            return targetForms;
        }
        #endregion

        #region privateメソッド

        /// <summary>
        /// インスタンスを初期化します。
        /// </summary>
        private void InitializeInstance() {
        }
        #endregion
    }
}
