using System;
using System.Runtime.ExceptionServices;
namespace MagnuM.Core.Extensions
{
    /// <summary>
    /// Execute if not null Actions extensions.
    /// </summary>
    public static class Function_Extensions
    {
        /// <summary>
        /// Execute the delegate if it's not null
        /// </summary>
        /// <param name="func">Function.</param>
        /// <returns>If the target is null it returns the default value.</returns>
		public static TRes DoAction<TRes>(this Func<TRes> func)
        {
			// A null function yields default(TRes), which callers cannot tell apart from a real
			// default result.
			if (null != func)
				return func();
			return default(TRes);
        }

		/// <summary>
		/// Same null rule as the parameterless overload, with one argument.
		/// </summary>
		public static TRes DoAction<TVal1, TRes>(this Func<TVal1, TRes> func, TVal1 val1)
		{
			if (null != func)
				return func(val1);
			return default(TRes);
		}

		public static TRes DoAction<TVal1, TVal2, TRes>(this Func<TVal1, TVal2, TRes> func, TVal1 val1, TVal2 val2)
		{
			if (null != func)
				return func(val1, val2);
			return default(TRes);
		}

		public static TRes DoAction<TVal1, TVal2, TVal3, TRes>(this Func<TVal1, TVal2, TVal3, TRes> func, TVal1 val1, TVal2 val2, TVal3 val3)
		{
			if (null != func)
				return func(val1, val2, val3);
			return default(TRes);
		}
	}
}
