/*
 * Abstract base for entities that adds the bookkeeping each entity carries: a logical-delete flag,
 * who created and last updated it (machine name, user name and timestamp), a row number, and the
 * request and result codes attached to it. The default constructor fills these with neutral
 * values: false, empty strings, CgDbUtil.MinDateTime, 0 and None. The copy constructor lets the
 * base copy first, then copies each field from the source. Every setter assigns only when the new
 * value differs, with strings compared through CgStringUtil.IsEquals. Disposal mirrors AcCriteria:
 * local termination on the explicit path, then the base DisposeCore.
 */
using System;
using Milavel.General.ComFramework.Bases;
using Milavel.General.ComFramework.Databases;
using Milavel.General.ComFramework.Utils;
using Milavel.General.ComFramework.Loggers;
using Milavel.Solution.Common.Framework.Definitions;

namespace Milavel.Solution.Common.Entity.Bases {
	/// <summary>
	/// エンティティクラステンプレート
	/// </summary>
	[System.Runtime.InteropServices.ComVisible(true)]
	public abstract class AcEntity : AgEntity, IgEntity {

		#region 構築／消滅

		/// <summary>
		/// 構築
		/// </summary>
		protected AcEntity() {

			// 初期化
			InitializeInstance();
		}

		/// <summary>
		/// コピー構築
		/// </summary>
		protected AcEntity(AcEntity source) : base(source){

			// 複製
			CloneInstance(source);
		}

		/// <summary>
		/// 消滅
		/// </summary>
		~AcEntity() {

			// 廃棄
			Dispose(false);
		}

		/// <summary>
		/// 廃棄（Disposableパターン用）
		/// </summary>
		/// <param name="disposing">[明示的破棄／暗黙的破棄]を指定</param>
		protected override void DisposeCore(bool disposing) {
			// Only the explicit path runs TerminateInstance; both paths end in the base
			// DisposeCore.
			if (disposing) {
				// 終了化
				TerminateInstance();
			}
			// 基底のリソースを解放
			base.DisposeCore(disposing);
		}
		#endregion

		#region インスタンス変数
		private bool _isDeleted;                         // 論理削除フラグ
		private string _createMachineName;               // 作成者（機器名）
		private string _createUserName;                  // 作成者（ユーザ名）
		private DateTime _createDateTime;                // 作成日時
		private string _updateMachineName;               // 更新者（機器名）
		private string _updateUserName;                  // 更新者（ユーザ名）
		private DateTime _updateDateTime;                // 更新日時
		/// <summary>
		/// Row number defaults to 0; the setter enforces no range.
		/// </summary>
		private int _entityRowNo;                        // 行No
		private EcEntityRequest _entityRequest;           // エンティティリクエスト
		private EcEntityResult _entityResult;             // エンティティ応答
		#endregion

		#region パブリックプロパティ

		#region IsDeleted(Property)
		/// <summary>
		/// 論理削除フラグ
		/// </summary>
		public bool IsDeleted {
			get {
				return _isDeleted;
			}
			set {
				bool wkValue = value;
				if (wkValue != _isDeleted) {
					_isDeleted = wkValue;
				}
			}
		}
		#endregion

		#region CreateMachineName(Property)
		/// <summary>
		/// 作成者（機器名）
		/// </summary>
		public string CreateMachineName {
			get {
				return _createMachineName;
			}
			set {
				string wkValue = value;
				// Strings are compared with CgStringUtil.IsEquals rather than ==; the field
				// changes only when that call reports a difference, and the setter has no other
				// effect.
				if (CgStringUtil.IsEquals(wkValue, _createMachineName) == false) {
					_createMachineName = wkValue;
				}
			}
		}
		#endregion

		#region CreateUserName(Property)
		/// <summary>
		/// 作成者（ユーザ名）
		/// </summary>
		public string CreateUserName {
			get {
				return _createUserName;
			}
			set {
				string wkValue = value;
				if (CgStringUtil.IsEquals(wkValue, _createUserName) == false) {
					_createUserName = wkValue;
				}
			}
		}
		#endregion

		#region CreateDateTime(Property)
		/// <summary>
		/// 作成日時
		/// </summary>
		public DateTime CreateDateTime {
			get {
				return _createDateTime;
			}
			set {
				DateTime wkValue = value;
				// DateTime inequality compares ticks and ignores Kind, so a value that differs
				// only in Kind leaves the field unchanged.
				if (wkValue != _createDateTime) {
					_createDateTime = wkValue;
				}
			}
		}
		#endregion

