using System;
using System.Text;
using Milavel.General.WinFramework.Applications.Informations;
using Milavel.General.ComFramework.Configurations;
using Milavel.General.ComFramework.Files;
using Milavel.General.ComFramework.Databases;

namespace Milavel.Solution.Common.Framework.Definitions
{
	/// <summary>
	/// 定数ユーティリティ
	/// <para>定数の共通化するクラスです。</para>
	/// </summary>
	public static class CcConstUtil
	{
		//--------------------------------------------------------------
		// Fields
		//--------------------------------------------------------------
		/// <summary>
		/// ログの拡張子
		/// </summary>
		public const string LOG_EXTENSION = "log";
		///<summary>
		/// 構成ファイルの拡張子
		///</summary>
		public const string CONFIGURATION_EXTENSION = "config";
		///<summary>
		/// 構成ファイルのバックアップの拡張子
		///</summary>
		public const string CONFIGURATION_BACK_EXTENSION = "bak";
		///<summary>
		/// 構成ファイルの名前
		///</summary>
		public const string COMMON_CONFIGURATION_NAME = "共通 ";
		///<summary>
		/// 構成ファイルのキー
		///</summary>
		public const string COMMON_CONFIGURATION_KEY = "COMMON_CONFIGURATION_KEY";
		///<summary>
		/// 構成ファイルの名前
		///</summary>
		public const string OPERATION_CONFIGURATION_NAME = "運行管理 ";
		///<summary>
		/// 構成ファイルのキー
		///</summary>
		public const string OPERATION_CONFIGURATION_KEY = "OPERATION_CONFIGURATION_KEY";
		/// <summary>
		/// バージョン文字列
		/// </summary>
		public const string VERSION_VER_STR = "VER:";

		/// <summary>
		/// アプリケーション名
		/// </summary>
		public static readonly string APP_NAME =
			CgInformationManager.Global.Provider.ApplicationName;
		/// <summary>
		/// 会社名
		/// </summary>
		public static readonly string COMPANY_NAME =
			CgInformationManager.Global.Provider.CompanyName;
		/// <summary>
		/// アプリケーションバージョン
		/// </summary>
		public static readonly string APP_VER =
			CgInformationManager.Global.Provider.ApplicationVersion;

		/// <summary>
		/// アプリケーションディレクトリのパス
		/// </summary>
		private static readonly string __APP_DIR =
			CgInformationManager.Global.Provider.ApplicationDirectory;
		/// <summary>
		/// アプリケーションファイル名
		/// </summary>
		private static readonly string __APP_PATH =
			CgInformationManager.Global.Provider.ApplicationPath;
		/// <summary>
		/// アプリケーションのデータのディレクトリのパス
		/// </summary>
		private static readonly string __APP_DATA =
			CgInformationManager.Global.Provider.LocalUserDataDirectory;
		/// <summary>
		/// マイドキュメントのパス
		/// </summary>
		private static readonly string __MY_DOC =
			Environment.GetFolderPath(Environment.SpecialFolder.Personal);
		/// <summary>
		/// 文字コードセット
		/// </summary>
		public static readonly Encoding ENCODE = Encoding.UTF8;

		/// <summary>
		/// ログディレクトリのパス
		/// </summary>
		public static readonly string LOG_DIR =
			CgFileUtil.JoinPath(__APP_DATA, "logs");
		/// <summary>
		/// ログキー
		/// </summary>
		public static readonly string LOG_KEY = __APP_PATH;
		/// <summary>
		/// 構成ファイルのパス
		/// </summary>
		public static readonly string CONFIGURATION_DIR =
			CgFileUtil.JoinPath(__APP_DATA, "configs");
		/// <summary>
		/// 共通構成ファイルのパス
		/// </summary>
		public static readonly string COMMON_CONFIGURATION_PATH =
			CgFileUtil.JoinPath(CONFIGURATION_DIR, "Common.config");
		/// <summary>
		/// 運行管理構成ファイルのパス
		/// </summary>
		public static readonly string OPERATION_CONFIGURATION_PATH =
			CgFileUtil.JoinPath(CONFIGURATION_DIR, "Operation.config");

		///<summary>
		///地図座標の表示間隔単位(ミリ秒)
		///</summary>
		public static int MAPPOS_SPAN_MSEC = 1000;

		/// <summary>
		/// 既定のインポートドライブ（基本：リムーバブル指定する）
		/// </summary>
		public static readonly string IMPORT_DRIVE = "";
		/// <summary>
		/// 既定のインポートディレクトリ
		/// </summary>
		public static readonly string IMPORT_DIR = __MY_DOC;
		/// <summary>
		/// 既定のエクスポートディレクトリ
		/// </summary>
		public static readonly string EXPORT_DIR =
			CgFileUtil.JoinPath(__MY_DOC, APP_NAME);
		/// <summary>
		/// テンプレートディレクトリ
		/// </summary>
		private static readonly string TEMPLATE_DIR =
			CgFileUtil.JoinPath(__APP_DATA, "excel");
		/// <summary>
		/// 運転日報テンプレートファイル名（フルパス）
		/// </summary>
		public static readonly string EXCEL_DAILY_TEMP_PATH =
			CgFileUtil.JoinPath(TEMPLATE_DIR, "template_daily.xlsx");
		/// <summary>
		/// 運転日報ファイル名
		/// </summary>
		public static readonly string EXCEL_DAILY_FILE = "運転日報_{0}_{1}.xlsx";
		/// <summary>
		/// 運転日報シート名
		/// </summary>
		public static readonly string EXCEL_DAILY_SHEET = "日報_{0}";
		/// <summary>
		/// レポートファイル名
		/// </summary>
		public static readonly string EXCEL_LIST_FILE = "レポート_{0}_{1}_{2}.xlsx";
		/// <summary>
		/// レポートシート名
		/// </summary>
		public static readonly string EXCEL_LIST_SHEET = "レポート_{0}_{1}";
		/// <summary>
		/// 経路ファイル名
		/// </summary>
		public static readonly string IMAGE_ROUTE_FILE = "経路_{0}_{1}.png";
	}
}
