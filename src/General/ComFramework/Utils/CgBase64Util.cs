using System;
using System.IO;
using System.Runtime.Serialization.Formatters.Binary;

namespace Milavel.General.ComFramework.Utils {
	public static class CgBase64Util {

		/// <summary>
		/// 与えられた base64 から オブジェクト を復元します。
		/// </summary>
		/// <param name="base64"></param>
		/// <returns></returns>
		public static T ToObject<T>(string base64) where T : class {
			T result = null;

			// Bad base64, a deserialization failure or an object of another type all return null,
			// never an exception.
			try {
				byte[] bytary = System.Convert.FromBase64String(base64);
				using (var ms = new MemoryStream(bytary)) {
					// 復元
					var bf = new BinaryFormatter();
					var temp = bf.Deserialize(ms);
					bf = null;

					result = temp as T;
				}
			} catch (Exception) {
				result = null;
			}

			return result;
		}
	}
}
