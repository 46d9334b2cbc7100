/*
 * Holds a double that is rounded to the step its ResolutionTable gives for that value, together
 * with a validity qualifier. Values set through the public constructors, Value or
 * ResolutionTableIO pass through Round, which asks the table for the step and rounds to it, and
 * Resolution repeats that lookup for the stored value. Arithmetic returns a
 * FullScaleQualifiedDouble that drops the table and is valid only when both operands are valid.
 * Comparison, equality and hashing look only at Value.
 */
using System;
using System.Xml.Serialization;
using Agilent.B1500.DataModels;

namespace Agilent.B1500.Instrumentation.Models.Spa.Intrinsics.ServiceInterface
{
    [Serializable]
    [XmlRoot( "ResolutionRangingQualifiedDouble", Namespace = "Agilent.B1500.Instrumentation.Models.Spa.Intrinsics.ServiceInterface" )]
    public class ResolutionRangingQualifiedDouble : IQualifiedDouble, IComparable, ICloneable
    {
        /// <summary>
        /// Starts valid at zero with an empty table, whose LookUp yields 0.0 as the resolution.
        /// </summary>
        public ResolutionRangingQualifiedDouble( ) : this( new ValidValidityQualifier( ), 0.0, new ResolutionTable( ) )
        {
        }

        /// <summary>
        /// A null table is replaced by an empty one; a non-null table is stored as the same object,
        /// whereas ResolutionTableIO stores a clone.
        /// </summary>
        public ResolutionRangingQualifiedDouble( ResolutionTable table, double value ) : this( new ValidValidityQualifier( ), value, table == null ? new ResolutionTable( ) : table )
        {
        }

        /// <summary>
        /// Used by Clone: copies the already rounded value without rounding it again, and clones
        /// both the validity and the table.
        /// </summary>
        protected ResolutionRangingQualifiedDouble( ResolutionRangingQualifiedDouble x )
        {
            value = x.value;
            validity = ( ValidityQualifierBase )x.validity.Clone( );
            table = ( ResolutionTable )x.table.Clone( );
        }

        private ResolutionRangingQualifiedDouble( ValidityQualifierBase validity, double value, ResolutionTable table )
        {
            // The table must be assigned before Round runs, because Round looks the step up in it.
            this.table = table;
            this.value = Round( value );
            this.validity = validity;
        }

        public ResolutionTable ResolutionTableIO
        {
            get
            {
                return ( ResolutionTable )table.Clone( );
            }
            set
            {
                table = value == null ? new ResolutionTable( ) : ( ResolutionTable )value.Clone( );
                // Rounds the stored value again against the new table; digits lost to a coarser
                // table are not restored if a finer table is set later.
                this.value = Round( this.value );
            }
        }

        public double Value
        {
            get
            {
                return value;
            }
            set
            {
                this.value = Round( value );
            }
        }

        public int SignificantDigits
        {
            get
            {
                // Reports an unlimited digit count, so ToString passes int.MaxValue to
                // DecimalConverter.
                return int.MaxValue;
            }
        }

        public double Resolution
        {
            get
            {
                // Computed on each read rather than cached, so it follows table changes made
                // through ResolutionTableIO.
                return table.LookUp( value );
            }
        }

        [XmlIgnore]
        public IValidityQualifier Validity
        {
            get
            {
                return validity;
            }
        }

        public object Clone( )
        {
            return new ResolutionRangingQualifiedDouble( this );
        }

        /// <exclude/>
        public override int GetHashCode( )
        {
            // Hashes only the value, which keeps it consistent with Equals, since Equals also
            // compares only Value.
            return value.GetHashCode( );
        }

