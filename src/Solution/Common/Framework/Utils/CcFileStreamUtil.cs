/*
 * Reads fixed-size values starting at the stream's current position and moves the position
 * forward; the integer readers treat the bytes as big-endian.
 */
using System;
using System.Data;
using System.IO;
using System.Linq;
using System.Text;

namespace Milavel.Solution.Common.Framework.Utils
{
	public static class CcFileStreamUtil
	{		
		//--------------------------------------------------------------
		// Public Methods
		//--------------------------------------------------------------
		public static uint ReadUInt16(System.IO.FileStream fs)
		{
			byte[] bytes = new byte[2];
			int readSize = fs.Read(bytes, 0, 2);
			if (BitConverter.IsLittleEndian) Array.Reverse(bytes);
			return BitConverter.ToUInt16(bytes, 0);
		}

		public static uint ReadUInt32(System.IO.FileStream fs)
		{
			byte[] bytes = new byte[4];
			int readSize = fs.Read(bytes, 0, 4);
			// Reversing on little-endian hosts makes the bytes 00 00 01 00 come out as 256.
			if (BitConverter.IsLittleEndian) Array.Reverse(bytes);
			return BitConverter.ToUInt32(bytes, 0);
		}

		public static string ReadString(FileStream fs, int length)
		{
			byte[] bytes = new byte[length];
			int readSize = fs.Read(bytes, 0, length);
			// Each byte becomes one ASCII character, as needed for four-character atom names.
			return Encoding.ASCII.GetString(bytes);
		}

		public static byte[] ReadBytes(FileStream fs, int length)
		{
			byte[] val = new byte[length];
			int readSize = fs.Read(val, 0, length);
			return val;
		}

		public static byte GetByte(FileStream fs, int pos)
		{
			long start = fs.Position;
			// pos counts from one at the current position: at Position 10, pos 3 reads offset 12,
			// and the seek back restores 10.
			fs.Seek(pos - 1, SeekOrigin.Current);
			byte[] val = new byte[1];
			int readSize = fs.Read(val, 0, 1);
			fs.Seek(start, SeekOrigin.Begin);
			return val[0];
		}
	}
}
