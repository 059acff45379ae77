namespace Milavel.Solution.Project.OperationReport.Main.Properties {
    using System;
    using System.Drawing;
    using System.Globalization;
    using System.Resources;

    /// <summary>
    /// 厳密に型指定されたリソース クラス（Resources.resx）
    /// </summary>
    internal class Resources {

        private static ResourceManager resourceMan;

        private static CultureInfo resourceCulture;

        internal Resources() {
        }

        /// <summary>
        /// このクラスで使用されるリソース マネージャー
        /// </summary>
        internal static ResourceManager ResourceManager {
            get {
                if (ReferenceEquals(resourceMan, null)) {
                    resourceMan = new ResourceManager("Milavel.Solution.Project.OperationReport.Main.Properties.Resources", typeof(Resources).Assembly);
                }
                return resourceMan;
            }
        }

        /// <summary>
        /// 検索で使用するカルチャ
        /// </summary>
        internal static CultureInfo Culture {
            get { return resourceCulture; }
            set { resourceCulture = value; }
        }

        /// <summary>
        /// アプリケーションのアイコン
        /// </summary>
        internal static Icon icon {
            get { return (Icon)ResourceManager.GetObject("icon", resourceCulture); }
        }

        /// <summary>
        /// 運転日報のテンプレート（.xlsx）
        /// </summary>
        internal static byte[] TemplateDairy {
            get { return (byte[])ResourceManager.GetObject("TemplateDairy", resourceCulture); }
        }

        /// <summary>
        /// 運行ルートの地図ページ（WebBrowser 用）。[route] を地図データの JSON に置き換えて使う
        /// </summary>
        internal static string TemplateRoutesByWebBrowser {
            get { return ResourceManager.GetString("TemplateRoutesByWebBrowser", resourceCulture); }
        }

        /// <summary>
        /// 運行ルートの地図ページ（WebView2 用）。[route] を地図データの JSON に置き換えて使う
        /// </summary>
        internal static string TemplateRoutesByWebView2 {
            get { return ResourceManager.GetString("TemplateRoutesByWebView2", resourceCulture); }
        }

        /// <summary>
        /// バージョンアップのお知らせ。[now_version] と [new_version] を置き換えて使う
        /// </summary>
        internal static string TemplateVersionUp {
            get { return ResourceManager.GetString("TemplateVersionUp", resourceCulture); }
        }

        /// <summary>
        /// 最新バージョンを記したテキスト（VER:x の行）の URL
        /// </summary>
        internal static string UrlVersionCheck {
            get { return ResourceManager.GetString("UrlVersionCheck", resourceCulture); }
        }
    }
}