		#region UpdateMachineName(Property)
		/// <summary>
		/// 更新者（機器名）
		/// </summary>
		public string UpdateMachineName {
			get {
				return _updateMachineName;
			}
			set {
				string wkValue = value;
				if (CgStringUtil.IsEquals(wkValue, _updateMachineName) == false) {
					_updateMachineName = wkValue;
				}
			}
		}
		#endregion

		#region UpdateUserName(Property)
		/// <summary>
		/// 更新者（ユーザ名）
		/// </summary>
		public string UpdateUserName {
			get {
				return _updateUserName;
			}
			set {
				string wkValue = value;
				if (CgStringUtil.IsEquals(wkValue, _updateUserName) == false) {
					_updateUserName = wkValue;
				}
			}
		}
		#endregion

		#region UpdateDateTime(Property)
		/// <summary>
		/// 更新日時
		/// </summary>
		public DateTime UpdateDateTime {
			get {
				return _updateDateTime;
			}
			set {
				DateTime wkValue = value;
				if (wkValue != _updateDateTime) {
					_updateDateTime = wkValue;
				}
			}
		}
		#endregion

		#region EntityRowNo(Property)
		/// <summary>
		/// 行番号
		/// </summary>
		public int EntityRowNo {
			get {
				return _entityRowNo;
			}
			set {
				int wkValue = value;
				if (wkValue != _entityRowNo) {
					_entityRowNo = wkValue;
				}
			}
		}
		#endregion

		#region EntityRequest(Property)
		/// <summary>
		/// エンティティリクエスト
		/// </summary>
		public EcEntityRequest EntityRequest {
			get {
				return _entityRequest;
			}
			set {
				EcEntityRequest wkValue = value;
				if (wkValue != _entityRequest) {
					_entityRequest = wkValue;
				}
			}
		}
		#endregion

		#region EntityResult(Property)
		/// <summary>
		/// エンティティ応答
		/// </summary>
		public EcEntityResult EntityResult {
			get {
				return _entityResult;
			}
			set {
				EcEntityResult wkValue = value;
				if (wkValue != _entityResult) {
					_entityResult = wkValue;
				}
			}
		}
		#endregion

		#region ロガー
		/// <summary>
		/// ロガー
		/// </summary>
		protected virtual IgLogger Logger {
			get {
				// Resolved from the global log manager by CcConstUtil.LOG_KEY on each access, the
				// same lookup AcCriteria uses; subclasses may override it.
				return CgLogManager.Global[CcConstUtil.LOG_KEY];
			}
		}
		#endregion
		#endregion

		#region プライベートメソッド
		/// <summary>
		/// インスタンス初期化
		/// </summary>
		private void InitializeInstance() {

			// 初期化
			_isDeleted = false;
			// String fields start as empty strings rather than null.
			_createMachineName = "";
			_createUserName = "";
			// Dates start at CgDbUtil.MinDateTime rather than default(DateTime), so an unset
			// creation or update time holds the value that helper defines.
			_createDateTime = CgDbUtil.MinDateTime;
			_updateMachineName = "";
			_updateUserName = "";
			_updateDateTime = CgDbUtil.MinDateTime;
			_entityRowNo = 0;
			// Request and result both start as None until a caller assigns them.
			_entityRequest = EcEntityRequest.None;
			_entityResult = EcEntityResult.None;
		}

		// 複製
		private void CloneInstance(AcEntity source) {

			// 複製
			_isDeleted = source._isDeleted;
			// Strings are immutable, so sharing the source's string references leaves the copy
			// independent; a null source throws here after the base copy constructor has run.
			_createMachineName = source._createMachineName;
			_createUserName = source._createUserName;
			_createDateTime = source._createDateTime;
			_updateMachineName = source._updateMachineName;
			_updateUserName = source._updateUserName;
			_updateDateTime = source._updateDateTime;
			_entityRowNo = source._entityRowNo;
			_entityRequest = source._entityRequest;
			_entityResult = source._entityResult;
		}

		// インスタンス終了化
		private void TerminateInstance() {
		}
		#endregion
	}
}
