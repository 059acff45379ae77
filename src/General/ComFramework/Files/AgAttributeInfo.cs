/*
 * Reads a path's FileAttributes once, when the object is built, and exposes them both as the raw
 * flag value and as one Boolean property per flag. Each Is property masks the stored value with a
 * single FileAttributes member and reports true when that bit is set, so several can be true at
 * once: a hidden read-only file gives both IsHidden and IsReadOnly true. The value is a snapshot,
 * so later changes to the file on disk are not seen until a new instance is built. Subclasses only
 * supply construction, because all the behaviour lives here.
 */
using System;
using System.IO;

namespace Milavel.General.ComFramework.Files
{
    /// <summary>
    /// 抽象属性情報クラス
    /// </summary>
    public abstract class AgAttributeInfo : IgAttributeInfo
    {
        #region acctors
        // --------------------------------------------
        // 初期化と解放
        // --------------------------------------------
        /// <summary>
        /// 抽象属性情報クラスコンストラクタ
        /// </summary>
        protected AgAttributeInfo(String path)
        {
            // File.GetAttributes runs inside the constructor, so a path that does not exist or
            // cannot be read makes construction itself throw, and no instance is produced.
            InitializeInstance(path);
        }
        /// <summary>
        /// 抽象属性情報クラスデストラクタ
        /// </summary>
        ~AgAttributeInfo()
        {
        }
        #endregion
        #region fields
        // --------------------------------------------
        // フィールド
        // --------------------------------------------
        /// <summary>
        /// ファイル属性
        /// </summary>
        private FileAttributes _attribues;
        #endregion
        #region properties
        // --------------------------------------------
        // プロパティ
        // --------------------------------------------
        /// <summary>
        /// 属性プロパティ
        /// </summary>
        public FileAttributes Attributes
        {
            get
            {
                // Returns the combined flags exactly as they were read at construction. Callers
                // can test any flag not covered by an Is property with their own mask.
                return _attribues;
            }
        }

        /// <summary>
        /// アーカイブ属性の有無を取得するプロパティ
        /// </summary>
        public Boolean IsArchive
        {
            get
            {
                // FileAttributes is an int-backed enum and every member lies below the sign bit,
                // so the bitwise AND yields either zero or the flag's own positive value.
                // Comparing with zero is therefore enough to detect the bit.
                if ((_attribues & FileAttributes.Archive) > 0)
                {
                    return true;
                }
                else return false;
            }
        }
        /// <summary>
        /// 圧縮属性の有無を取得するプロパティ
        /// </summary>
        public Boolean IsCompressed
        {
            get
            {
                if ((_attribues & FileAttributes.Compressed) > 0)
                {
                    return true;
                }
                else return false;
            }
        }
        /// <summary>
        ///予約済み属性の有無を取得するプロパティ
        /// </summary>
        public Boolean IsDevice
        {
            get
            {
                if ((_attribues & FileAttributes.Device) > 0)
                {
                    return true;
                }
                else return false;
            }
        }
        /// <summary>
        /// ディレクトリ属性の有無を取得するプロパティ
        /// </summary>
        public Boolean IsDirectory
        {
            get
            {
                // A directory path sets this bit, so the same class can describe folders as well
                // as files.
                if ((_attribues & FileAttributes.Directory) > 0)
                {
                    return true;
                }
                else return false;
            }
        }
        /// <summary>
        /// 暗号化属性の有無を取得するプロパティ
        /// </summary>
        public Boolean IsEncrypted
        {
            get
            {
                if ((_attribues & FileAttributes.Encrypted) > 0)
                {
                    return true;
                }
                else return false;
            }
        }
        /// <summary>
        /// 隠し属性の有無を取得するプロパティ
        /// </summary>
        public Boolean IsHidden
        {
            get
            {
                if ((_attribues & FileAttributes.Hidden) > 0)
                {
                    return true;
                }
                else return false;
            }
        }
        /// <summary>
        /// 標準属性の有無を取得するプロパティ
        /// </summary>
        public Boolean IsNormal
        {
            get
            {
                // Normal is tested as one bit like the others. The check does not look at whether
                // any other bits are also set.
                if ((_attribues & FileAttributes.Normal) > 0)
                {
                    return true;
                }
                else return false;
            }
        }
        /// <summary>
        /// インデックス未作成属性を取得するプロパティ
        /// </summary>
        public Boolean IsNotContentIndexed
        {
            get
            {
                if ((_attribues & FileAttributes.NotContentIndexed) > 0)
                {
                    return true;
                }
                else return false;
            }
        }
        /// <summary>
        /// オフライン属性の有無を取得するプロパティ
        /// </summary>
        public Boolean IsOffline
        {
            get
            {
                if ((_attribues & FileAttributes.Offline) > 0)
                {
                    return true;
                }
                else return false;
            }
        }
        /// <summary>
        /// 読み取り専用属性の有無を取得するプロパティ
        /// </summary>
        public Boolean IsReadOnly
        {
            get
            {
                if ((_attribues & FileAttributes.ReadOnly) > 0)
                {
                    return true;
                }
                else return false;
            }
        }
        /// <summary>
        /// リパースポイント属性の有無を取得するプロパティ
        /// </summary>
        public Boolean IsReparsePoint
        {
            get
            {
                if ((_attribues & FileAttributes.ReparsePoint) > 0)
                {
                    return true;
                }
                else return false;
            }
        }
        /// <summary>
        /// スパース ファイル属性の有無を取得するプロパティ
        /// </summary>
        public Boolean IsSparseFile
        {
            get
            {
                if ((_attribues & FileAttributes.SparseFile) > 0)
                {
                    return true;
                }
                else return false;
            }
        }
        /// <summary>
        /// システム ファイル属性の有無を取得するプロパティ
        /// </summary>
        public Boolean IsSystem
        {
            get
            {
                if ((_attribues & FileAttributes.System) > 0)
                {
                    return true;
                }
                else return false;
            }
        }
        /// <summary>
        /// 一時ファイル属性の有無を取得するプロパティ
        /// </summary>
        public Boolean IsTemporary
        {
            get
            {
                if ((_attribues & FileAttributes.Temporary) > 0)
                {
                    return true;
                }
                else return false;
            }
        }
        #endregion
        #region methods
        // --------------------------------------------
        // メソッド
        // --------------------------------------------
        #region 内部実装
        /// <summary>
        /// データの初期化
        /// </summary>
        /// <param name="path">パス</param>
        private void InitializeInstance(String path)
        {
            // The path itself is not kept; only the returned flags survive. A caller that needs
            // the path later must hold it separately.
            _attribues = File.GetAttributes(path);
        }
        #endregion
        #endregion
    }
}
