/*
 * Writes log entries into a fixed ring of numbered files beside the configured path, moving to the
 * next number once the current file reaches MaxByte. Every public write method first compares the
 * configured Level with its own level and then runs the same sequence. GetLogFiles lists the
 * numbered files in range, GetLatestWritePath picks the most recently written one, GetTargetPath
 * decides between appending and rotating, and WriteInternal adds a header and writes the text. No
 * record of the current file is kept between calls; it is rediscovered from the file system every
 * time.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;
using Milavel.General.ComFramework.Files;
using Milavel.General.ComFramework.Utils;

namespace Milavel.General.ComFramework.Loggers.FileLoggers
{
    /// <summary>
    /// ファイルサイズローテーションファイルロガークラス
    /// </summary>
    public class CgSizeRotationFileLogger : AgFileLogger,IgSizeRotationFileLogger
    {
        #region acctors
        // --------------------------------------------
        // 初期化と解放
        // --------------------------------------------
        private const Int64 _DEFAULT_MAX_BYTE =     500000L;
        /// <summary>
        /// Together with the byte limit above, these become the initial MaxByte and MaxCount in
        /// InitializeInstance. Both can be changed afterwards through the properties.
        /// </summary>
        private const Int64 _DEFAULT_MAX_COUNT =    5L;
        /// <summary>
        /// Numbering starts at one, so the rotating files carry suffixes 1 to MaxCount, and an
        /// unnumbered file never takes part in the rotation.
        /// </summary>
        private const Int64 _START_NO =             1L;

        /// <summary>
        /// ファイルサイズローテーションファイルロガークラスコンストラクタ
        /// </summary>
        public CgSizeRotationFileLogger(String path)
            : this(path, Encoding.Default, EgLevel.Error)
        {
        }
        /// <summary>
        /// ファイルサイズローテーションファイルロガークラスコンストラクタ
        /// </summary>
        public CgSizeRotationFileLogger(String path, Encoding encode)
            : this(path, encode, EgLevel.Error)
        {
        }
        /// <summary>
        /// ファイルサイズローテーションファイルロガークラスコンストラクタ
        /// </summary>
        public CgSizeRotationFileLogger(String path, EgLevel level)
            : this(path, Encoding.Default, level)
        {
        }
        /// <summary>
        /// ファイルサイズローテーションファイルロガークラスコンストラクタ
        /// </summary>
        public CgSizeRotationFileLogger(String path, Encoding encode, EgLevel level)
            : base(path, encode, level)
        {
            // The base constructor has already stored path, encoding and level before the size and
            // count defaults are set here.
            InitializeInstance();
        }
        /// <summary>
        /// ファイルサイズローテーションファイルロガークラスデストラクタ
        /// </summary>
        ~CgSizeRotationFileLogger()
        {
            Dispose(false);
        }
        /// <summary>
        /// 解放時の実処理メソッド
        /// </summary>
        /// <param name="disposing">管理フラグ</param>
        protected override void DisposeCore(Boolean disposing)
        {
            // 管理リソースの解放処理
            if (disposing)
            {
                // フィールドの解放
                TerminateInstance();
            }

            // 親クラスの実行
            base.DisposeCore(disposing);
        }
        #endregion
        #region fields
        // --------------------------------------------
        // フィールド
        // --------------------------------------------
        /// <summary>
        /// 最大バイト数
        /// </summary>
        private Int64 _maxByte;
        /// <summary>
        /// 最大ロール数
        /// </summary>
        private Int64 _maxCount;
        #endregion
        #region properties
        // --------------------------------------------
        // プロパティ
        // --------------------------------------------
        /// <summary>
        /// 最大バイト数プロペティ
        /// </summary>
        public Int64 MaxByte
        {
            get
            {
                return _maxByte;
            }
            set
            {
                Int64 temp = value;
                // There is no range check here. A MaxByte of zero or below makes IsOverSize true
                // for any non-negative size, so every write to an existing file moves on to the
                // next number.
                if (_maxByte != temp)
                {
                    _maxByte = temp;
                }
            }
        }
        /// <summary>
        /// 最大ロール数プロペティ
        /// </summary>
        public Int64 MaxCount
        {
            get
            {
                return _maxCount;
            }
            set
            {
                Int64 temp = value;
                // MaxCount is not validated either, and EndNo follows it directly. With MaxCount 1
                // the ring is just file 1, rewritten with append false whenever it is full. With 0
                // or less, EndNo drops below StartNo and GetLogFiles accepts no file at all.
                if (_maxCount != temp)
                {
                    _maxCount = temp;
                }
            }
        }
        /// <summary>
        /// 開始番号を取得するプロパティ
        /// </summary>
        private Int64 StartNo
        {
            get
            {
                return _START_NO;
            }
        }
        /// <summary>
        /// 終了番号を取得するプロパティ
        /// </summary>
        private Int64 EndNo
        {
            get
            {
                // EndNo is 1 + MaxCount - 1, which equals MaxCount while StartNo is 1. For
                // example, the default count of 5 gives the numbers 1 to 5.
                return _START_NO + MaxCount - 1L;
            }
        }
        /// <summary>
        /// ファイル名のパターンを取得するプロパティ
        /// </summary>
        private String FileNamePattern
        {
            get
            {
                // The wildcard sits between the base name and the extension. With base name app
                // and extension .log, the search is for app*.log, which also matches names such as
                // app_old.log; GetLogFiles keeps only names whose suffix yields a number in range.
                return String.Concat(BaseName , "*" , Extension);
            }
        }
        #endregion
        #region methods
        // --------------------------------------------
        // メソッド
        // --------------------------------------------
        #region 開発用

        /// <summary>
        /// ログ出力メソッド（致命的なエラー）
        /// </summary>
        /// <param name="log">ログ出力文字列</param>
        public override void WriteFatal(String log)
        {
            EgLevel level = EgLevel.Fatal;
            // The entry is written only when the configured Level compares greater than or equal
            // to this method's level. Otherwise nothing touches the file system. Each write method
            // repeats this check with its own EgLevel.
            if (Level >= level)
            {
                // The order matters. The latest file is chosen from the filtered list, and
                // GetTargetPath then swaps that path for the next number if the file is full,
                // returning whether the text should be appended.
                List<FileInfo> files = GetLogFiles();
                String path = GetLatestWritePath(files);
                Boolean append = GetTargetPath(ref path);
                WriteInternal(log,level,path,append);
                files.Clear();
                files = null;
            }
        }
        /// <summary>
        /// ログ出力メソッド（致命的なエラー）
        /// </summary>
        /// <param name="exception">ログ出力例外</param>
        public override void WriteFatal(Exception exception)
        {
            EgLevel level = EgLevel.Fatal;
            if (Level >= level)
            {
                List<FileInfo> files = GetLogFiles();
                String path = GetLatestWritePath(files);
                Boolean append = GetTargetPath(ref path);
                // The entry text is the exception message and its stack trace on separate lines. A
                // null exception throws here, before anything is written.
                String log = String.Format("{0}\r\n{1}",exception.Message,exception.StackTrace);
                WriteInternal(log,level, path, append);
                files.Clear();
                files = null;
            }
        }

        #endregion

        #region 保守用

        /// <summary>
        /// ログ出力メソッド（一般的なエラー）
        /// </summary>
        /// <param name="log">ログ出力文字列</param>
        public override void WriteError(String log)
        {
            EgLevel level = EgLevel.Error;
            if (Level >= level)
            {
                List<FileInfo> files = GetLogFiles();
                String path = GetLatestWritePath(files);
                Boolean append = GetTargetPath(ref path);
                WriteInternal(log,level, path, append);
                files.Clear();
                files = null;
            }
        }
        /// <summary>
        /// ログ出力メソッド（一般的なエラー）
        /// </summary>
        /// <param name="exception">ログ出力例外</param>
        public override void WriteError(Exception exception)
        {
            EgLevel level = EgLevel.Error;
            if (Level >= level)
            {
                List<FileInfo> files = GetLogFiles();
                String path = GetLatestWritePath(files);
                Boolean append = GetTargetPath(ref path);
                String log = String.Format("{0}\r\n{1}", exception.Message, exception.StackTrace);
                WriteInternal(log,level, path, append);
                files.Clear();
                files = null;
            }
        }

        /// <summary>
        /// ログ出力メソッド（一般的なエラー）
        /// </summary>
        /// <param name="exception">例外</param>
        /// <param name="sql">SQL文字列</param>
        /// <param name="parameters">パラメータＳＱＬ</param>
        public override void WriteError(Exception exception, String sql, System.Collections.Hashtable parameters)
        {
            EgLevel level = EgLevel.Error;
            if (Level >= level)
            {
                List<FileInfo> files = GetLogFiles();
                String path = GetLatestWritePath(files);
                Boolean append = GetTargetPath(ref path);
                // Parameters are rendered by CgCollectionUtil into one string that follows the
                // SQL. This gives four CRLF-separated parts: message, stack trace, SQL and
                // parameters.
                String kvstring = CgCollectionUtil.ToKeyValueString(parameters);
                String log = String.Format("{0}\r\n{1}\r\n{2}\r\n{3}", exception.Message, exception.StackTrace, sql,kvstring);
                WriteInternal(log,level, path, append);
                files.Clear();
                files = null;
            }
        }
        /// <summary>
        /// ログ出力メソッド（情報ログ／<see cref="System.String"/>）
        /// </summary>
        /// <param name="sql">ＳＱＬ文字列</param>
        public override void WriteSql(String sql)
        {
            EgLevel level = EgLevel.Sql;
            if (Level >= level)
            {
                List<FileInfo> files = GetLogFiles();
                String path = GetLatestWritePath(files);
                Boolean append = GetTargetPath(ref path);
                WriteInternal(sql,level, path, append);
                files.Clear();
                files = null;
            }
        }

        /// <summary>
        /// ログ出力メソッド（情報ログ／<see cref="System.String"/>）
        /// </summary>
        /// <param name="sql">ＳＱＬ文字列</param>
        /// <param name="parameters">パラメータＳＱＬ</param>
        public override void WriteSql(String sql, List<KeyValuePair<String, Object>> parameters)
        {
            EgLevel level = EgLevel.Sql;
            if (Level >= level)
            {
                List<FileInfo> files = GetLogFiles();
                String path = GetLatestWritePath(files);
                Boolean append = GetTargetPath(ref path);
                String key = CgCollectionUtil.ToDeclareParameterKey(parameters);
                String inset = CgCollectionUtil.ToKeyValueString(parameters);
                // The leading and trailing line breaks set this block apart inside the entry. The
                // parameter declarations come first, then their values, then the SQL.
                String log = String.Format("\r\n{0}\r\n{1}\r\n{2}\r\n",key,inset, sql);
                WriteInternal(log,level, path, append);
                files.Clear();
                files = null;
            }
        }

        /// <summary>
        /// ログ出力メソッド（デバックログ）
        /// </summary>
        /// <param name="log">ログ出力文字列</param>
        public override void WriteDebug(String log)
        {
            EgLevel level = EgLevel.Debug;
            if (Level >= level)
            {
                List<FileInfo> files = GetLogFiles();
                String path = GetLatestWritePath(files);
                Boolean append = GetTargetPath(ref path);
                WriteInternal(log,level, path, append);
                files.Clear();
                files = null;
            }
        }

        #endregion

        #region 内部実装
        /// <summary>
        /// データの初期化
        /// </summary>
        private void InitializeInstance()
        {
            _maxByte = _DEFAULT_MAX_BYTE;
            _maxCount = _DEFAULT_MAX_COUNT;
        }
        /// <summary>
        /// データの解放
        /// </summary>
        private void TerminateInstance()
        {
        }
        /// <summary>
        /// ログファイル一覧を取得するメソッド
        /// </summary>
        /// <returns>ログファイル一覧</returns>
        private List<FileInfo> GetLogFiles()
        {
            // The directory listing uses the wildcard pattern. If CgDirectoryUtil returns null,
            // the result is an empty list rather than an exception here.
            FileInfo[] files = CgDirectoryUtil.GetFileInfos(Directory,FileNamePattern);

            // まず、パターンにマッチしていることを確認する
            List<FileInfo> ret = new List<FileInfo>();
            if (!CgInstanceUtil.IsNull(files))
            {
                foreach (FileInfo file in files)
                {
                    // The extension is checked again explicitly, and then only files whose suffix
                    // lies between StartNo and EndNo are kept. With MaxCount 5, app3.log stays and
                    // app7.log is ignored even if it exists.
                    if (CgStringUtil.IsEquals(file.Extension, Extension,true))
                    {
                        Int64 no = ExtractNo(file.Name);
                        if ((StartNo <= no) && (no <= EndNo))
                        {
                            ret.Add(file);
                        }
                    }
                }
            }
            return ret;
        }
        /// <summary>
        /// 書込み先ファイルの候補を取得するメソッド（最新更新日時が一番新しいもの）
        /// </summary>
        /// <param name="files">ファイル一覧</param>
        /// <returns>書込み先ファイルの候補</returns>
        private String GetLatestWritePath(List<FileInfo> files)
        {
            // Starting from DateTime.MinValue makes any real file win the first comparison. If the
            // list is empty, the default path for number 1 is kept. Because the test is strictly
            // greater-than, the earlier file in the list wins when two share the same last write
            // time.
            DateTime max = DateTime.MinValue;
            String ret = AssemblePath(StartNo);
            foreach (FileInfo file in files)
            {
                DateTime temp = file.LastWriteTime;
                if (temp > max)
                {
                    max = temp;
                    ret = file.FullName;
                }
            }
            return ret;
        }
        /// <summary>
        /// パスを組み立てるメソッド
        /// </summary>
        /// <param name="no">ナンバ</param>
        /// <returns>パス</returns>
        private String AssemblePath(Int64 no)
        {
            String postfix = no.ToString();

            // For example, with base name app, extension .log and number 3, the file name app3.log
            // is joined to Directory.
            String path = CgFileUtil.JoinPath(Directory , BaseName + postfix + Extension);
            return path;
        }
        /// <summary>
        /// 番号を抜き出すメソッド
        /// </summary>
        /// <param name="name">名前</param>
        /// <returns>番号</returns>
        private Int64 ExtractNo(String name)
        {
            String baseName = CgFileUtil.GetBaseName(name);
            // The number is whatever follows BaseName in the name without its extension: app3.log
            // gives app3, and the suffix is 3. Substring requires the name to be at least as long
            // as BaseName.
            String noString = baseName.Substring(BaseName.Length);

            // ToLong is given Int64.MinValue as its second argument. That value lies below
            // StartNo, so a file that produces it is rejected by the range test in GetLogFiles.
            return CgConvertUtil.ToLong(noString, Int64.MinValue);
        }
        /// <summary>
        /// 書き込み対象パスを取得するメソッド
        /// </summary>
        /// <param name="path">パス</param>
        /// <returns>追記書込みの場合はtrue,それ以外はfalse。</returns>
        private Boolean GetTargetPath(ref String path)
        {
            Int64 no = ExtractNo(CgFileUtil.GetFileName(path));

            String ret = path;
            // A missing file leaves append false and keeps the path. This is the case on the very
            // first write, when GetLatestWritePath fell back to number 1.
            Boolean append = CgFileUtil.IsExists(path);
            if (append)
            {
                append = !IsOverSize(path);
                if (!append)
                {
                    // Rotation wraps around. With MaxCount 5, a full app5.log gives 6, which
                    // exceeds EndNo 5, so the next target is app1.log; a full app2.log moves on to
                    // app3.log. The new target is written with append false even if it already
                    // exists.
                    Int64 num = (no + 1L) > EndNo ? StartNo : (no + 1L);
                    ret = AssemblePath(num);
                }
            }
            path = ret;
            return append;
        }
        /// <summary>
        /// ファイルのサイズがオーバしているかを判定するメソッド
        /// </summary>
        /// <param name="path">パス</param>
        /// <returns>オーバしている場合はtrue,していない場合はfalse。</returns>
        private Boolean IsOverSize(String path)
        {
            Int64 size = CgFileUtil.GetSize(path);
            // The limit is inclusive: at the default 500000, a file of exactly 500000 bytes
            // already counts as full. The size is checked before writing, so the entry that pushes
            // a file past the limit still goes into that file.
            return size >= MaxByte;
        }

        /// <summary>
        /// シスログ出力メッソッド
        /// </summary>
        /// <param name="log">ログ文字列</param>
        /// <param name="level">レベル</param>
        /// <param name="path">パス</param>
        /// <param name="append">追記書込みの場合はture,それ以外はfalse。</param>
        private void WriteInternal(String log, EgLevel level, String path, Boolean append)
        {
            // ログの出力元の情報を取得
            System.Diagnostics.StackFrame syslog = null;
            String fileName = "不明";
            String methodName = "不明";
            String fileLine = "不明";
            String machineName = "不明";
            try
            {
                // リフレクションを利用して、ログを出力したソースコードのファイル名、行番号、LogMethodを取得
                // ※StackTraceのインスタンス作成時、trueを入れないと行番号・カラム番号は取れません。
                // WriteInternalメソッドを挟んでいることから1 + 1で２段過去のフレームを取得

                syslog = new System.Diagnostics.StackFrame(2, true);
                // If any step throws, the values set before it are kept and the remaining ones
                // keep their placeholder. GetFileName can also return null when no source
                // information is available, which leaves the file name line empty.
                fileName = syslog.GetFileName();
                methodName = CgConvertUtil.ToString(syslog.GetMethod());
                fileLine = CgConvertUtil.ToString(syslog.GetFileLineNumber());
                machineName = System.Environment.MachineName;
            }
            catch (Exception)
            {
                // リフレクションの取得に失敗してもその段階のログは出力
            }
            finally
            {
                syslog = null;
            }

            // 出力フォーマット用の文字列
            EgDateTimeFormat format = EgDateTimeFormat.YYYY2MM2DD_24HH6MM6SS;
            StringBuilder builder = new StringBuilder();
            // Each header line ends in CRLF. The log text starts on the line after the content
            // label and is followed by one more CRLF, so consecutive entries in a file are
            // separated only by these line breaks.
            builder.Append("[発生  日時]" + CgDateTimeUtil.ToString(DateTime.Now, format) + "\r\n");
            builder.Append("[レ  ベ  ル]" + level.ToString() + "\r\n");
            builder.Append("[マシン名称]" + machineName + "\r\n");
            builder.Append("[ファイル名]" + fileName + "\r\n");
            builder.Append("[メソッド名]" + methodName + "\r\n");
            builder.Append("[ライン番号]" + fileLine + "\r\n");
            builder.Append("[内      容]" + "\r\n" + log  + "\r\n");

            // The target's directory is passed to CgDirectoryUtil.Create before every write. The
            // whole entry then goes out in one WriteText call, using the logger's Encode and the
            // append flag chosen earlier.
            CgDirectoryUtil.Create(CgFileUtil.GetDirectory(path));
            CgFileUtil.WriteText(builder.ToString(), path, Encode, append);
        }
        #endregion
        #endregion
    }
}
