using System;
using System.Xml.Serialization;

namespace Agilent.B1500.DataModels
{
    /// <summary>
    /// Base of the validity qualifiers; a clone is a copy of the same type.
    /// </summary>
    [Serializable]
    public abstract class ValidityQualifierBase : IValidityQualifier, ICloneable
    {
        public abstract bool Valid { get; }

        public object Clone( )
        {
            return MemberwiseClone( );
        }
    }
}
