/*
 * Converts degrees and minutes such as 3540.5 to decimal degrees: 35 + 40.5/60 = 35.675.
 */
namespace Milavel.Solution.Common.Framework.Utils
{
	public static class CcGpsUtil
	{
		//--------------------------------------------------------------
		// Public Methods
		//--------------------------------------------------------------
		public static double ConvertToBase10(double base60)
		{
			int fraction = (int)(base60) / 100;
			return fraction + (base60 - (fraction * 100)) / 60;
		}
	}
}
