using System;
using System.Xml.Serialization;
using Agilent.B1500.DataModels;

namespace Agilent.B1500.Instrumentation.Models.Spa.Intrinsics.ServiceInterface
{
    /// <summary>
    /// A descriptor of what is output after a sweep.
    /// </summary>
    public interface IPostSweepOutput : IDescriptor
    {
    }
}
