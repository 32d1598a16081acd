/*
 * Rounds a value so that its integer digits plus its decimals come to digits. For example, 123.456
 * with 5 digits gives 3 integer digits, leaves 2 decimals, and returns 123.46.
 */
using System;

namespace QuaviNo.Core
{
	public static class NumConverter
	{
		public static double Accuracy(double value, int digits)
		{
			var size = Math.Truncate(value).ToString().Length;
			if (size > digits) value = Math.Round(value, digits);
			var dec = Math.Max(0, digits - size);
			return Math.Round(value, dec);
		}
	}
}
