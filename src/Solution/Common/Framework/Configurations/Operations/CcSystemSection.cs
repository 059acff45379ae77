using System;
using Milavel.General.ComFramework.Configurations;

namespace Milavel.Solution.Common.Framework.Configurations.Operations
{
	/// <summary>
	/// システムセクションクラス
	/// </summary>
	public class CcSystemSection : AcSection, IcSystemSection
	{
		//--------------------------------------------------------------
		// Constants
		//--------------------------------------------------------------
		/// <summary>
		///	セクション名
		/// </summary>
		private const string _SECTION = "System";
		//--------------------------------------------------------------
		// Fields
		//--------------------------------------------------------------
		/// <summary>
		/// 背景色
		/// </summary>
		private string _backColor;

		//--------------------------------------------------------------
		// Constructors and Destructor
		//--------------------------------------------------------------
		/// <summary>
		/// コンストラクタ
		/// </summary>
		public CcSystemSection() : base()
		{
			InitializeInstance();
		}

		/// <summary>
		/// ベースとなるコンストラクタ
		/// </summary>
		/// <param name="source">複製元</param>
		protected CcSystemSection(CcSystemSection source)
			: base(source)
		{
			CloneInstance(source);
		}

		~CcSystemSection()
		{
		}

		//--------------------------------------------------------------
		// Properties
		//--------------------------------------------------------------
		/// <summary>
		/// 背景色
		/// </summary>
		/// <remarks>
		/// 設定は変更時のみ有効
		/// </remarks>
		public string BackColor
		{
			get
			{
				return _backColor;
			}
			set
			{
				// Assigns only when the value differs.
				string value2 = value;
				if (!object.Equals(_backColor, value2))
				{
					_backColor = value2;
				}
			}
		}

		//--------------------------------------------------------------
		// Public Methods
		//--------------------------------------------------------------
		/// <summary>
		///  読み込み
		/// </summary>
		/// <param name="ownerConfiguration">所有構成ファイル</param>
		public override void Load(IgConfiguration ownerConfiguration)
		{
			// This section reads and writes nothing, so BackColor never comes from or goes to the
			// file.
			IgXmlConfiguration cfg = ownerConfiguration as IgXmlConfiguration;
		}
		/// <summary>
		/// 構成ファイルへ保存
		/// </summary>
		/// <param name="ownerConfiguration">所有構成ファイル</param>
		public override void Save(IgConfiguration ownerConfiguration)
		{
			IgXmlConfiguration cfg = ownerConfiguration as IgXmlConfiguration;
		}

		/// <summary>
		/// インスタンスを複製する
		/// </summary>
		/// <returns></returns>
		/// <remarks>
		/// ISectionの宣言部分
		/// </remarks>
		public override object Clone()
		{
			// BackColor is copied by the clone from the source.
			return new CcSystemSection(this);
		}

		//--------------------------------------------------------------
		// Private Methods
		//--------------------------------------------------------------
		private void InitializeInstance()
		{
		}

		private void CloneInstance(CcSystemSection source)
		{
			_backColor = source._backColor;
		}
	}
}
