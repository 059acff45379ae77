/*
 * Abstract base for search criteria that carries two filter settings for subclasses: whether
 * built-in items are included and which active status to match. The default constructor sets them
 * to false and EcActiveStatus.All. The copy constructor lets the base class copy its part first,
 * then copies both fields from the source. Disposal runs the local termination step only on the
 * explicit path, then always hands over to the base DisposeCore.
 */
using System;
using Milavel.General.ComFramework.Bases;
using Milavel.General.ComFramework.Loggers;
using Milavel.Solution.Common.Framework.Definitions;

namespace Milavel.Solution.Common.Entity.Bases {
	/// <summary>
	/// 検索条件クラステンプレート
	/// </summary>
	[Serializable()]
	[System.Runtime.InteropServices.ComVisible(true)]
	public abstract class AcCriteria: AgCriteria, IgCriteria {

		#region 構築／消滅

		/// <summary>
		/// 構築
		/// </summary>
		protected AcCriteria() {

			// 初期化
			InitializeInstance();
		}

		/// <summary>
		/// コピー構築
		/// </summary>
		protected AcCriteria(AcCriteria source) : base(source) {

			// 複製
			CloneInstance(source);
		}

		/// <summary>
		/// 消滅
		/// </summary>
		~AcCriteria() {

			// 廃棄
			Dispose(false);
		}

		/// <summary>
		/// 廃棄（Disposableパターン用）
		/// </summary>
		/// <param name="disposing">[明示的破棄／暗黙的破棄]を指定</param>
		protected override void DisposeCore(bool disposing) {

			// TerminateInstance runs only when disposing is true; when it is false, only the base
			// cleanup below runs.
			if (disposing) {

				// 終了化
				TerminateInstance();
			}

			// 基底のリソースを解放
			base.DisposeCore(disposing);
		}

		#endregion

		#region インスタンス変数
		private bool _isBuiltinIncluded;                   // 組込みを含むフラグ(Default=false) with Get/Set
		private EcActiveStatus _activeStatus;      // アクティブステータス
		#endregion

		#region パブリックプロパティ

		#region ロガー
		/// <summary>
		/// ロガー
		/// </summary>
		protected virtual IgLogger Logger {
			get {
				// Looks the logger up from the global manager by a fixed key on every get; it is
				// virtual so a subclass can return a different logger.
				return CgLogManager.Global[CcConstUtil.LOG_KEY];
			}
		}
		#endregion

		#region IsBuiltinIncluded(Property)
		/// <summary>
		/// 組込みを含むフラグ(Default=false)
		/// </summary>
		public bool IsBuiltinIncluded {
			get {
				return _isBuiltinIncluded;
			}
			set {
				bool wkValue = value;
				// Assigns only when the value differs; the setter has no other side effect, so the
				// result matches a plain assignment.
				if (wkValue != _isBuiltinIncluded) {
					_isBuiltinIncluded = wkValue;
				}
			}
		}
		#endregion

		#region ActiveStatus(Property)
		/// <summary>
		/// アクティブステータス
		/// </summary>
		public EcActiveStatus ActiveStatus {
			get {
				return _activeStatus;
			}
			set {
				EcActiveStatus wkValue = value;
				if (wkValue != _activeStatus) {
					_activeStatus = wkValue;
				}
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
			_isBuiltinIncluded = false;
			_activeStatus = EcActiveStatus.All;
		}

		// 複製
		private void CloneInstance(AcCriteria source) {

			// 複製
			_isBuiltinIncluded = source._isBuiltinIncluded;
			// Reads the source's fields directly, so a null source throws NullReferenceException
			// here; the base copy constructor has already run by this point.
			_activeStatus = source._activeStatus;
		}

		// インスタンス終了化
		private void TerminateInstance() {
		}
		#endregion
	}
}
