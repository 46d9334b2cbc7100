using System;
using System.Xml.Serialization;

namespace Agilent.B1500.DataModels
{
    /// <summary>
    /// Rounds a double to a multiple of a resolution.
    /// </summary>
    public static class DoubleConverter
    {
        /// <summary>
        /// The multiple of resolution nearest to value, halves away from zero; a resolution of 0.0
        /// leaves value unchanged. Quotient and result are cut to the 15 digits a double holds, so
        /// no binary noise is left (0.34 at 0.1 gives 0.3, not 0.30000000000000004).
        /// </summary>
        public static double Round( double value, double resolution )
        {
            if ( resolution == 0.0 )
            {
                return value;
            }
            int digits;
            double steps = DecimalConverter.Round( value / resolution, DecimalConverter.MaxDigits, out digits );
            steps = Math.Round( steps, MidpointRounding.AwayFromZero );
            return DecimalConverter.Round( steps * resolution, DecimalConverter.MaxDigits, out digits );
        }
    }
}
