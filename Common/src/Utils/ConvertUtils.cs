/*
 * Lenient conversions of loosely typed values to float, int and decimal. Each public method hands
 * a culture-invariant Convert call to ConvertOr, which turns null, DBNull and input that cannot be
 * converted into a default instead of throwing.
 */
using System;
using System.Globalization;

namespace Common.Utils
{
    /// <summary>
    /// 类型转换
    /// </summary>
    public static class ConvertUtils
    {
        /// <summary>
        /// Editor values, strings and DataRow cells to float; null, DBNull and text that is not a
        /// number give defaultValue.
        /// </summary>
        public static float ToFloat(this object value, float defaultValue = 0f)
        {
            return ConvertOr(value, v => System.Convert.ToSingle(v, CultureInfo.InvariantCulture), defaultValue);
        }

        public static int ToInt(this object value)
        {
            // Fractions round to even, so 2.5 gives 2, while the string "2.5" fails to parse and
            // gives 0.
            return ConvertOr(value, v => System.Convert.ToInt32(v, CultureInfo.InvariantCulture), 0);
        }

        public static decimal ToDecimal(this object value)
        {
            return ConvertOr(value, v => System.Convert.ToDecimal(v, CultureInfo.InvariantCulture), 0m);
        }

        private static TValue ConvertOr<TValue>(object value, Func<object, TValue> convert, TValue defaultValue)
        {
            if (value == null || value is DBNull)
                return defaultValue;
            try
            {
                // Trimming lets " 3.5 " convert to 3.5; values that are not strings, such as a
                // double, go to Convert unchanged.
                return convert(value is string s ? s.Trim() : value);
            }
            catch (Exception ex) when (ex is FormatException || ex is InvalidCastException || ex is OverflowException)
            {
                // Only format, cast and overflow failures become the default; any other exception
                // still propagates.
                return defaultValue;
            }
        }
    }
}
