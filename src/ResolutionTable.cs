/*
 * Maps a value to a resolution using rows of [boundary, resolution], where boundaries must not
 * decrease and resolutions must not be negative. Verify enforces these rules on construction and
 * on each TableIO assignment. The outer array is cloned in and out, but cloning a jagged array
 * copies only references to the rows, so the row arrays themselves are shared. LookUp returns the
 * first row whose boundary plus half its step exceeds the value, falls back to the last row, and
 * returns 0.0 for an empty table.
 */
using System;
using System.Xml.Serialization;

namespace Agilent.B1500.Instrumentation.Models.Spa.Intrinsics.ServiceInterface
{
    [Serializable]
    [XmlRoot( "ResolutionTable", Namespace = "Agilent.B1500.Instrumentation.Models.TalroBex.Intrinsics.ServiceInterface" )]
    public class ResolutionTable : ICloneable
    {
        public ResolutionTable( ) : this( new double[0][] )
        {
        }

        public ResolutionTable( double[][] table )
        {
            // Null becomes an empty table; otherwise a clone of the outer array is checked and
            // kept.
            this.table = Verify( table == null ? new double[0][] : ( double[][] )table.Clone( ) );
        }

        protected ResolutionTable( ResolutionTable x )
        {
            // Not verified again, since the source table already passed Verify.
            table = ( double[][] )x.table.Clone( );
        }

        public double[][] TableIO
        {
            get
            {
                return ( double[][] )table.Clone( );
            }
            set
            {
                table = Verify( value == null ? new double[0][] : ( double[][] )value.Clone( ) );
            }
        }

        public object Clone( )
        {
            return new ResolutionTable( this );
        }

        public double LookUp( double value )
        {
            // Boundaries never decrease, so a non-negative first boundary means all boundaries are
            // non-negative; the table then describes magnitudes, and the sign of the value is
            // dropped.
            if ( table.Length > 0 && table[0][BoundaryIndex] >= 0.0 )
            {
                value = Math.Abs( value );
            }
            try
            {
                for ( int i = 0; i < table.Length; ++i )
                {
                    double resolution = table[i][ResolutionIndex];
                    // Example with rows {1, 0.001} and {10, 0.01}: 0.5 gives -0.5 < 0.0005 and
                    // returns 0.001; 1.0004 also returns 0.001; 5 fails the first row (4 >=
                    // 0.0005) and then gives -5 < 0.005, returning 0.01.
                    if ( value - table[i][BoundaryIndex] < resolution / 2.0 )
                    {
                        return resolution;
                    }
                }
                // A value beyond every row takes the last row's resolution.
                return table[table.Length - 1][ResolutionIndex];
            }
            catch
            {
                // Reached for an empty table, where the index -1 throws, so the resolution becomes
                // 0.0.
                return 0.0;
            }
        }

        public static double[][] Verify( double[][] table )
        {
            // Starting at double.MinValue accepts any first boundary; equal consecutive boundaries
            // pass, because only a decrease is rejected.
            double prevValue = double.MinValue;
            for ( int i = 0; i < table.Length; ++i )
            {
                // Each row needs at least a boundary and a resolution; any extra entries are
                // ignored.
                if ( table[i].Length < 2 || table[i][BoundaryIndex] < prevValue || table[i][ResolutionIndex] < 0.0 )
                {
                    throw new ArgumentException( );
                }
                prevValue = table[i][BoundaryIndex];
            }
            return table;
        }

        /// <summary>
        /// Positions of the boundary and the resolution within each row.
        /// </summary>
        public const int BoundaryIndex = 0;
        public const int ResolutionIndex = 1;
        private double[][] table;
    }
}
