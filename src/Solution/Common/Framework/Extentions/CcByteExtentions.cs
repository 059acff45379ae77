/*
 * Searches a byte array for a byte pattern from a start index and returns the offset of the first
 * match, or -1. Each window is compared last byte first; on a mismatch, the byte just past the
 * window decides the shift.
 */
using System.Collections.Generic;

namespace Milavel.Solution.Common.Framework.Extentions
{
	public static class CcByteExtentions
	{
		//--------------------------------------------------------------
		// Static Methods
		//--------------------------------------------------------------
		/// <summary>
		/// パターンマッチのひとつとして、バイト列をボイアー−ムア法で検索
		/// </summary>
		/// <param name="text"></param>
		/// <param name="pattern"></param>
		/// <returns></returns>
		public static int SearchBytes(this byte[] text, byte[] pattern)
		{
			return SearchBytes(text, pattern, 0);
		}
		/// <summary>
		/// パターンマッチのひとつとして、バイト列をボイアー−ムア法で検索
		/// </summary>
		/// <param name="text"></param>
		/// <param name="pattern"></param>
		/// <param name="index"></param>
		/// <returns></returns>
		public static int SearchBytes(this byte[] text, byte[] pattern, int index)
		{
			int patternLength = pattern.Length;
			int textLength = text.Length;
			if (textLength < patternLength) return -1;
			textLength -= patternLength;

			var moveTable = MakeTable(pattern);
			int i = 0;
			while (index <= textLength)
			{
				for (i = patternLength; i > 0; i--)
					if (text[index + i - 1] != pattern[i - 1])
						break;
				if (i == 0) return index;
				if (index == textLength) break;
				// With pattern ABC and text XXABC, index 0 fails and the next byte, B, shifts by
				// 2, so index 2 matches.
				index += (moveTable.ContainsKey(text[index + patternLength]))
				         ? moveTable[text[index + patternLength]]
				         : patternLength + 1;
			}

			return -1;
		}

		private static Dictionary<byte, int> MakeTable(byte[] pattern)
		{
			var dict = new Dictionary<byte, int>();
			int index = pattern.Length;
			int i = 0;
			while (index > 0)
			{
				// For ABC this gives A=3, B=2, C=1; a repeated byte keeps its later, smaller
				// shift, and bytes not in the pattern skip length+1.
				dict[pattern[i++]] = index--;
			}

			return dict;
		}				
	}
}
