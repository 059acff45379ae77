/*
 * Holds the import and export folder settings of the operation configuration file, stored under
 * the Directory element: whether import uses a drive, the import drive, the import folder and the
 * export folder. The defaults are true and empty strings. They are set at construction and reused
 * by Load for each missing key, so an absent file and absent keys give the same values. Save
 * writes all four items back under the same key constants Load reads, and Clone copies them
 * through the copy constructor.
 */
using System;
using Milavel.General.ComFramework.Configurations;
using Milavel.General.ComFramework.Utils;

namespace Milavel.Solution.Common.Framework.Configurations.Operations
{
	/// <summary>
	/// ディレクトセクションクラス
	/// </summary>
	/// <remarks>
	/// 各業務で使用するディレクトリ系セクション。
	/// </remarks>
	public class CcDirectorySection : AcSection, IcDirectorySection
	{
		//--------------------------------------------------------------
		// Constants
		//--------------------------------------------------------------
		/// <summary>
		///	セクション名
		/// </summary>
		private const string _SECTION = "Directory";
		/// <summary>
		/// 取り込み対象データ（true:リムーバブル、false:独自ディレクトリ）
		/// </summary>
		private const string _KEY_IMPORT_TYPE_DRIVE = "ImportTypeDrive";
		/// <summary>
		/// 取り込み対象ドライブ
		/// </summary>
		private const string _KEY_IMPORT_DRIVE = "ImportDrive";
		/// <summary>
		/// 取り込み対象フォルダ
		/// </summary>
		private const string _KEY_IMPORT_DIRECTORY = "ImportDirctory";
		/// <summary>
		/// 出力対象フォダ
		/// </summary>
		private const string _KEY_EXPORT_DIRECTORY = "ExportDirectory";
		//--------------------------------------------------------------
		// Fields
		//--------------------------------------------------------------
		/// <summary>
		/// 取り込み対象データ
		/// </summary>
		private bool _importTypeDrive;
		/// <summary>
		/// 取り込み対象ドライブ
		/// </summary>
		private string _importDrive;
		/// <summary>
		/// 取り込み対象フォルダ
		/// </summary>
		private string _importDirectory;
		/// <summary>
		/// 出力対象フォダ
		/// </summary>
		private string _exportDirectory;

		//--------------------------------------------------------------
		// Constants
		//--------------------------------------------------------------
		/// <summary>
		/// 取り込み対象データ
		/// </summary>
		private readonly bool _DEFAULT_IMPORT_TYPE_DRIVE = true;
		/// <summary>
		/// 取り込み対象ドライブ 
		/// </summary>
		private readonly string _DEFAULT_IMPORT_DRIVE = "";
		/// <summary>
		/// 取り込み対象フォルダ
		/// </summary>
		private readonly string _DEFAULT_IMPORT_DIRECTORY = "";
		/// <summary>
		/// 出力対象フォダ
		/// </summary>
		private readonly string _DEFAULT_EXPORT_DIRECTORY = "";

		//--------------------------------------------------------------
		// Constructors and Destructor
		//--------------------------------------------------------------
		/// <summary>
		/// コンストラクタ
		/// </summary>
		public CcDirectorySection()
			: base()
		{
			// Defaults are assigned here so the properties are valid before Load runs or when the
			// file does not exist.
			InitializeInstance();
		}

		/// <summary>
		/// ベースとなるコンストラクタ
		/// </summary>
		/// <param name="source">複製元</param>
		protected CcDirectorySection(CcDirectorySection source)
			: base(source)
		{
			CloneInstance(source);
		}

		~CcDirectorySection()
		{
		}

