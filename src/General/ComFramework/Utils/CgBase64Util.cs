/*
 * Decodes a base64 string and deserializes it with BinaryFormatter into T, through a binder that
 * admits only T's full type name; any failure returns null instead of throwing.
 */
using System;
using System.IO;
using System.Runtime.Serialization;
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

			try {
				// Null or malformed base64 throws here, and the catch below turns that into a null
				// result.
				byte[] bytary = System.Convert.FromBase64String(base64);
				using (var ms = new MemoryStream(bytary)) {
					// 復元
					var bf = new BinaryFormatter { Binder = new CgTypeBinder(typeof(T)) };
					var temp = bf.Deserialize(ms);
					bf = null;

					result = temp as T;
				}
			} catch (Exception) {
				result = null;
			}

			return result;
		}

		/// <summary>
		/// 復元する型 だけ を許し、ほかの型 のデータ は復元前に例外とします。
		/// </summary>
		private sealed class CgTypeBinder : SerializationBinder {
			private readonly Type _type;

			public CgTypeBinder(Type type) {
				_type = type;
			}

			public override Type BindToType(string assemblyName, string typeName) {
				// The assembly name is ignored, and only the full type name must match T.
				if (typeName != _type.FullName) throw new SerializationException(typeName);
				return _type;
			}
		}
	}
}
