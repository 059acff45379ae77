using Milavel.General.ComFramework.Configurations;
using Milavel.Solution.Common.Framework.Definitions;

namespace Milavel.Solution.Common.Framework.Configurations.Commons
{
	/// <summary>
	/// 共通に用いる基本(DB)接続を持つ構成ファイルです。
	/// </summary>
	/// <remarks>
	/// 基本データベースセクション内容から構成ファイルを実装していきます。
	/// 個別で機能実装を行う場合は、専らこの内容を継承の基づき、機能追加する
	/// ような感じになるため、このインスタンスメソッド内容を理解する必要がある。
	/// </remarks>
	public class CcCommonConfiguration : AcXmlConfiguration, IcCommonConfiguration
	{
		//--------------------------------------------------------------
		// Fields
		//--------------------------------------------------------------
		/// <summary>
		/// データベースセクション
		/// </summary>
		private IcDatabaseSection _databaseSection;
		/// <summary>
		/// ログセクション
		/// </summary>
		private IcLogSection _logSection;

		//--------------------------------------------------------------
		// Constructors and Destructor
		//--------------------------------------------------------------
		/// <summary>
		/// ベースとなるコンストラクタ
		/// </summary>
		public CcCommonConfiguration()
			: base(CcConstUtil.COMMON_CONFIGURATION_NAME,
				CcConstUtil.COMMON_CONFIGURATION_PATH)
		{
			InitializeInstance();
		}

		/// <summary>
		/// 複製コンストラクタ
		/// </summary>
		/// <param name="source">複製元</param>
		protected CcCommonConfiguration(CcCommonConfiguration source)
			: base(source)
		{
			CloneInstance(source);
		}
		/// <summary>
		/// 最終処理ハンドラ
		/// </summary>
		~CcCommonConfiguration()
		{
			// From the finalizer, disposing is false, so the section fields are left alone.
			Dispose(false);
		}
		/// <summary>
		/// 独自の解放処理を行う
		/// </summary>
		/// <param name="disposing">false:最終処理</param>
		protected override void DisposeCore(bool disposing)
		{
			if (disposing)
			{
				TerminateInstance();
			}
			base.DisposeCore(disposing);
		}

		//--------------------------------------------------------------
		// Properties
		//--------------------------------------------------------------
		/// <summary>
		/// 基本データベースセクション
		/// </summary>
		public IcDatabaseSection DatabaseSection
		{
			get { return _databaseSection; }
		}
		/// <summary>
		/// ログセクション
		/// </summary>
		public IcLogSection LogSection
		{
			get { return _logSection; }
		}

		//--------------------------------------------------------------
		// Public Methods
		//--------------------------------------------------------------
		/// <summary>
		/// インスタンスを複製する
		/// </summary>
		/// <returns></returns>
		/// <remarks>
		/// ICloneableの宣言部分
		/// </remarks>
		public override object Clone()
		{
			// The sections are cloned, so the copy shares no section state with the source.
			return new CcCommonConfiguration(this);
		}

		//--------------------------------------------------------------
		// Private Methods
		//--------------------------------------------------------------
		/// <summary>
		/// 構成ファイルの内容を読み込む
		/// </summary>
		protected override void LoadSection()
		{
			// Load order matches save order, database first and then log.
			_databaseSection.Load(this);
			_logSection.Load(this);
		}
		/// <summary>
		/// 構成ファイルの内容を書き込む
		/// </summary>
		protected override void SaveSection()
		{
			_databaseSection.Save(this);
			_logSection.Save(this);
		}
		/// <summary>
		/// インスタンスを初期化する
		/// </summary>
		private void InitializeInstance()
		{
			// The sections are created in the constructor, so the properties are non-null until
			// Dispose sets them to null.
			_databaseSection = new CcDatabaseSection();
			_logSection = new CcLogSection();
		}
		/// <summary>
		/// インスタンスを複製する
		/// </summary>
		/// <param name="source">複製元</param>
		private void CloneInstance(CcCommonConfiguration source)
		{
			_databaseSection = (IcDatabaseSection)source._databaseSection.Clone();
			_logSection = (IcLogSection)source._logSection.Clone();
		}
		/// <summary>
		/// インスタンスを終了する
		/// </summary>
		private void TerminateInstance()
		{
			// After Dispose, both properties return null.
			_databaseSection = null;
			_logSection = null;
		}
	}
}