		//--------------------------------------------------------------
		// Properties
		//--------------------------------------------------------------
		/// <summary>
		/// 取り込みタイプがドライブ対象となっている。
		/// </summary>
		/// <remarks>
		/// 設定は変更時のみ有効
		/// </remarks>
		public bool ImportTypeDrive
		{
			get
			{
				return _importTypeDrive;
			}
			set
			{
				bool value2 = value;
				// object.Equals boxes both bools and compares their values, so the field is
				// written only when the new value differs.
				if (!object.Equals(_importTypeDrive, value2))
				{
					_importTypeDrive = value2;
				}
			}
		}
		/// <summary>
		/// 取り込み対象ドライブ
		/// </summary>
		/// <remarks>
		/// 設定は変更時のみ有効
		/// </remarks>
		public string ImportDrive
		{
			get
			{
				return _importDrive;
			}
			set
			{
				string value2 = value;
				// object.Equals compares strings by value and treats two nulls as equal, while
				// null and an empty string count as different.
				if (!object.Equals(_importDrive, value2))
				{
					_importDrive = value2;
				}
			}
		}
		/// <summary>
		/// 取り込み対象ディレクトリ
		/// </summary>
		/// <remarks>
		/// 設定は変更時のみ有効
		/// </remarks>
		public string ImportDirectory
		{
			get
			{
				return _importDirectory;
			}
			set
			{
				string value2 = value;
				if (!object.Equals(_importDirectory, value2))
				{
					_importDirectory = value2;
				}
			}
		}
		/// <summary>
		/// 出力対象ディレクトリ
		/// </summary>
		/// <remarks>
		/// 設定は変更時のみ有効
		/// </remarks>
		public string ExportDirectory
		{
			get
			{
				return _exportDirectory;
			}
			set
			{
				string value2 = value;
				if (!object.Equals(_exportDirectory, value2))
				{
					_exportDirectory = value2;
				}
			}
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
			// The owner must implement IgXmlConfiguration; otherwise cfg is null and the first
			// GetValue call throws NullReferenceException.
			IgXmlConfiguration cfg = ownerConfiguration as IgXmlConfiguration;
			string section = _SECTION;
			string key;
			string initValue;
			bool boolInitValue;

			key = _KEY_IMPORT_TYPE_DRIVE;
			boolInitValue = _DEFAULT_IMPORT_TYPE_DRIVE;
			// The bool overload of GetValue is picked because boolInitValue is typed bool, so the
			// result needs no conversion here.
			this._importTypeDrive = cfg.GetValue(section, key, boolInitValue);

			key = _KEY_IMPORT_DRIVE;
			// ToString on a string returns the same text, so this works like the plain assignments
			// below.
			initValue = _DEFAULT_IMPORT_DRIVE.ToString();
			this._importDrive = cfg.GetValue(section, key, initValue);

			// The key constant is spelled ImportDirctory; Load and Save must keep using the same
			// text, or values already stored in files stop being found.
			key = _KEY_IMPORT_DIRECTORY;
			initValue = _DEFAULT_IMPORT_DIRECTORY;
			this._importDirectory = cfg.GetValue(section, key, initValue);

			key = _KEY_EXPORT_DIRECTORY;
			initValue = _DEFAULT_EXPORT_DIRECTORY;
			this._exportDirectory = cfg.GetValue(section, key, initValue);
		}
		/// <summary>
		/// 構成ファイルへ保存
		/// </summary>
		/// <param name="ownerConfiguration">所有構成ファイル</param>
		public override void Save(IgConfiguration ownerConfiguration)
		{
			IgXmlConfiguration cfg = ownerConfiguration as IgXmlConfiguration;

			// Items are written between WriteStartSection and WriteEndSection so they land inside
			// the Directory element that Load reads.
			cfg.WriteStartSection(_SECTION);

			cfg.WriteItem(_KEY_IMPORT_TYPE_DRIVE, this._importTypeDrive);
			cfg.WriteItem(_KEY_IMPORT_DRIVE, this._importDrive);
			cfg.WriteItem(_KEY_IMPORT_DIRECTORY, this._importDirectory);
			cfg.WriteItem(_KEY_EXPORT_DIRECTORY, this._exportDirectory);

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
			// Clone goes through the copy constructor, which chains AcSection's copy path and then
			// calls CloneInstance.
			return new CcDirectorySection(this);
		}

		private void InitializeInstance()
		{
			_importTypeDrive = _DEFAULT_IMPORT_TYPE_DRIVE;
			_importDrive = _DEFAULT_IMPORT_DRIVE;
			_importDirectory = _DEFAULT_IMPORT_DIRECTORY;
			_exportDirectory = _DEFAULT_EXPORT_DIRECTORY;
		}

		/// <summary>
		/// The four fields are a bool and strings, so copying them gives an independent clone.
		/// </summary>
		private void CloneInstance(CcDirectorySection source)
		{
			_importTypeDrive = source._importTypeDrive;
			_importDrive = source._importDrive;
			_importDirectory = source._importDirectory;
			_exportDirectory = source._exportDirectory;
		}
	}
}
