/*
 * Hashes text with MD5, and encrypts or decrypts text with Triple DES using Base64 ciphertext.
 * Both Triple DES methods derive the key and the IV the same way from the caller's key string
 * through ResizeBytes. Decryption therefore only recovers the text when the key and encoding match
 * those used to encrypt. Any exception in either direction is swallowed and reported as null.
 */
using System;
using System.IO;
using System.Security.Cryptography;
using System.Text;


namespace Milavel.General.ComFramework.Utils
{
	/// <summary>
	/// 暗号クラス
	/// </summary>
	public static class CgCryptographyUtil
	{
		#region ec94d87300d148e294b6d7d77f007e26 ( MD5 )

		/// <summary>
		/// MD5値を算出します。
		/// </summary>
		/// <param name="target">参照オブジェクト</param>
		/// <param name="encoding">エンコーディング</param>
		/// <returns>MD5値</returns>
		public static string GetMD5(string target, Encoding encoding)
		{
			byte[] bytes = encoding.GetBytes(target);	// 数字データに変換
			// The hash bytes are handed to CgHexUtil, which formats them into the returned string.
			MD5 md5 = MD5.Create();						// Create関数で変換する
			byte[] verification = md5.ComputeHash(bytes);	// 計算する

			return CgHexUtil.ToString(verification);
		}

		#endregion

		#region ecb98c1d97624fc58800a4d21012a6d3 ( 3DES )

		/// <summary>
		/// 3DESで暗号化を行います。
		/// </summary>
		/// <param name="key">キー(キー長が8～24文字のいずれか任意の長さ)</param>
		/// <param name="target">参照オブジェクト</param>
		/// <param name="encoding">エンコーディング</param>
		/// <returns>成功：暗号文、失敗：null</returns>
		/// <remarks>
		/// 暗号化前文字列を、8～24のいずれかの長さの任意のキー値で暗号化します。
		/// 同じ任意キー値で、DecryptBy3Des関数を使用することで復号化できます。
		/// 逆に、DecryptBy3Des関数の任意キー値の値はEncryptBy3Des関数で暗号化にする対象の
		/// 任意キー値と同じ値が適用されなければ復号化されません。
		/// </remarks>
		public static string EncryptBy3Des(string key, string target, Encoding encoding)
		{
			string result = null;

			try
			{
				// TripleDES特殊キー作成
				byte[] keyBytes = encoding.GetBytes(key);
				byte[] targetBytes = encoding.GetBytes(target);

				TripleDES tdes = TripleDES.Create();
				// The key string's bytes are fitted to the algorithm's key length. Shorter input
				// leaves the remaining positions zero, and longer input is folded in by XOR.
				tdes.Key = ResizeBytes(keyBytes, tdes.Key.Length);
				// The IV is derived from the same key bytes, fitted to the IV length, so
				// DecryptBy3Des can rebuild it from the key alone.
				tdes.IV = ResizeBytes(keyBytes, tdes.IV.Length);

				byte[] encryptBytes = null;
				using (MemoryStream ms = new MemoryStream())
				{
					// 暗号化オブジェクトを作成
					ICryptoTransform encOBj = tdes.CreateEncryptor();
					using (CryptoStream cs = new CryptoStream(ms, encOBj, CryptoStreamMode.Write))
					{
						cs.Write(targetBytes, 0, targetBytes.Length);
						// Writes the final padded block; the ciphertext in ms is complete only
						// after this call.
						cs.FlushFinalBlock();
					}

					// 暗号化済み文字列取得
					encryptBytes = ms.ToArray();
				}

				result = Convert.ToBase64String(encryptBytes);
			}
			catch (Exception)
			{
				// Encoding, key-setting and transform failures all end here and give null.
				result = null;
			}

			return result;
		}

		/// <summary>
		/// 3DESで復号化を行います。
		/// </summary>
		/// <param name="key">キー(キー長が8～24文字のいずれか任意の長さ)</param>
		/// <param name="target">参照オブジェクト</param>
		/// <param name="encoding">エンコーディング</param>
		/// <returns>成功：元文字列、失敗：null</returns>
		/// <remarks>
		/// 同じ任意キー値で、EncryptBy3Des関数で暗号化された文字列を復号化できます。
		/// 逆に、EncryptBy3Des関数で暗号化した際に使用した任意キー値が一致しなければ、
		/// 復号化されません。
		/// </remarks>
		public static string DecryptBy3Des(string key, string target, Encoding encoding)
		{
			string result = null;

			try
			{
				// TripleDES特殊キー作成
				byte[] keyBytes = encoding.GetBytes(key);
				byte[] targetBytes = Convert.FromBase64String(target);

				TripleDES tdes = TripleDES.Create();
				tdes.Key = ResizeBytes(keyBytes, tdes.Key.Length);
				tdes.IV = ResizeBytes(keyBytes, tdes.IV.Length);

				using (MemoryStream ms = new MemoryStream(targetBytes))
				{
					// 暗号化オブジェクトを作成
					ICryptoTransform enOBj = tdes.CreateDecryptor();
					using (CryptoStream cs = new CryptoStream(ms, enOBj, CryptoStreamMode.Read))
					{
						// Reading decrypts and then decodes with the given encoding. A bad Base64
						// string, key or padding raises an exception here, which yields null.
						using (StreamReader sr = new StreamReader(cs, encoding))
						{
							result = sr.ReadToEnd();
						}
					}
				}
			}
			catch (Exception)
			{
				result = null;
			}

			return result;
		}
		#endregion

		#region ecb98c1d97624fc58800a4d21012a6d3 ( Support )

		/// <summary>
		/// 暗号化キーのバイトをリサイズします。
		/// </summary>
		/// <param name="bytes">byteデータ</param>
		/// <param name="size">サイズ</param>
		/// <returns>適応キー</returns>
		static byte[] ResizeBytes(byte[] bytes, int size)
		{
			// Example: a 30-byte key fitted to 24 bytes copies bytes 0 to 23, then XORs bytes 24
			// to 29 into positions 0 to 5. A 24-byte key fitted to an 8-byte IV XORs its three
			// 8-byte slices together.
			byte[] result = new byte[size];

			// サイズが元データより大きければ、XOR演算し、サイズ内で繰り返しXOR演算する。
			if (bytes.Length > size)
			{
				int idx = 0;
				for (int i = 0; i < bytes.Length; i++)
				{
					result[idx++] ^= bytes[i];

					if (idx >= result.Length)
					{
						idx = 0;
					}
				}
			}
			// 元データより同じか小さければ、値をコピーする。
			else
			{
				// Input exactly size long is copied unchanged, and positions past a shorter input
				// stay zero.
				for (int i = 0; i < bytes.Length; i++)
				{
					result[i] = bytes[i];
				}
			}

			return result;
		}

		#endregion
	}
}
