/*
 * Gives a wrapped modulo, e.g. Mod(-3, 5) = (15 - 3) % 5 = 2.
 */
using System;
using Microsoft.Xna.Framework;

namespace Ice
{
	public static class MyMathHelper
	{
		public static int Mod(int a, int b)
		{
			int result = (Math.Abs(a * b) + a) % b;
			return result;
		}
	}
}
