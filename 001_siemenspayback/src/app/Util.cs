using System;

namespace siemens.payback.app
{
	/// <summary>
	/// Summary description for Util.
	/// </summary>
	public class Util
	{
		/// <summary>
		/// </summary>
		public Util()
		{
		}


		/// <summary>
		/// The standard DecimalParse seems to be broken. We must implement our own one. The
		/// Parse method stops, if it finds a char in the string that is not a digit.
		/// </summary>
		/// <param name="str"></param>
		/// <returns></returns>
		public static decimal DecimalParse(string str)
		{
			if (null == str)
			{
				return 0;
			}

			// Only digits, '.' and ',' count. Every other character, including a minus sign, is
			// skipped, so the result is never negative. Each '.' or ',' pushes the following
			// digits one decimal place further right. Example: "12,5" gives 12 + 5/10 = 12.5, and
			// null or "" gives 0.
			decimal result = 0;
			decimal dividor = 1;
			foreach (char ch in str)
			{
				if (char.IsDigit(ch))
				{
					if (1 == dividor)
					{
						result = (10 * result) + ch - '0';
					} 
					else
					{
						result += (ch - '0') / dividor;
						dividor *= 10;
					}
				} 
				else if ('.' == ch || ',' == ch)
				{
					dividor *= 10;
				}
			}

			return result;
		}


		/// <summary>
		/// forget the old value of percent char and let the signleton be reinisalized
		/// </summary>
		public static void ResetPercentChar()
		{
			_percentChar = null;
			// Read again at once so the value is reloaded for the current language.
			string saveMe = PercentChar;
		}

		/// <summary>
		/// the 'percent' character 
		/// </summary>
		public static string PercentChar
		{
			get
			{
				// is it already known
				if (null == _percentChar)
				{
					try
					{
						// or is it to translated
						_percentChar = PaybackEnv.ApplEnv.GetTranslation("util.percentChar");
					}
					catch (Exception exc)
					{
						// no chance to get it translated
						ErrorHandling.HandleException(exc, "missing translation entry 'util.percentChar'");
						_percentChar = "%";
					}

				}

				return _percentChar;
			}
		}


		/// <summary> return true if the the argument is empty or null</summary>
		public static bool IsEmptyOrNull(string str)
		{
			if ((str == null) ||
				(String.Empty == str))
			{
				return true;
			}
			else
			{
				return false;
			}
		}


		/// <summary> how many times the separator appears in the string </summary>
		public static int CountCharInString(char separatorChar, string str)
		{
			if (null == str)
			{
				return 0;
			}

			int count = 0;
			foreach (char tmp in str)
			{
				if (tmp ==  separatorChar)
				{
					count++;
				}
			}

			return count;
		}

		/// <summary> retrieve the index of an element that is contained into an object[] array</summary>
		public static int IndexOf(object[] array, object element)
		{
			int i = 0;
			foreach (object obj in array)
			{
				// Compares references, so equal strings or boxed values held in different objects
				// are not found. Returns -1 when absent.
				if (obj == element)
				{
					return i;
				}
				i++;
			}

			return -1;
		}

		
		/// <summary>
		/// Fixes decimals to a certain precision
		/// </summary>
		/// <param name="dec"></param>
		/// <param name="precision">0 .. 4</param>
		/// <returns></returns>
		public static string FixPrecisionString(decimal dec, int precision)
		{
			decimal[] factor;
			long tmp;

			factor = new decimal[] {1 ,10 , 100, 1000, 10000};

			if (precision < 0)
			{
				precision = 0;
			}
			if (4 < precision)
			{
				precision = 4;
			}

			// The cast truncates toward zero rather than rounding. 3.14159 with precision 2 gives
			// 314 / 100 = 3.14, and -2.56 with precision 1 gives -2.5. Values beyond the long
			// range throw OverflowException.
			tmp = (long) (dec * factor[precision]);
			return  (tmp / factor[precision]).ToString();
		}
		
		/// <summary> holds the % char, no matter what locale language a user has, the percent char must never be translated </summary>
		private static string _percentChar = null;

	}
}
