/*
 * Tests ResolutionRangingQualifiedDouble against the two-row table from ResolutionTableTests,
 * where magnitudes up to 1.0 round at 0.1 and larger ones at 1.0. Make gives each instance a
 * freshly built table. The tests cover rounding on each write, comparison and equality by value,
 * text, arithmetic that returns unrounded FullScaleQualifiedDouble results, copies that stay
 * independent, and XML round trips.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Xml.Serialization;
using Agilent.B1500.DataModels;
using Agilent.B1500.Instrumentation.Models.Spa.Intrinsics.ServiceInterface;
using Xunit;

namespace ServiceInterface.Tests
{
    /// <summary>
    /// ResolutionRangingQualifiedDouble: rounding on write, comparing, text, arithmetic, copies and
    /// XML.
    /// </summary>
    public class ResolutionRangingQualifiedDoubleTests
    {
        /// <summary>
        /// With a null table, 0.34 stays unrounded. Setting a table rounds the stored value again,
        /// to 0.3 at 0.1. Writing -7.6 then picks the 1.0 row, because its magnitude is past 1.0,
        /// and gives -8.0.
        /// </summary>
        [Fact]
        public void EveryWriteRoundsAndResolutionFollowsTheValue( )
        {
            ResolutionRangingQualifiedDouble x = new ResolutionRangingQualifiedDouble( null, 0.34 );
            Assert.Equal( 0.34, x.Value );
            x.ResolutionTableIO = ResolutionTableTests.Table( );
            Assert.Equal( 0.3, x.Value );
            Assert.Equal( 0.1, x.Resolution );
            x.Value = -7.6;
            Assert.Equal( -8.0, x.Value );
            Assert.Equal( 1.0, x.Resolution );
            Assert.Equal( 0.3, Make( 0.34 ).Value );
        }

        /// <summary>
        /// 0.25 is 2.5 steps of 0.1, which rounds away from zero to 3 steps, giving 0.3. 1.0034e-12
        /// falls in the first row at 1e-15 and becomes 1003 steps, giving 1.003e-12. Both results
        /// must equal the plain literal exactly, with no leftover binary digits.
        /// </summary>
        [Theory]
        [InlineData( 0.25, 0.3 )]
        [InlineData( 1.0034e-12, 1.003e-12 )]
        public void RoundingTakesHalvesAwayFromZeroAndLeavesNoBinaryNoise( double given, double expected )
        {
            ResolutionTable table = new ResolutionTable( new double[][] { new double[] { 1e-9, 1e-15 }, new double[] { 1.0, 0.1 } } );
            Assert.Equal( expected, new ResolutionRangingQualifiedDouble( table, given ).Value );
        }

        /// <summary>
        /// 0.34 and 0.26 both round to 0.3 and so compare as equal. b has no table and holds 0.3
        /// unrounded, yet it is equal to a and has the same hash. null sorts below every value, and
        /// a FullScaleQualifiedDouble of 0.31 is compared on its own unrounded value.
        /// </summary>
        [Fact]
        public void ComparingLooksAtValueAlone( )
        {
            ResolutionRangingQualifiedDouble a = Make( 0.34 );
            ResolutionRangingQualifiedDouble b = new ResolutionRangingQualifiedDouble( null, 0.3 );
            Assert.Equal( 0, a.CompareTo( Make( 0.26 ) ) );
            Assert.True( a.Equals( b ) );
            Assert.Equal( a.GetHashCode( ), b.GetHashCode( ) );
            List<ResolutionRangingQualifiedDouble> list = new List<ResolutionRangingQualifiedDouble> { Make( 5.0 ), Make( -7.6 ), a };
            list.Sort( );
            Assert.Equal( new double[] { -8.0, 0.3, 5.0 }, list.ConvertAll( v => v.Value ) );
            Assert.Equal( 1, a.CompareTo( null ) );
            Assert.Equal( -1, a.CompareTo( new FullScaleQualifiedDouble( 0.31, new ValidValidityQualifier( ) ) ) );
        }

        /// <summary>
        /// CompareTo rejects a boxed double with ArgumentException, while Equals answers false for
        /// a foreign type instead of throwing.
        /// </summary>
        [Fact]
        public void ComparingWithAnotherTypeThrowsAndIsNotEqual( )
        {
            Assert.Throws<ArgumentException>( ( ) => Make( 0.3 ).CompareTo( 0.3 ) );
            Assert.False( Make( 0.3 ).Equals( "0.3" ) );
        }

        /// <summary>
        /// The text comes from the rounded value, not from the raw 0.34.
        /// </summary>
        [Fact]
        public void ToStringWritesTheRoundedValueWithoutBinaryNoise( )
        {
            Assert.Equal( "0.3", Make( 0.34 ).ToString( ) );
        }

        /// <summary>
        /// All four operations work on the rounded 0.3: 0.3+1.0=1.3, 0.3-0.04=0.26, 0.3*0.04=0.012
        /// and 0.3/0.04=7.5. Results are checked to 12 decimal places. One invalid operand makes
        /// the result invalid. The default-constructed divisor gives positive infinity rather than
        /// an exception.
        /// </summary>
        [Fact]
        public void ArithmeticGivesAnUnroundedResultValidOnlyWhenBothOperandsAre( )
        {
            ResolutionRangingQualifiedDouble x = Make( 0.34 );
            IQualifiedDouble invalid = new FullScaleQualifiedDouble( 0.04, new ValidityQualifier( false ) );
            IQualifiedDouble sum = x.Add( Make( 1.0 ) );
            Assert.IsType<FullScaleQualifiedDouble>( sum );
            Assert.Equal( 1.3, sum.Value, 12 );
            Assert.True( sum.Validity.Valid );
            Assert.Equal( 0.26, x.Sub( invalid ).Value, 12 );
            Assert.False( x.Sub( invalid ).Validity.Valid );
            Assert.Equal( 0.012, x.Mul( invalid ).Value, 12 );
            Assert.Equal( 7.5, x.Div( invalid ).Value, 12 );
            Assert.Equal( double.PositiveInfinity, x.Div( new ResolutionRangingQualifiedDouble( ) ).Value );
        }

        /// <summary>
        /// Each of the four operations checks its operand for null before using it.
        /// </summary>
        [Fact]
        public void ArithmeticWithANullOperandThrowsArgumentNullException( )
        {
            ResolutionRangingQualifiedDouble x = Make( 0.34 );
            Assert.Throws<ArgumentNullException>( ( ) => x.Add( null ) );
            Assert.Throws<ArgumentNullException>( ( ) => x.Sub( null ) );
            Assert.Throws<ArgumentNullException>( ( ) => x.Mul( null ) );
            Assert.Throws<ArgumentNullException>( ( ) => x.Div( null ) );
        }

        /// <summary>
        /// Changing the clone's value and table must leave the source at 0.3, with its table rows
        /// and valid validity untouched.
        /// </summary>
        [Fact]
        public void AChangedCloneLeavesItsSourceAsItWas( )
        {
            ResolutionRangingQualifiedDouble source = Make( 0.34 );
            ResolutionRangingQualifiedDouble clone = ( ResolutionRangingQualifiedDouble )source.Clone( );
            clone.Value = 5.0;
            clone.ResolutionTableIO = new ResolutionTable( new double[][] { new double[] { 0.0, 10.0 } } );
            Assert.Equal( 0.3, source.Value );
            Assert.Equal( ResolutionTableTests.Rows( ), source.ResolutionTableIO.TableIO );
            Assert.True( source.Validity.Valid );
        }

        /// <summary>
        /// -7.6 is written after rounding, so -8.0 is read back along with both table rows.
        /// </summary>
        [Fact]
        public void XmlRoundTripKeepsTheTableAndTheValue( )
        {
            XmlSerializer serializer = new XmlSerializer( typeof( ResolutionRangingQualifiedDouble ) );
            StringWriter writer = new StringWriter( );
            serializer.Serialize( writer, Make( -7.6 ) );
            ResolutionRangingQualifiedDouble read = ( ResolutionRangingQualifiedDouble )serializer.Deserialize( new StringReader( writer.ToString( ) ) );
            Assert.Equal( -8.0, read.Value );
            Assert.Equal( ResolutionTableTests.Rows( ), read.ResolutionTableIO.TableIO );
        }

#pragma warning disable 612
        [Fact]
        public void SignificantDigitsComeFromTheExponentsOfValueAndResolution( )
        {
            Assert.Equal( 5, ResolutionRangingQualifiedDouble.CalcSignificantDigitsFromSingleDigitResolution( 123.4, 0.01 ) );
            Assert.Equal( 1, ResolutionRangingQualifiedDouble.CalcSignificantDigitsFromSingleDigitResolution( 0.005, 0.01 ) );
        }
#pragma warning restore 612

        /// <summary>
        /// Each call builds a new table, so no two instances share one.
        /// </summary>
        private static ResolutionRangingQualifiedDouble Make( double value )
        {
            return new ResolutionRangingQualifiedDouble( ResolutionTableTests.Table( ), value );
        }
    }
}
