using System;
using System.Xml.Serialization;
using Agilent.B1500.DataModels;

namespace Agilent.B1500.Instrumentation.Models.Spa.Intrinsics.ServiceInterface
{
    /// <summary>
    /// An analog-to-digital converter type descriptor.
    /// </summary>
    public interface IAdcType : IDescriptor
    {
    }
}
