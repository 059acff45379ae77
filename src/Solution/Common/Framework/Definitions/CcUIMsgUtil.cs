/*
 * Holds the fixed Japanese texts that screens show to users. These cover web API error replies, an
 * app startup failure, menu checks on drives, folders and input, record loading and analysis
 * status, list export results, map capture results and update-info titles. Every member is a const
 * string, so its value is compiled into each caller, and callers must be rebuilt after a text is
 * changed. Texts ending in {0} are format patterns. The caller fills that slot, for example with a
 * missing drive path placed after two line breaks.
 */
namespace Milavel.Solution.Common.Framework.Definitions
{
    /// <summary>
    /// 画面用メッセージユーティリティ定数
    /// </summary>
    public static class CcUIMsgUtil
    {
        /// <summary>
        /// Webapiからのエラーレスポンス
        /// </summary>
        #region 顧客確認20230622
        public const string REQUEST_ERROR_WEBAPI = "リクエストが不正でした。";
        /// <summary>
        /// Like the others in this region, this is a plain literal with no format slot, so it can
        /// be shown without string.Format.
        /// </summary>
        public const string CONNECTION_ERROR_WEBAPI = "通信に失敗しました。";
        public const string EXCEPTION_ERROR_WEBAPI = "不明なエラーが発生しました。";
        /// <summary>
        /// This has the same text as REQUEST_ERROR_WEBAPI, but the two are separate constants, so
        /// editing one leaves the other unchanged.
        /// </summary>
        public const string COMMON_ERROR_WEBAPI_1000 = "リクエストが不正でした。";
        /// <summary>
        /// Each numbered text is its own constant, and callers choose which one to show. Nothing
        /// here maps a number to a text.
        /// </summary>
        public const string COMMON_ERROR_WEBAPI_2000 = "ログイントークンが不正です。";
        public const string COMMON_ERROR_WEBAPI_8000 = "データベースとの通信に失敗しました。";
        public const string COMMON_ERROR_WEBAPI_9000 = "サーバー例外エラーが発生しました。";
        public const string COMMON_ERROR_WEBAPI_6000 = "データが存在しません。";
        /// <summary>
        /// The \r\n inside the literal splits this message into two lines when it is shown.
        /// </summary>
        public const string GET_DEVICE_ERROR_WEBAPI_3000 = "デバイスIDが設定されていない端末です。\r\nこの端末は使用できません。";
        /// <summary>
        /// This one is also split into two lines by its embedded \r\n, with the same second line as
        /// the entry above.
        /// </summary>
        public const string GET_DEVICE_ERROR_WEBAPI_3010 = "管理対象外のデバイス区分です。\r\nこの端末は使用できません。";
        #endregion

        /// <summary>
        /// アプリケーション起動異常
        /// </summary>
        public const string APP_EXEC_ERROR =
            "アプリケーションを起動できません。" + "\r\n" +
            "アプリケーションを終了します。";
        #region メニュー画面(HDRmanager)

        /// <summary>
        /// 管理番号未入力
        /// </summary>
        public const string MENU_NUMBER_NOT_INPUT = "管理番号が指定されていません。" + "\r\n";

        /// <summary>
        /// インポート用ドライブ未入力
        /// </summary>
        public const string MENU_IMPORT_DRIVE_NOT_INPUT = "有効なインポート用ドライブが指定されていません。" + "\r\n";

        /// <summary>
        /// インポート用ドライブなし
        /// </summary>
        public const string MENU_IMPORT_DRIVE_NOT_EXIST = "以下のインポート用ドライブがありませんでした。" + "\r\n\r\n{0}";

        /// <summary>
        /// インポート用ディレクトリ未入力
        /// </summary>
        public const string MENU_IMPORT_DIRECTORY_NOT_INPUT = "インポート用ディレクトリが指定されていません。" + "\r\n";

        /// <summary>
        /// インポート用ディレクトリなし
        /// </summary>
        public const string MENU_IMPORT_DIRECTORY_NOT_EXIST = "以下のインポート用ディレクトリがありませんでした。" + "\r\n\r\n{0}";

        /// <summary>
        /// エクスポート用ディレクトリ未入力
        /// </summary>
        public const string MENU_EXPORT_DIRECTORY_NOT_INPUT = "エクスポート用ディレクトリが指定されていません。" + "\r\n";

        /// <summary>
        /// エクスポート用ディレクトリ作成失敗
        /// </summary>
        public const string MENU_EXPORT_DIRECTORY_CREATE_FAILURE = "エクスポート用ディレクトリの作成に失敗しました。" + "\r\n";

