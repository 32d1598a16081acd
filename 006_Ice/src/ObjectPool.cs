/*
 * Recycles instances on a stack, so the last one put is the first one taken. When the stack is
 * empty, Get creates a new T, while GetOrDefault returns null so the caller can build one itself.
 */
using System.Collections.Generic;

namespace Ice
{
	public class ObjectPool<T> where T : class, new()
	{
		private Stack<T> pool;
		
		public ObjectPool() : this(10)
		{}
		public ObjectPool(int capacity)
		{
			pool = new Stack<T>(capacity);
		}
		
		public T Get()
		{
			if (pool.Count > 0)
			{
				return pool.Pop();
			}
			else
			{
				return new T();
			}
		}
		public T GetOrDefault()
		{
			if (pool.Count > 0)
			{
				return pool.Pop();
			}
			else
			{
				return null;
			}
		}
		public void Put(T val)
		{
			pool.Push(val);
		}
	}
}
