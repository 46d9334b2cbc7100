/*
 * Holds a double exactly as given, unrounded, next to a validity qualifier. The arithmetic of
 * ResolutionRangingQualifiedDouble returns this type.
 */
using System;
using System.Xml.Serialization;

namespace Agilent.B1500.DataModels
{
    /// <summary>
    /// A double kept as given, unrounded, with its validity.
    /// </summary>
    public class FullScaleQualifiedDouble : IQualifiedDouble
    {
        /// <summary>
        /// Keeps the given validity instance itself rather than a copy, so Validity hands back that
        /// same object.
        /// </summary>
        public FullScaleQualifiedDouble( double value, ValidityQualifierBase validity )
        {
            this.value = value;
            this.validity = validity;
        }

        public double Value
        {
            get
            {
                return value;
            }
        }

        public IValidityQualifier Validity
        {
            get
            {
                return validity;
            }
        }

        private double value;
        private ValidityQualifierBase validity;
    }
}
