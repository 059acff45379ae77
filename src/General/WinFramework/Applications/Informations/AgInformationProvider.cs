/*
 * Abstract provider of environment and application facts. Machine and user names come from
 * System.Environment, the host name from DNS, and product data and folder paths from
 * System.Windows.Forms.Application. Each value is read fresh on every access and nothing is
 * cached, except MainForm, which holds whatever was last assigned to it. AgControlManager.Run
 * assigns the main form there. Every getter except MainForm is virtual, so a subclass can replace
 * any single source.
 */
using System;
using System.Windows.Forms;

// 利用するパッケージ
using System.Net;

namespace Milavel.General.WinFramework.Applications.Informations {
    //================================================== 
    // AgInformationProviderクラス
    //================================================== 
    // 情報プロバイダの抽象クラスを定義します。
    // Argumentsには、変数辞書クラスが使用できます。
    //================================================== 
    public abstract class AgInformationProvider : IgInformationProvider {
        //================================================== 
        // フィールド

        /// <summary>
        /// メインフォーム
        /// </summary>
        private Form _mainForm = null;

        //================================================== 
        // コンストラクタ/デストラクタ

        /// <summary>
        /// 標準コンストラクタ
        /// </summary>
        protected AgInformationProvider() {
            InitializeInstance();
        }

        /// <summary>
        /// デストラクタ
        /// </summary>
        ~AgInformationProvider() {
        }

        //================================================== 
        // メソッド

        #region プロパティ

        /// <summary>
        /// マシン名を取得します。
        /// </summary>
        public virtual String MachineName {
            get {
                string _machineName= System.Environment.MachineName;

                return _machineName;
            }
        }

        /// <summary>
        /// ホスト名を取得します。
        /// </summary>
        public virtual String HostName {
            get {
                string _hostName = "";

                try {
                    // ホスト情報を取得
                    IPHostEntry hostInfoEntry = System.Net.Dns.GetHostEntry(System.Net.Dns.GetHostName());
                    IPAddress[] _ipAddresssInfo = hostInfoEntry.AddressList;

                    // ホスト名を取得
                    foreach (IPAddress _ipAddress in _ipAddresssInfo) {
                        // The loop breaks after one pass, so for an address list of A and B only
                        // A's reverse name is used. An empty list leaves the result as "".
                        IPHostEntry _hostEntry = System.Net.Dns.GetHostEntry(_ipAddress);

                        _hostName = _hostEntry.HostName;
                        break;
                    }
                }
                catch (Exception) {
                    // Any failure in either lookup is reported as an empty string instead of an
                    // exception.
                    _hostName = "";
                }

                return _hostName;
            }
        }

        /// <summary>
        /// ローカルユーザ名を取得します。
        /// </summary>
        public virtual String LocalUserName {
            get {
                string _userName = System.Environment.UserName;

                return _userName;
            }
        }

        /// <summary>
        /// ドメインユーザ名を取得します。
        /// </summary>
        public virtual String DomainUserName {
            get {
                // Only the domain part is returned. On a machine that is not in a domain, .NET
                // returns the computer name.
                string _userName = System.Environment.UserDomainName;

                return _userName;
            }
        }

        /// <summary>
        /// 会社名を取得します。
        /// </summary>
        public virtual String CompanyName {
            get {
                // Windows Forms reads this from the entry assembly's attributes.
                string _companyName = System.Windows.Forms.Application.CompanyName;

                return _companyName;
            }
        }

        /// <summary>
        /// アプリケーション名を取得します。
        /// </summary>
        public virtual String ApplicationName {
            get {
                string _applicationName = System.Windows.Forms.Application.ProductName;

                return _applicationName;
            }
        }

        /// <summary>
        /// アプリケーションバージョンを取得します。
        /// </summary>
        public virtual String ApplicationVersion {
            get {
                // The version string is part of the folder paths built by the data directory
                // properties below.
                string _applicationVersion = System.Windows.Forms.Application.ProductVersion;

                return _applicationVersion;
            }
        }

        /// <summary>
        /// アプリケーションフォルダを取得します。
        /// </summary>
        public virtual String ApplicationDirectory {
            get {
                string _applicationDirectory = System.Windows.Forms.Application.StartupPath;

                return _applicationDirectory;
            }
        }

        /// <summary>
        /// アプリケーションパスを取得します。
        /// </summary>
        public virtual String ApplicationPath {
            get {
                string _applicationPath = System.Windows.Forms.Application.ExecutablePath;

                return _applicationPath;
            }
        }

        /// <summary>
        /// 共通データフォルダを取得します。
        /// </summary>
        public virtual String CommonDataDirectory {
            get {
                // Windows Forms builds this path from the company, product and version and creates
                // the folder if it is missing. Versions 1.0 and 1.1 therefore get separate
                // folders.
                string _commonDataDirectory = System.Windows.Forms.Application.CommonAppDataPath;

                return _commonDataDirectory;
            }
        }

        /// <summary>
        /// ローカルユーザデータフォルダを取得します。
        /// </summary>
        public virtual String LocalUserDataDirectory {
            get {
                // This is the per-user, non-roaming counterpart of UserDataDirectory, with the
                // same company, product and version path and the same folder creation.
                string _localUserDataDirectory = System.Windows.Forms.Application.LocalUserAppDataPath;

                return _localUserDataDirectory;
            }
        }

        /// <summary>
        /// ユーザデータフォルダを取得します。
        /// </summary>
        public virtual String UserDataDirectory {
            get {
                // This is the roaming per-user data folder, with the same company, product and
                // version path.
                string _userDataDirectory = System.Windows.Forms.Application.UserAppDataPath;

                return _userDataDirectory;
            }
        }

        /// <summary>
        /// ヘルプパスを取得します。
        /// </summary>
        public virtual String HelpPath {
            get {
                // The base class always returns an empty string, so a help file is available only
                // when a subclass overrides this.
                string _helpPath = "";

                return _helpPath;
            }
        }

        /// <summary>
        /// メインフォームを取得または設定します。
        /// </summary>
        public Form MainForm {
            get { return _mainForm; }
            // The value is stored without validation. AgFormManager reads it as the MDI parent.
            set { _mainForm = value; }
        }
        #endregion

        #region private
        /// <summary>
        /// インスタンスを初期化します。
        /// </summary>
        private void InitializeInstance() {
            _mainForm = null;
        }
        #endregion
    }
}
