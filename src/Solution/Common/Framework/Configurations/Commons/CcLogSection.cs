/*
 * Holds the log settings of the common configuration: output directory, level, maximum file size
 * and number of files kept. Load reads each value from the LogSection element of an XML
 * configuration, passing a default for every key and replacing an invalid directory with the
 * default one. Save writes the same four keys back into one section, so a saved file loads back
 * the same values. The constructor seeds the defaults so the properties are usable before Load,
 * and Clone copies all four fields into a new instance.
 */
using Milavel.General.ComFramework.Configurations;
using Milavel.General.ComFramework.Files;
using Milavel.General.ComFramework.Loggers;
using Milavel.General.ComFramework.Utils;
using Milavel.General.WinFramework.Applications.Informations;

namespace Milavel.Solution.Common.Framework.Configurations.Commons
{
    public class CcLogSection : AcSection, IcLogSection
    {
        #region const
        /// <summary>
        /// With Off as the default, nothing is logged until the configuration raises the level.
        /// </summary>
        private const EgLevel _DEFAULT_LEVEL = EgLevel.Off;
        /// <summary>
        /// These defaults seed the constructor and are also passed as the fallbacks in Load.
        /// </summary>
        private const long _DEFAULT_MAX_BYTE = 300000;
        private const long _DEFAULT_MAX_COUNT = 3;

        private const string _SECTION = "LogSection";
        private const string _KEY_DIRECTORY = "Directory";
        private const string _KEY_LEVEL = "Level";
        private const string _KEY_MAX_BYTE = "MaxByte";
        private const string _KEY_MAX_COUNT = "MaxCount";
        #endregion

        #region field
        private string _directory;
        private EgLevel _level;
        private long _maxByte;
        private long _maxCount;
        #endregion

        #region readonly
        /// <summary>
        /// Built per instance from the global information provider when the section is created, so
        /// logs default to a logs folder beside the application.
        /// </summary>
        private readonly string _DEFAULT_DIRECTORY =
            CgFileUtil.JoinPath(CgInformationManager.Global.Provider.ApplicationDirectory, "logs");
        #endregion

        #region constructor
        public CcLogSection()
        {
            this.InitializeInstance();
        }
        #endregion

        #region destructor
        ~CcLogSection()
        {
        }
        #endregion

        #region property
        public string Directory
        {
            get { return _directory; }
        }
        public EgLevel Level
        {
            get { return _level; }
        }
        public long MaxByte
        {
            get { return _maxByte; }
        }
        public long MaxCount
        {
            get { return _maxCount; }
        }
        #endregion

        #region method

        #region public
        public override void Load(IgConfiguration ownerConfiguration)
        {
            // Load and Save rely on the owner being an IgXmlConfiguration, because as yields null
            // for any other type.
            IgXmlConfiguration xcf =
                ownerConfiguration as IgXmlConfiguration;

            //ログファイルの出力ディレクトリパス
            string sec = _SECTION;
            string key = _KEY_DIRECTORY;
            string def = _DEFAULT_DIRECTORY;
            string val = xcf.GetValue(sec, key, def);

            // A configured directory that is not a valid path is silently replaced by the default
            // one instead of being rejected.
            if (!CgFileUtil.IsValidPath(val))
            {
                val = def;
            }

            _directory = val;

            //ログ出力レベル
            key = _KEY_LEVEL;
            // Uses EgLevel.Off directly, which is the same value as _DEFAULT_LEVEL.
            def = EgLevel.Off.ToString();
            val = xcf.GetValue(sec, key, def);

            // The second argument is the value used when the text does not convert to an EgLevel.
            _level = CgConvertUtil.ToEnum(val, EgLevel.Off);

            //ログファイルの最大使用サイズ [Byte]
            key = _KEY_MAX_BYTE;
            def = _DEFAULT_MAX_BYTE.ToString();
            val = xcf.GetValue(sec, key, def);

            // With the key absent, the default text 300000 is read and converts back to 300000.
            _maxByte = CgConvertUtil.ToLong(val, _DEFAULT_MAX_BYTE);

            //ログファイル最大保持数
            key = _KEY_MAX_COUNT;
            def = _DEFAULT_MAX_COUNT.ToString();
            val = xcf.GetValue(sec, key, def);

            _maxCount = CgConvertUtil.ToLong(val, _DEFAULT_MAX_COUNT);
        }
        public override void Save(IgConfiguration ownerConfiguration)
        {
            IgXmlConfiguration xcf =
                ownerConfiguration as IgXmlConfiguration;

            //ログファイルの出力パス
            xcf.WriteStartSection(_SECTION);

            // The keys match the ones Load reads, so a saved section round-trips all four values.
            xcf.WriteItem(_KEY_DIRECTORY, _directory);

            xcf.WriteItem(_KEY_LEVEL, _level.ToString());

            xcf.WriteItem(_KEY_MAX_BYTE, _maxByte.ToString());

            xcf.WriteItem(_KEY_MAX_COUNT, _maxCount.ToString());

            xcf.WriteEndSection();
        }

        /// <summary>
        /// Goes through the protected copy constructor, which copies the four fields instead of
        /// running InitializeInstance.
        /// </summary>
        public override object Clone()
        {
            return new CcLogSection(this);
        }
        #endregion
        
        #region protected
        protected CcLogSection(CcLogSection source)
        {
            this.CloneInstance(source);
        }
        #endregion

        #region private
        private void InitializeInstance()
        {
            //ディレクトリの初期化
            _directory = _DEFAULT_DIRECTORY;

            //ログ出力レベルの初期化
            _level = _DEFAULT_LEVEL;

            _maxByte = _DEFAULT_MAX_BYTE;

            _maxCount = _DEFAULT_MAX_COUNT;
        }
        private void CloneInstance(CcLogSection source)
        {
            //ディレクトリをコピー
            _directory = source._directory;

            //ログ出力レベルをコピー
            _level = source._level;

            _maxByte = source._maxByte;

            _maxCount = source._maxCount;
        }
        #endregion

        #endregion
    }
}
