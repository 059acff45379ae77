/*
 * Converts byte ranges to numbers and text; in the ASCII and hex helpers a count of 0 stands for
 * bytes.Length.
 */
using System;
using System.Text;

namespace Milavel.Solution.Common.Framework.Util
{
	public static class CcByteUtil
	{
		//--------------------------------------------------------------
		// Public Methods
		//--------------------------------------------------------------
		public static uint ToUInt32(byte[] bytes, int offset = 0)
		{
			// BitConverter reads in the machine's byte order, unlike the big-endian readers in
			// CcFileStreamUtil.
			return BitConverter.ToUInt32(bytes, offset);
		}

		public static string ToAsciiString(this byte[] bytes, int offset = 0, int count = 0)
		{
			if (count == 0) count = bytes.Length;
			return Encoding.ASCII.GetString(bytes, offset, count);
		}

		public static int ToAsciiInt(this byte[] bytes, int offset = 0, int count = 0)
		{
			return Convert.ToInt32(ToAsciiString(bytes, offset, count));
		}

		public static double ToAsciiDouble(this byte[] bytes, int offset = 0, int count = 0)
		{
			return Convert.ToDouble(ToAsciiString(bytes, offset, count));
		}

		public static string ToHexString(byte[] bytes, int offset = 0, int count = 0)
		{
			if (count == 0) count = bytes.Length;
			// BitConverter gives 0A-FF for the bytes 0x0A,0xFF; removing the dashes yields 0AFF.
			return BitConverter.ToString(bytes, offset, count).Replace("-", string.Empty);
		}
	}
}
