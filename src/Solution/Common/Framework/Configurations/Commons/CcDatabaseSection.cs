/*
 * Holds the database kind and the connection string for the common configuration file. The
 * constructor sets defaults, so the values are usable before Load runs or when the file is absent.
 * Load replaces them from the DatabaseSection element and falls back to the same defaults for each
 * missing key. The copy constructor behind Clone copies both fields.
 */
using Milavel.General.ComFramework.Configurations;
using Milavel.General.ComFramework.Databases;
using Milavel.General.ComFramework.Utils;

namespace Milavel.Solution.Common.Framework.Configurations.Commons
{
	/// <summary>
	/// 共通の処理部分（データベース部分）を持つ構成内容基底クラスです。
	/// </summary>
	/// <remarks>
	/// 共通のセクション実装部分を構成内容基底クラスで設定します。
	/// </remarks>
	public class CcDatabaseSection : AcSection, IcDatabaseSection
	{
		//--------------------------------------------------------------
		// Constants
		//--------------------------------------------------------------
		/// <summary>
		/// データベースの既定値
		/// </summary>
		private static readonly EgDbKind _DEFAULT_KIND = EgDbKind.OleDb;
		/// <summary>
		///	セクション名
		/// </summary>
		private const string _SECTION = "DatabaseSection";
		/// <summary>
		/// データベースの種類キー
		/// </summary>
		private const string _KEY_KIND = "Kind";
		/// <summary>
		/// データベースの接続文字列キー
		/// </summary>
		private const string _KEY_CONNECTION = "Connection";

		//--------------------------------------------------------------
		// Fields
		//--------------------------------------------------------------
		/// <summary>
		/// データベースの種類
		/// </summary>
		private EgDbKind _kind;
		/// <summary>
		/// データベースの接続文字列
		/// </summary>
		private string _connection;
		/// <summary>
		/// Fallback connection string, used both by InitializeInstance and as Load's default when
		/// the Connection key is missing.
		/// </summary>
		private readonly string _DEFAULT_CONNECTION = "Provider=Microsoft.Jet.OLEDB.4.0;Data Source=[.mdb];Jet OLEDB:Database Password=[pass]";

		//--------------------------------------------------------------
		// Constructors and Destructor
		//--------------------------------------------------------------
		/// <summary>
		/// コンストラクタ
		/// </summary>
		public CcDatabaseSection()
			: base()
		{
			InitializeInstance();
		}

		/// <summary>
		/// ベースとなるコンストラクタ
		/// </summary>
		/// <param name="source">複製元</param>
		protected CcDatabaseSection(CcDatabaseSection source)
			: base(source)
		{
			CloneInstance(source);
		}

		~CcDatabaseSection()
		{
		}

		//--------------------------------------------------------------
		// Properties
		//--------------------------------------------------------------
		/// <summary>
		/// 種類
		/// </summary>
		public EgDbKind Kind
		{
			get { return this._kind; }
		}
		/// <summary>
		/// 接続文字列
		/// </summary>
		public string Connection
		{
			get { return this._connection; }
		}

		//--------------------------------------------------------------
		// Public Methods
		//--------------------------------------------------------------
		/// <summary>
		/// 読み込み
		/// </summary>
		/// <param name="ownerConfiguration">所有構成ファイル</param>
		/// <remarks>
		/// ロードは設定値が存在しない場合が考えられるため、
		/// 既定値にて不明時の値を補うことになる。
		/// </remarks>
		public override void Load(IgConfiguration ownerConfiguration)
		{
			// The owner must implement IgXmlConfiguration; otherwise the as-cast yields null and
			// the first GetValue call throws NullReferenceException.
			IgXmlConfiguration cfg = ownerConfiguration as IgXmlConfiguration;
			string section = _SECTION;
			string key;
			string initValue;

			// データベース種類
			key = _KEY_KIND;
			// OleDb is used twice: as the value GetValue returns when the Kind key is missing, and
			// as the fallback ToEnum receives for text it cannot convert.
			initValue = EgDbKind.OleDb.ToString();
			string tmpValue = cfg.GetValue(section, key, initValue);
			this._kind = CgConvertUtil.ToEnum<EgDbKind>(tmpValue, EgDbKind.OleDb);

			// データベース接続文字列
			key = _KEY_CONNECTION;
			initValue = _DEFAULT_CONNECTION;
			this._connection = cfg.GetValue(section, key, initValue);
		}
		/// <summary>
		/// 構成ファイルへ保存
		/// </summary>
		/// <param name="ownerConfiguration">所有構成ファイル</param>
		public override void Save(IgConfiguration ownerConfiguration)
		{
			IgXmlConfiguration cfg = ownerConfiguration as IgXmlConfiguration;

			cfg.WriteStartSection(_SECTION);

			cfg.WriteEndSection();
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
			// The copy constructor runs AcSection's copy path, then CloneInstance copies the kind
			// and the connection; an enum and an immutable string leave the clone with no mutable
			// state shared with this instance.
			return new CcDatabaseSection(this);
		}

		//--------------------------------------------------------------
		// Private Methods
		//--------------------------------------------------------------
		private void InitializeInstance()
		{
			// These defaults match the ones Load falls back to, so a missing file and missing keys
			// give the same values.
			_kind = EgDbKind.OleDb;
			_connection = _DEFAULT_CONNECTION;
		}

		private void CloneInstance(CcDatabaseSection source)
		{
			// データベースの種類
			this._kind = source._kind;
			// データベースの接続文字列
			this._connection = source._connection;
		}
	}
}
