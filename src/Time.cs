/*
 * Converts between six-digit HHmmss time strings and their integer form, validates such times, and
 * builds a daily cron expression from them. Both validators reduce to ValidateStringTime, which
 * pads short input to six digits and then parses it as HHmmss.
 */
using System;

namespace BraveTra.Common
{
	public static class Time
	{
		/// <summary>
		/// 把整数表示法转化为字符串表示法，如 100000 =》100000
		/// </summary>
		/// <param name="intTime">整数类型的时间表示法</param>
		/// <returns>字符类型的时间表示法</returns>
		public static string IntTimeToStringTime(int intTime)
		{
            if (ValidateIntTime(intTime))
            {
                // Restores the leading zeros lost in the integer: 80000 becomes 080000 and 0
                // becomes 000000. A negative or out-of-range value such as 250000 gives an empty
                // string.
                return intTime.ToString().PadLeft(6, '0');       
            }
            else
            {
                return "";
            }
        }


		/// <summary>
		/// 把字符串类型的时间表示法转化为整数的时间表示法，如100000=>100000，000000=>0
		/// </summary>
		/// <param name="stringTime">字符串类型的时间表示法</param>
		/// <returns>整数类型的时间表示法，如0</returns>
		public static int StringTimeToIntTime(string stringTime)
		{
            if (ValidateStringTime(stringTime))
            {
                return int.Parse(stringTime);
            }
            else
            {
                // -1 marks invalid input, because 0 is a valid time (midnight).
                return -1;
            }
        }

        /// <summary>
        /// 验证整数时间是否符合规定
        /// </summary>
        /// <param name="intTime">整数表示的时间</param>
        /// <returns></returns>
        public static bool ValidateIntTime(int intTime)
        {
            return ValidateStringTime(intTime.ToString());
        }

		/// <summary>
		/// 验证字符串时间代表的时间是否符合规定
		/// </summary>
		/// <param name="stringTime">字符串表示的时间</param>
		/// <returns></returns>
		public static bool ValidateStringTime(string stringTime)
		{
            if (stringTime.Length > 6)
                return false;
            if (stringTime.Length < 6)
            {
                // Padding lets "0" or "930" validate as 000000 or 000930; null input throws at the
                // Length check above.
                stringTime = stringTime.PadLeft(6, '0');        
            }
			DateTime dateTime;
            // Strict HHmmss parse, so 235959 passes while 240000 or any non-digit fails.
            return DateTime.TryParseExact(stringTime, @"HHmmss", System.Globalization.CultureInfo.CurrentCulture,
                    System.Globalization.DateTimeStyles.None, out dateTime);
		}

		/// <summary>
		/// 字符串时间表示法转化为时间Cron表达式
		/// </summary>
		/// <param name="stringTime">字符串时间表示法如100000</param>
		/// <returns>时间Cron表达式</returns>
		public static string StringTimeToCron(string stringTime)
		{
			if (stringTime.Length < 6) stringTime = stringTime.PadLeft(6, '0');

            string hour = stringTime.Substring(0, 2);
            string minute = stringTime.Substring(2, 2);
            string second = stringTime.Substring(4, 2);

            // Reorders the parts into the seconds-first cron layout; for example, 063000 splits
            // into hour 06, minute 30 and second 00, and each part passes through TrimFirstZero.
            // The "? * *" tail makes the expression fire every day. The input is not validated
            // here, and characters past the sixth are ignored.
            return second.TrimFirstZero() + @" " + minute.TrimFirstZero() + @" " + hour.TrimFirstZero() + @" ? * *";
		}
	}
}