        /// <exclude/>
        public int CompareTo( object obj )
        {
            try
            {
                // An argument that is not an IQualifiedDouble makes this cast throw, and that is
                // reported as ArgumentException; a null argument casts without error and reaches
                // the null check.
                IQualifiedDouble x = ( IQualifiedDouble )obj;
                // Compares only Value; a null argument sorts before this instance.
                return x == null ? 1 : Value.CompareTo( x.Value );
            }
            catch ( InvalidCastException )
            {
                throw new ArgumentException( );
            }
        }

        /// <exclude/>
        public override bool Equals( object obj )
        {
            try
            {
                // Any exception from CompareTo, such as the ArgumentException for an unrelated
                // type, yields false; null is unequal because CompareTo returns 1.
                return CompareTo( obj ) == 0;
            }
            catch
            {
                return false;
            }
        }

        /// <exclude/>
        public override string ToString( )
        {
            int digits = SignificantDigits;
            int roundedDigits;
            double val = DecimalConverter.Round( Value, digits, out roundedDigits );
            return DecimalConverter.ConvertToString( val, digits, roundedDigits );
        }

        public IQualifiedDouble Add( IQualifiedDouble rhs )
        {
            try
            {
                // A null rhs throws NullReferenceException when it is dereferenced, and that is
                // rethrown as ArgumentNullException.
                double resultValue = Value + rhs.Value;
                ValidityQualifierBase validity = CreateOperationValidity( this, rhs );
                return new FullScaleQualifiedDouble( resultValue, validity );
            }
            catch ( NullReferenceException )
            {
                throw new ArgumentNullException( );
            }
        }

        public IQualifiedDouble Sub( IQualifiedDouble rhs )
        {
            try
            {
                double resultValue = Value - rhs.Value;
                ValidityQualifierBase validity = CreateOperationValidity( this, rhs );
                return new FullScaleQualifiedDouble( resultValue, validity );
            }
            catch ( NullReferenceException )
            {
                throw new ArgumentNullException( );
            }
        }

        public IQualifiedDouble Mul( IQualifiedDouble rhs )
        {
            try
            {
                double resultValue = Value * rhs.Value;
                ValidityQualifierBase validity = CreateOperationValidity( this, rhs );
                return new FullScaleQualifiedDouble( resultValue, validity );
            }
            catch ( NullReferenceException )
            {
                throw new ArgumentNullException( );
            }
        }

        public IQualifiedDouble Div( IQualifiedDouble rhs )
        {
            try
            {
                // A zero rhs value gives infinity or NaN under double arithmetic rather than an
                // exception.
                double resultValue = Value / rhs.Value;
                ValidityQualifierBase validity = CreateOperationValidity( this, rhs );
                return new FullScaleQualifiedDouble( resultValue, validity );
            }
            catch ( NullReferenceException )
            {
                throw new ArgumentNullException( );
            }
        }

        private double Round( double value )
        {
            // Uses the step for the incoming value, not the stored one, so a value that moves into
            // another band of the table gets that band's step.
            return DoubleConverter.Round( value, table.LookUp( value ) );
        }

        [Obsolete]
        public static int CalcSignificantDigitsFromSingleDigitResolution( double value, double resolution )
        {
            // Example: value 123.4 with resolution 0.01 gives exponents 2 and -2, so 2 - (-2) + 1
            // = 5 digits; if the value's exponent is at or below the resolution's, the result is
            // 1.
            int valueDigits = value == 0 ? 0 : ( int )Math.Floor( Math.Log10( Math.Abs( value ) ) );
            int resolutionDigits = resolution == 0 ? 0 : ( int )Math.Floor( Math.Log10( Math.Abs( resolution ) ) );
            return valueDigits <= resolutionDigits ? 1 : valueDigits - resolutionDigits + 1;
        }

        private static ValidityQualifier CreateOperationValidity( IQualifiedDouble lhs, IQualifiedDouble rhs )
        {
            return new ValidityQualifier( lhs.Validity.Valid && rhs.Validity.Valid );
        }

        private double value;
        private ResolutionTable table;
        private ValidityQualifierBase validity;
    }
}
