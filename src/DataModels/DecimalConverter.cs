using System;
using System.Globalization;
using System.Xml.Serialization;

namespace Agilent.B1500.DataModels
{
    /// <summary>
    /// Rounds a double to a count of significant digits and writes it with that many.
    /// </summary>
    public static class DecimalConverter
    {
        /// <summary>
        /// Rounds value to digits significant digits, at most the 15 that a double holds;
        /// roundedDigits gives back how many were kept.
        /// </summary>
        public static double Round( double value, int digits, out int roundedDigits )
        {
            roundedDigits = Math.Min( digits, MaxDigits );
            string text = value.ToString( "E" + ( roundedDigits - 1 ), CultureInfo.InvariantCulture );
            return double.Parse( text, CultureInfo.InvariantCulture );
        }

        /// <summary>
        /// Writes value with roundedDigits significant digits, trailing zeros dropped, in the
        /// invariant culture.
        /// </summary>
        public static string ConvertToString( double value, int digits, int roundedDigits )
        {
            return value.ToString( "G" + roundedDigits, CultureInfo.InvariantCulture );
        }

        public const int MaxDigits = 15;
    }
}
