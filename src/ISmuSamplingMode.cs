using System;
using System.Xml.Serialization;
using Agilent.B1500.DataModels;

namespace Agilent.B1500.Instrumentation.Models.Spa.Intrinsics.ServiceInterface
{
    /// <summary>
    /// An SMU sampling mode descriptor.
    /// </summary>
    public interface ISmuSamplingMode : IDescriptor
    {
    }
}
