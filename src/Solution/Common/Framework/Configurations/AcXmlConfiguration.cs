/*
 * Base for configuration files kept as XML, each with a display name and a path. Load parses the
 * file only when it exists, and Save rewrites it. Both hand the section reading or writing to the
 * LoadSection and SaveSection overrides, which run while the XML reader or writer is open. Save
 * first copies the old file to a backup beside it and copies that back if writing fails. An
 * exception in either path is shown in a message box and returned as false instead of being
 * thrown.
 */
using System;
using Milavel.General.ComFramework.Configurations;
using Milavel.Solution.Common.Framework.Definitions;
using Milavel.General.ComFramework.Files;
using Milavel.General.WinFramework.Utils;

namespace Milavel.Solution.Common.Framework.Configurations
{
	/// <summary>
	/// XML構成ファイル
	/// </summary>
	public abstract class AcXmlConfiguration : AgXmlConfiguration, IcXmlConfiguration
	{
		/// <summary>
		/// 構成ファイル名
		/// </summary>
		private string _name;

		//--------------------------------------------------------------
		// Constructors and Destructor
		//--------------------------------------------------------------
		protected AcXmlConfiguration(string name, string path)
			: base(path, CcConstUtil.ENCODE)
		{
			InitializeInstance(name);
		}

		protected AcXmlConfiguration(AcXmlConfiguration source)
			: base(source)
		{
			CloneInstance(source);
		}

		~AcXmlConfiguration()
		{
			// The finalizer passes false, so TerminateInstance runs only on an explicit Dispose.
			Dispose(false);
		}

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
		/// 構成ファイルバックアップパス
		/// </summary>
		private string BackupPath
		{
			// For a Path ending in Common.config this gives Common.config.bak in the same folder.
			get { return Path + "." + CcConstUtil.CONFIGURATION_BACK_EXTENSION; }
		}

		//--------------------------------------------------------------
		// Public Methods
		//--------------------------------------------------------------
		/// <summary>
		/// 構成ファイルをロードする
		/// </summary>
		/// <returns>true:成功、false:エラー終了</returns>
		public sealed override bool Load()
		{
			if (CgFileUtil.IsExists(Path))
			{
				return LoadConfiguration();
			}
			// A missing file is not an error: the instance keeps the defaults its sections set at
			// construction and reports success.
			return true;
		}

		/// <summary>
		/// 構成ファイルをセーブする
		/// </summary>
		/// <returns>true:成功、false:エラー終了</returns>
		public sealed override bool Save()
		{
			CgDirectoryUtil.Create(CgFileUtil.GetDirectory(Path));
			// The backup has to exist before SaveConfiguration overwrites Path; on a first save
			// there is no file to copy yet.
			CreateBackup();
			bool ret = SaveConfiguration();
			if (!ret)
			{
				// Copies the backup over the failed output so the earlier contents are kept.
				RestoreBackup();
			}
			return ret;
		}

		protected virtual void LoadSection() { }

		protected virtual void SaveSection() { }

		//--------------------------------------------------------------
		// Private Methods
		//--------------------------------------------------------------
		private void InitializeInstance(string name)
		{
			_name = name;
		}

		private void CloneInstance(AcXmlConfiguration source)
		{
			_name = source._name;
		}

		private void TerminateInstance()
		{
			_name = null;
		}

		private bool LoadConfiguration()
		{
			bool ret = true;
			try
			{
				XmlOperator.Open();
				LoadSection();
			}
			catch (Exception)
			{
				ShowError("以下の構成ファイルが読み込めませんでした。\r\n\r\n{0}");
				ret = false;
			}
			finally
			{
				// Closing in finally releases the reader even when LoadSection throws.
				XmlOperator.Close();
			}

			return ret;
		}

		private bool SaveConfiguration()
		{
			bool ret = true;
			try
			{
				XmlWriter.Open(System.Xml.Formatting.Indented, 2);
				// The root element is opened before the sections and closed after them so they
				// nest inside it.
				WriteStartRoot();
				SaveSection();
				WriteEndRoot();
			}
			catch (Exception)
			{
				ShowError("以下の構成ファイルが保存できませんでした。\r\n\r\n{0}");
				ret = false;
			}
			finally
			{
				XmlWriter.Close();
			}

			return ret;
		}

		private void CreateBackup()
		{
			if (CgFileUtil.IsExists(Path))
			{
				CgFileUtil.Copy(Path, BackupPath, true);
			}
		}

		private void RestoreBackup()
		{
			if (CgFileUtil.IsExists(BackupPath))
			{
				CgFileUtil.Copy(BackupPath, Path, true);
			}
		}

		private void ShowError(string message)
		{
			string name = _name;
			string path = Path;
			// Fills the message's {0} placeholder with the name and the path on separate lines.
			string msg = string.Format("{0}\r\n{1}", name, path);
			CgMsgBoxUtil.ShowError(
				string.Format(message, msg)
			);
		}
	}
}
