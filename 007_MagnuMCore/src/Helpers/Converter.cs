/*
 * Parses a decimal string with a dot or comma separator by reading the whole and fraction parts as
 * separate integers.
 */
using System;

namespace MagnuM.Core.Helpers
{
	public static class Converter
	{
		public static bool TryConvertStringToDouble(string value, ref double ret)
		{
			double result = 0;
			bool ret_val = false;
			if (!string.IsNullOrEmpty(value))
			{
				string[] nums = value.Split(new char[]{'.', ','}, StringSplitOptions.None);
				if (nums.Length > 0)
				{
					int number = 0;
					if (int.TryParse(nums[0], out number))
						ret_val = true;

					result += number;

					number = 0;
					if (nums.Length > 1 && int.TryParse(nums[1], out number))
					{
						double fraction = number / Math.Pow (10, nums[1].Length);
						// The sign is read from the text because "-0.5" parses its whole part as
						// 0, so 0.5 is subtracted to give -0.5.
						if (nums[0].Trim().StartsWith("-"))
							result -= fraction;
						else
							result += fraction;
						ret_val = true;
					}
				}
			}
			// On failure ret keeps its earlier value.
			if (ret_val)
				ret = result;
			return ret_val;
		}
	}
}
