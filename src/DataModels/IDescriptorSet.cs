using System;
using System.Xml.Serialization;

namespace Agilent.B1500.DataModels
{
    /// <summary>
    /// A set of descriptors.
    /// </summary>
    public interface IDescriptorSet
    {
    }
}
