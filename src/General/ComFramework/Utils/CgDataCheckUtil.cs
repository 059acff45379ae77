/*
 * Computes checks over a byte array: an 8-bit wrap-around sum, a table-driven 16-bit CRC and a
 * bitwise 16-bit CRC. CalCRC16 runs the same bit loop as CgCrcUtil.GetCrc16Ccitt and returns the
 * same value for the same data.
 */
namespace Milavel.General.ComFramework.Utils
{
	/// <summary>
	/// データチェッククラス
	/// </summary>
	public static class CgDataCheckUtil
	{
		/// <summary>
		/// 値の加算を行う
		/// </summary>
		public static byte Sum(byte[] data)
		{
			byte result = 0;

			foreach (byte d in data)
			{
				// Byte compound addition wraps modulo 256, e.g. 200 + 100 gives 44; the final mask
				// leaves the value unchanged.
				result += d;
			}

			return (byte)(result & 0xFF);
		}

		/// <summary>
		/// CRC-CCITT(FFFF)チェック
		/// </summary>
		public static short CrcCCITT(byte[] data)
		{
			// CRCチェック
			long[] FrameCodeListH =
			{
				0,
				 1114640,
				 2229280,
				 3343920,
				 4458560,
				 5573200,
				 6687840,
				 7802480,
				 8917120,
				10031760,
				11146400,
				12261040,
				13375680,
				14490320,
				15604960,
				16719600
			};

			long[] FrameCodeListL =
			{
				0,
				 69665,
				139330,
				208995,
				278660,
				348325,
				417990,
				487655,
				557320,
				626985,
				696650,
				766315,
				835980,
				905645,
				975310,
				1044975
			};

			int length = data.Length;
			long wkCode = 0;
			int i = 0;

			// The first two bytes are loaded directly, so data must hold at least two bytes;
			// shorter arrays throw IndexOutOfRangeException.
			wkCode = data[i];
			wkCode = (wkCode * 256) + data[++i];
			length -= 2;

			while (length != 0)
			{
				// Each further byte enters below the register, and wkCode >> 20 and wkCode >> 16
				// select the table entries XORed back in.
				wkCode = (wkCode << 8) + data[++i];
				wkCode ^= FrameCodeListH[(wkCode >> 20)];
				wkCode ^= FrameCodeListL[(wkCode >> 16)];
				length--;
			}
			// Two zero bytes are shifted through the same reduction after the data, and the cast
			// keeps the low 16 bits.
			wkCode = wkCode << 8;
			wkCode ^= FrameCodeListH[(wkCode >> 20)];
			wkCode ^= FrameCodeListL[(wkCode >> 16)];
			wkCode = wkCode << 8;
			wkCode ^= FrameCodeListH[(wkCode >> 20)];
			wkCode ^= FrameCodeListL[(wkCode >> 16)];

			return (short)wkCode;
		}

		/// <summary>
		/// CRC16（CCITT）(0000)計算
		/// </summary>
		public static short CalCRC16(byte[] data)
		{
			short sTmp = 0x0;
			byte bTmp = 0;

			for (int i = 0; i < data.Length; i++)
			{
				bTmp = data[i];

				for (int j = 0; j < 8; j++)
				{
					if ((sTmp & 0x8000) != 0)
					{
						sTmp <<= 1;
						sTmp ^= 0x1021;
					}
					else
					{
						sTmp <<= 1;
					}

					if ((bTmp & 0x80) != 0)
					{
						bTmp <<= 1;
						sTmp ^= 0x1;
					}
					else
					{
						bTmp <<= 1;
					}
				}
			}

			return sTmp;
		}
	}
}
