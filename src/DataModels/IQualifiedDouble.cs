using System;
using System.Xml.Serialization;

namespace Agilent.B1500.DataModels
{
    /// <summary>
    /// A double together with its validity.
    /// </summary>
    public interface IQualifiedDouble
    {
        double Value { get; }
        IValidityQualifier Validity { get; }
    }
}
