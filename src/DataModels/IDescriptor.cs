using System;
using System.Xml.Serialization;

namespace Agilent.B1500.DataModels
{
    /// <summary>
    /// Describes one choice that an instrument model offers.
    /// </summary>
    public interface IDescriptor
    {
    }
}
