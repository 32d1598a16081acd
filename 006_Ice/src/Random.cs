/*
 * Wraps one System.Random, so every float, vector, int and sign draw comes from the same sequence,
 * which NestedRandom exposes directly.
 */
using System;
using Microsoft.Xna.Framework;
namespace Ice
{
	public class Random
	{
		private System.Random random = new System.Random();
	
		public float NextFloat()
		{
			return (float)random.NextDouble();
		}
		public float NextFloat(float max)
		{
			return (float)random.NextDouble() * max;
		}
		public float NextFloat(float min, float max)
		{
			return NextFloat() * (max - min) + min;
		}
		public Vector2 NextVector2()
		{
			// Each component starts in [-1, 1) and the vector is then scaled to unit length.
			var v = new Vector2(NextFloat() * 2.0f - 1.0f, NextFloat() * 2.0f - 1.0f);
			v.Normalize();
			return v;
		}
		public Vector2 NextVector2(Vector2 max)
		{
			return new Vector2(NextFloat(max.X), NextFloat(max.Y));
		}
		public Vector2 NextVector2(Vector2 min, Vector2 max)
		{
			return new Vector2(NextFloat(min.X, max.X), NextFloat(min.Y, max.Y));
		}
		
		public int Next()
		{
			return random.Next();
		}
		public int Next(int max)
		{
			return random.Next(max);
		}
		public int Next(int min, int max)
		{
			// min is inclusive and max is exclusive, so Next(0, 3) yields 0, 1 or 2.
			return random.Next(min, max);
		}
		
		public int NextSign()
		{
			// An odd draw gives +1 and an even draw gives -1.
			bool positive = (Next() % 2 != 0);
			return positive ? 1 : -1;
		}
		
		public System.Random NestedRandom
		{
			get
			{
				return random;
			}
		}
	}
}
