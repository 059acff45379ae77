/*
 * Finds where a byte pattern first occurs contiguously at or after a start index and returns that
 * index, -2 when the arguments fail the checks, and -1 when nothing matches.
 */
using System;

namespace Milavel.General.ComFramework.Utils {
	public static class CgByteUtil {
		public static int SearchByteArray(byte[] srcByteArray, byte[] searchByteArray, int indexSearchStart, int searchCnt) {
			int found = -1;
			int intStart = -1;
			int cntHit = 0;

			// 入力チェック
			if (srcByteArray.Length < searchByteArray.Length) return -2;
			if (srcByteArray.Length - searchByteArray.Length < indexSearchStart) return -2;
			if (searchCnt < searchByteArray.Length) return -2;

			for (int indexSearch = indexSearchStart; indexSearch < srcByteArray.Length;) {
				for (int i = 0; i < searchByteArray.Length; i++) {
					int intLength = srcByteArray.Length - indexSearch;
					found = Array.IndexOf(srcByteArray, searchByteArray[i], indexSearch, intLength);

					if (found == -1) return -1;

					if (intStart == -1) {
						intStart = found;
						cntHit++;
						indexSearch = found + 1;
					} else {
						// Each later byte must sit right after intStart; for source {1,2,1,2,3}
						// and pattern {2,3}, the 3 found at 4 fails, the search restarts at 2, and
						// 3 is returned.
						if (found == intStart + i) {
							cntHit++;
							indexSearch = found + 1;
						} else {
							indexSearch = intStart + 1;
							intStart = -1;
							cntHit = 0;
							break;
						}
					}
				}

				if (cntHit == searchByteArray.Length) {
					return intStart;
				}
			}

			return -1;
		}

	}
}
