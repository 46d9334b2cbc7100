using System;
using System.Xml.Serialization;

namespace Agilent.B1500.DataModels
{
    /// <summary>
    /// Tells whether a qualified value is valid.
    /// </summary>
    public interface IValidityQualifier
    {
        bool Valid { get; }
    }
}
