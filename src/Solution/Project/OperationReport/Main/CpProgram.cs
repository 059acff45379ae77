using System;
using System.Windows.Forms;

using Milavel.General.WinFramework.Applications.Controllers;

using Milavel.Solution.Common.Framework.Applications.Controllers;
using Milavel.Solution.Common.Framework.Applications.Informations;
using Milavel.Solution.Common.Framework.Util;
using Milavel.Solution.Project.OperationReport.Main.UIs.Mains;

namespace Milavel.Solution.Project.OperationReport.Main
{
    /// <summary>
    /// アプリケーションのエントリポイント
    /// </summary>
    public static class CpProgram
    {
        /// <summary>
        /// 情報プロバイダ・登録・初期化・終了化の各処理を設定し、メイン画面を実行します。
        /// </summary>
        [STAThread]
        public static void Main()
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);

            // 未取扱エラーハンドラを設定
            CcUnhandledUtil.SetUnhandledHandler();

            IgControlManager manager = CgControlManager.Global;
            manager.InformationProviderFactoryType = typeof(CcInformationProviderFactory);
            manager.RegisterType = typeof(CcRegister);
            manager.InitializerType = typeof(CcInitializer);
            manager.TerminaterType = typeof(CcTerminater);
            manager.Run(typeof(CpMainForm));
        }
    }
}
