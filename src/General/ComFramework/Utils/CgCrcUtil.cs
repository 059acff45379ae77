/*
 * Computes two CRCs over a byte array, bit by bit and starting from zero, so an empty array gives
 * 0. The 16-bit register takes in each data bit at the bottom, while the 8-bit register has each
 * whole byte XORed in before eight shifts.
 */
namespace Milavel.General.ComFramework.Utils
{
	/// <summary>
	/// CRC算出クラス
	/// </summary>
	public static class CgCrcUtil
	{
		/// <summary>
		/// CRC16(CCITT)を算出します。
		/// </summary>
		/// <param name="data">データ</param>
		/// <returns>算出結果</returns>
		public static short GetCrc16Ccitt(byte[] data)
		{
			short mCRC = 0x0;
			for (int i = 0; i < data.Length; i++)
			{
				byte bTmp = data[i];

				for (int j = 0; j < 8; j++)
				{
					if ((mCRC & 0x8000) != 0)
					{
						mCRC <<= 1;
						mCRC ^= 0x1021;
					}
					else
					{
						mCRC <<= 1;
					}

					// Data bits enter most significant first, into bit 0, after the register has
					// shifted.
					if ((bTmp & 0x80) != 0)
					{
						bTmp <<= 1;
						mCRC ^= 0x1;
					}
					else
					{
						bTmp <<= 1;
					}
				}
			}
			return mCRC;
		}

		/// <summary>
		/// CRC8(CRC-8-ATM)を算出します。
		/// </summary>
		/// <param name="data">データ</param>
		/// <returns>算出結果</returns>
		public static byte GetCrc8Atm(byte[] data)
		{
			byte mCRC = 0x0;
			for (int i = 0; i < data.Length; i++)
			{
				mCRC ^= data[i];

				for (int j = 0; j < 8; j++)
				{
					if ((mCRC & 0x80) != 0)
					{
						mCRC <<= 1;
						mCRC ^= 0x7;
					}
					else
					{
						mCRC <<= 1;
					}
				}
			}
			return mCRC;
		}
	}
}
