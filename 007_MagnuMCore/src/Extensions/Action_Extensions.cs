/*
 * Lets callers invoke an Action of zero to four arguments with one call that quietly skips a null
 * delegate, so optional callbacks need no null check at each call site.
 */
using System;
using System.Runtime.ExceptionServices;
namespace MagnuM.Core.Extensions
{
    public static class Action_Extensions
    {
        /// <summary>
        /// Execute the action if it's not null
        /// </summary>
        /// <param name="action">Action.</param>
		public static void DoAction(this Action action)
        {
            // A null delegate means nothing is subscribed, so the call returns with no effect and
            // throws no exception.
            if (null != action)
                action();
        }

		/// <summary>
		/// The overloads below repeat the same null guard and pass their arguments through
		/// unchanged.
		/// </summary>
		public static void DoAction<TVal1>(this Action<TVal1> action, TVal1 val1)
		{
			if (null != action)
				action(val1);
		}

		public static void DoAction<TVal1, TVal2>(this Action<TVal1, TVal2> action, TVal1 val1, TVal2 val2)
		{
			if (null != action)
				action(val1, val2);
		}

		public static void DoAction<TVal1, TVal2, TVal3>(this Action<TVal1, TVal2, TVal3> action, TVal1 val1, TVal2 val2, TVal3 val3)
		{
			if (null != action)
				action(val1, val2, val3);
		}

		public static void DoAction<TVal1, TVal2, TVal3, TVal4>(this Action<TVal1, TVal2, TVal3, TVal4> action, TVal1 val1, TVal2 val2, TVal3 val3, TVal4 val4)
		{
			if (null != action)
				action(val1, val2, val3, val4);
		}
    }
}
