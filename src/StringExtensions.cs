/*
 * Extension methods that parse strings. ToBoolean accepts a few words in any case and throws on
 * anything else. ToEnum returns the named enum member, or the type's default value when no member
 * matches.
 */
using System;
using System.Runtime.CompilerServices;
using System.Windows.Forms;

namespace ReBot_helper
{
	public static class StringExtensions
	{
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static bool ToBoolean(this string value)
		{
			string text = value.ToLower();
			if (text == "true")
			{
				return true;
			}
			if (text == "1")
			{
				return true;
			}
			if (text == "on")
			{
				return true;
			}
			if (text == "yes")
			{
				return true;
			}
			if (text == "false")
			{
				return false;
			}
			if (text != "off")
			{
				throw new InvalidCastException("String is not a valid Boolean value");
			}
			return false;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public static T ToEnum<T>(this string value)
		{
			// IsDefined matches names case-sensitively, so "red" for a member Red returns
			// default(T) instead of parsing.
			if (!Enum.IsDefined(typeof(T), value))
			{
				return default(T);
			}
			return (T)((object)Enum.Parse(typeof(T), value));
		}
	}
}
