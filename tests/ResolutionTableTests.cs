/*
 * Tests ResolutionTable, whose rows are boundary and resolution pairs. Rows are checked whenever
 * they are set. Boundaries must ascend, each row needs both entries, and a resolution may not be
 * negative. A rejected setting leaves the table as it was. Rows and Table supply the shared
 * two-row fixture.
 */
using System;
using System.IO;
using System.Xml.Serialization;
using Agilent.B1500.Instrumentation.Models.Spa.Intrinsics.ServiceInterface;
using Xunit;

namespace ServiceInterface.Tests
{
    /// <summary>
    /// ResolutionTable: checking rows when they are set, looking up, copying and XML.
    /// </summary>
    public class ResolutionTableTests
    {
        /// <summary>
        /// The three bad tables break, in turn, ascending order, the row length and the sign of the
        /// resolution. Each one must throw both from the constructor and from the TableIO setter.
        /// null is not rejected and gives an empty table instead.
        /// </summary>
        [Fact]
        public void RowsThatBreakTheRulesAreRejectedAndLeaveTheTableAsItWas( )
        {
            double[][][] badTables =
            {
                new double[][] { new double[] { 10.0, 1.0 }, new double[] { 1.0, 0.1 } },
                new double[][] { new double[] { 1.0 } },
                new double[][] { new double[] { 1.0, -0.1 } },
            };
            foreach ( double[][] bad in badTables )
            {
                Assert.Throws<ArgumentException>( ( ) => new ResolutionTable( bad ) );
                ResolutionTable table = Table( );
                Assert.Throws<ArgumentException>( ( ) => table.TableIO = bad );
                Assert.Equal( Rows( ), table.TableIO );
            }
            Assert.Empty( new ResolutionTable( null ).TableIO );
            ResolutionTable cleared = Table( );
            cleared.TableIO = null;
            Assert.Empty( cleared.TableIO );
        }

        /// <summary>
        /// The first boundary, 1.0, is not negative, so lookup uses the magnitude. -0.5 maps like
        /// 0.5 to 0.1, and -5.0 maps like 5.0 to 1.0.
        /// </summary>
        [Fact]
        public void LookUpUsesMagnitudeWhenTheFirstBoundaryIsNotNegative( )
        {
            Assert.Equal( 0.1, Table( ).LookUp( 0.5 ) );
            Assert.Equal( 0.1, Table( ).LookUp( -0.5 ) );
            Assert.Equal( 1.0, Table( ).LookUp( -5.0 ) );
        }

        /// <summary>
        /// With a first boundary of -1.0 the sign counts: -2.0 is within -1.0 and gets 0.01, while
        /// 0.5 lies past it and gets 0.1.
        /// </summary>
        [Fact]
        public void LookUpKeepsTheSignWhenTheFirstBoundaryIsNegative( )
        {
            ResolutionTable table = new ResolutionTable( new double[][] { new double[] { -1.0, 0.01 }, new double[] { 1.0, 0.1 } } );
            Assert.Equal( 0.01, table.LookUp( -2.0 ) );
            Assert.Equal( 0.1, table.LookUp( 0.5 ) );
        }

        /// <summary>
        /// 1.04 is past 1.0 by less than half of 0.1, so it would round back to 1.0 and keeps 0.1.
        /// 1.06 is past by more and moves to the next row.
        /// </summary>
        [Fact]
        public void LookUpKeepsAValueUpToHalfAResolutionPastABoundaryInThatRow( )
        {
            Assert.Equal( 0.1, Table( ).LookUp( 1.04 ) );
            Assert.Equal( 1.0, Table( ).LookUp( 1.06 ) );
        }

        /// <summary>
        /// 1000.0 is past the last boundary, 10.0, and takes that row's 1.0. An empty table gives
        /// 0.0, the resolution that DoubleConverter.Round treats as leaving a value unchanged.
        /// </summary>
        [Fact]
        public void LookUpPastTheLastRowGivesTheLastResolutionAndAnEmptyTableGivesZero( )
        {
            Assert.Equal( 1.0, Table( ).LookUp( 1000.0 ) );
            Assert.Equal( 0.0, new ResolutionTable( ).LookUp( 5.0 ) );
        }

        /// <summary>
        /// The clone's new rows must not reach the source. Replacing an element of the array that
        /// TableIO returns must not change the source either.
        /// </summary>
        [Fact]
        public void CopiesLeaveTheirSourceAsItWas( )
        {
            ResolutionTable source = Table( );
            ResolutionTable clone = ( ResolutionTable )source.Clone( );
            clone.TableIO = new double[][] { new double[] { 5.0, 0.5 } };
            double[][] rows = source.TableIO;
            rows[0] = new double[] { 0.0, 7.0 };
            Assert.Equal( Rows( ), source.TableIO );
            Assert.Equal( 0.1, source.LookUp( 0.5 ) );
        }

        [Fact]
        public void XmlRoundTripKeepsTheRows( )
        {
            XmlSerializer serializer = new XmlSerializer( typeof( ResolutionTable ) );
            StringWriter writer = new StringWriter( );
            serializer.Serialize( writer, Table( ) );
            ResolutionTable read = ( ResolutionTable )serializer.Deserialize( new StringReader( writer.ToString( ) ) );
            Assert.Equal( Rows( ), read.TableIO );
        }

        /// <summary>
        /// Returns new arrays on each call, so no test can change another test's fixture.
        /// </summary>
        internal static double[][] Rows( )
        {
            return new double[][] { new double[] { 1.0, 0.1 }, new double[] { 10.0, 1.0 } };
        }

        internal static ResolutionTable Table( )
        {
            return new ResolutionTable( Rows( ) );
        }
    }
}