        /// <summary>
        /// エクスポート用ディレクトリなし
        /// </summary>
        public const string MENU_EXPORT_DIRECTORY_NOT_EXIST = "以下のエクスポート用ディレクトリがありませんでした。" + "\r\n\r\n{0}";

        /// <summary>
        /// エクスポート用ドライブなし
        /// </summary>
        public const string MENU_EXPORT_DRIVE_NOT_EXIST = "以下のエクスポート用ドライブがありませんでした。" + "\r\n\r\n{0}";

        /// <summary>
        /// 会社名(フォーマット)
        /// </summary>
        public const string MENU_COMPANY = "[会社名]";

        /// <summary>
        /// 営業所(フォーマット)
        /// </summary>
        public const string MENU_OFFICE = "[営業所]";

        /// <summary>
        /// 管理番号(フォーマット)
        /// </summary>
        public const string MENU_NUMBER = "[管理番号]";

        /// <summary>
        /// 運転者(フォーマット)
        /// </summary>
        public const string MENU_DRIVER = "[運転者]";

        /// <summary>
        /// 入力チェック
        /// </summary>
        public const string MENU_DRIVER_INVALID = "{0}に使用できない文字が含まれています。" + "\n\r";
        /// <summary>
        /// Unlike MENU_DRIVER_INVALID above, this text has no {0} slot and can be shown as it is.
        /// </summary>
        public const string MENU_PERIOD_REVERSE = "開始日と終了日が逆になっています。" + "\n\r";
        #endregion


        /// <summary>
        /// レコード読込失敗
        /// </summary>
        public const string MENU_RECORD_LOAD_FAILURE = "以下のレコードファイルの読み込みに失敗しました。\n\r" + "\r\n{0}";
        /// <summary>
        /// This ends in line breaks with no {0} slot, unlike MENU_RECORD_LOAD_FAILURE just above,
        /// so no file name is put into it.
        /// </summary>
        public const string MENU_IMPORT_FAILURE = "レコードファイルのインポートに失敗しました。\n\r" + "\r\n";

        /// <summary>
        /// レコードファイルなし
        /// </summary>
        public const string MENU_NO_RECORD_FILE = "ドライブレコーダファイルがありませんでした。" + "\n\r";

        /// <summary>
        /// レコードなし
        /// </summary>
        public const string MENU_NO_RECORD = "該当するドライブレコーダデータがありませんでした。" + "\n\r";

        /// <summary>
        /// 読込中
        /// </summary>
        public const string MENU_READING_RECORD = "読込中です..." + "\n\r";

        /// <summary>
        /// 解析中
        /// </summary>
        public const string MENU_ANALYSING_RECORD = "解析中です..." + "\n\r";

        /// <summary>
        /// 解析キャンセル
        /// </summary>
        public const string MENU_ANALYSE_CANCEL = "キャンセルしました。" + "\n\r";

        /// <summary>
        /// 削除失敗
        /// </summary>
        public const string MENU_DELETE_FAILURE = "削除に失敗しました。" + "\n\r";


        #region 一覧画面(HDRlist)
        //2016/07/02 出力確認メッセージ
        /// <summary>
        /// 日報出力終了
        /// </summary>
        public const string LIST_EXPORT_DAILY_SUCCESS = "日報の出力に成功しました。\n\r表示しますか？";

        /// <summary>
        /// 日報エラー出力
        /// </summary>
        public const string LIST_EXPORT_DAILY_FAILURE = "日報の出力に失敗しました。\n\r";

        /// <summary>
        /// レポート出力終了
        /// </summary>
        public const string LIST_EXPORT_REPORT_SUCCESS = "レポートの出力に成功しました。\n\r表示しますか？";

        /// <summary>
        /// レポートエラー出力
        /// </summary>
        public const string LIST_EXPORT_REPORT_FAILURE = "レポートの出力に失敗しました。\n\r";
        #endregion

        #region 地図画面(HDRroute)
        /// <summary>
        /// キャプチャー開始
        /// </summary>
        public const string ROUTE_CAPTHER_SUCCESS = "キャプチャーに成功しました。" + "\r\n";

        /// <summary>
        /// キャプチャー失敗
        /// </summary>
        public const string ROUTE_CAPTHER_FAILURE = "キャプチャーに失敗しました。" + "\r\n";
        #endregion
        #region Version Up
        /// <summary>
        /// ソフトの更新情報
        /// </summary>
        public const string SOFTWARE_VERSIONUP_TITLE = "ソフトの更新情報";
        /// <summary>
        /// ファームの更新情報
        /// </summary>
        public const string FIRM_VERSIONUP_TITLE = "ドライブレコーダーファームウェアの更新情報";
        #endregion

    }
}
