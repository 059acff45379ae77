using Milavel.General.ComFramework.Configurations;
using Milavel.Solution.Common.Framework.Definitions;

namespace Milavel.Solution.Common.Framework.Configurations.Operations
{
	/// <summary>
	/// 運行管理の構成ファイルです。
	/// </summary>
	/// <remarks>
	/// システムセクションとディレクトリセクションから構成ファイルを実装します。
	/// </remarks>
	public class CcOperationConfiguration : AcXmlConfiguration, IcOperationConfiguration
	{
		//--------------------------------------------------------------
		// Fields
		//--------------------------------------------------------------
		/// <summary>
		/// システムセクション
		/// </summary>
		private IcSystemSection _systemSection;
		/// <summary>
		/// ディレクトリセクション
		/// </summary>
		private IcDirectorySection _directorySection;

		//--------------------------------------------------------------
		// Constructors and Destructor
		//--------------------------------------------------------------
		/// <summary>
		/// ベースとなるコンストラクタ
		/// </summary>
		public CcOperationConfiguration()
			: base(CcConstUtil.OPERATION_CONFIGURATION_NAME,
				CcConstUtil.OPERATION_CONFIGURATION_PATH)
		{
			InitializeInstance();
		}

		/// <summary>
		/// 複製コンストラクタ
		/// </summary>
		/// <param name="source">複製元</param>
		protected CcOperationConfiguration(CcOperationConfiguration source)
			: base(source)
		{
			CloneInstance(source);
		}
		/// <summary>
		/// 最終処理ハンドラ
		/// </summary>
		~CcOperationConfiguration()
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
		/// システムセクション
		/// </summary>
		public IcSystemSection SystemSection
		{
			get { return _systemSection; }
		}
		/// <summary>
		/// ディレクトリセクション
		/// </summary>
		public IcDirectorySection DirectorySection
		{
			get { return _directorySection; }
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
			return new CcOperationConfiguration(this);
		}

		//--------------------------------------------------------------
		// Private Methods
		//--------------------------------------------------------------
		/// <summary>
		/// 構成ファイルの内容を読み込む
		/// </summary>
		protected override void LoadSection()
		{
			// システム
			_systemSection.Load(this);

			// ディレクトリ
			_directorySection.Load(this);
		}
		/// <summary>
		/// 構成ファイルの内容を書き込む
		/// </summary>
		protected override void SaveSection()
		{
			// システム
			_systemSection.Save(this);

			// ディレクトリ
			_directorySection.Save(this);
		}
		/// <summary>
		/// インスタンスを初期化する
		/// </summary>
		private void InitializeInstance()
		{
			// The sections are created in the constructor, so the properties are non-null until
			// Dispose sets them to null.
			_systemSection = new CcSystemSection();
			_directorySection = new CcDirectorySection();
		}
		/// <summary>
		/// インスタンスを複製する
		/// </summary>
		/// <param name="source">複製元</param>
		private void CloneInstance(CcOperationConfiguration source)
		{
			_systemSection = (IcSystemSection)source._systemSection.Clone();
			_directorySection = (IcDirectorySection)source._directorySection.Clone();
		}

		/// <summary>
		/// インスタンスを終了する
		/// </summary>
		private void TerminateInstance()
		{
			_systemSection = null;
			_directorySection = null;
		}
	}
}
