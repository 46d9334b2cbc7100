/*
 * Reads numbers from the command line, rounds each one with a shared two-row ResolutionTable, and
 * prints each number with its rounded value and resolution. It keeps a running total, prints the
 * total and its validity, and writes the first rounded value as XML to standard output. A run with
 * no arguments prints usage and exits with 1.
 */
using System;
using System.Globalization;
using System.Xml.Serialization;
using Agilent.B1500.DataModels;
using Agilent.B1500.Instrumentation.Models.Spa.Intrinsics.ServiceInterface;

namespace Example
{
    /// <summary>
    /// Rounds each number on the command line with one ResolutionTable, then prints their sum and
    /// the XML of the first.
    /// </summary>
    public static class Program
    {
        public static int Main( string[] args )
        {
            if ( args.Length == 0 )
            {
                Console.WriteLine( "usage: dotnet run --project example -- NUMBER [NUMBER ...]" );
                return 1;
            }
            // Magnitudes up to 1.0 round at 0.1 and larger ones at 1.0, so 0.34 prints as 0.3 and
            // -7.6 prints as -8.
            ResolutionTable table = new ResolutionTable( new double[][] { new double[] { 1.0, 0.1 }, new double[] { 10.0, 1.0 } } );
            ResolutionRangingQualifiedDouble[] values = new ResolutionRangingQualifiedDouble[args.Length];
            // Stays null until the first number, which then becomes the total by itself.
            IQualifiedDouble sum = null;
            for ( int i = 0; i < args.Length; ++i )
            {
                double number = double.Parse( args[i], CultureInfo.InvariantCulture );
                values[i] = new ResolutionRangingQualifiedDouble( table, number );
                // After the first number, Add returns an unrounded result, so 0.34 then 1.0 totals
                // 1.3.
                sum = sum == null ? values[i] : values[i].Add( sum );
                // The resolution printed is the one the number maps to, which rounded it.
                Console.WriteLine( "{0} -> {1} (resolution {2})", Format( number ), values[i], Format( table.LookUp( number ) ) );
            }
            // sum cannot be null here, because an empty argument list has already returned.
            Console.WriteLine( "sum {0} ({1})", Format( sum.Value ), sum.Validity.Valid ? "valid" : "invalid" );
            new XmlSerializer( typeof( ResolutionRangingQualifiedDouble ) ).Serialize( Console.Out, values[0] );
            Console.WriteLine( );
            return 0;
        }

        /// <summary>
        /// Cuts value to 15 significant digits and writes it with G15, so binary noise such as
        /// 0.30000000000000004 prints as 0.3.
        /// </summary>
        private static string Format( double value )
        {
            int roundedDigits;
            value = DecimalConverter.Round( value, DecimalConverter.MaxDigits, out roundedDigits );
            return DecimalConverter.ConvertToString( value, DecimalConverter.MaxDigits, roundedDigits );
        }
    }
}
