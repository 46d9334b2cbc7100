using System;
using System.Xml.Serialization;
using Agilent.B1500.DataModels;

namespace Agilent.B1500.Instrumentation.Models.Spa.Intrinsics.ServiceInterface
{
    /// <summary>
    /// A current-source ranging choice.
    /// </summary>
    public interface ISmuIsRanging : IDescriptor
    {
    }
}
