/*
 * Declares a comparable, cloneable descriptor that pairs a Mode descriptor with a Boundary
 * descriptor.
 */
using System;
using System.Xml.Serialization;
using Agilent.B1500.DataModels;

namespace Agilent.B1500.Instrumentation.Models.Spa.Intrinsics.ServiceInterface
{
    public interface ISmuImRanging : IDescriptor, IComparable, ICloneable
    {
        IDescriptor Mode { get; }
        IDescriptor Boundary { get; }
    }
}
