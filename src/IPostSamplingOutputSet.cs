/*
 * Declares a cloneable descriptor set whose integer indexer returns IPostSamplingOutput entries.
 */
using System;
using System.Xml.Serialization;
using Agilent.B1500.DataModels;

namespace Agilent.B1500.Instrumentation.Models.Spa.Intrinsics.ServiceInterface
{
    public interface IPostSamplingOutputSet : IDescriptorSet, ICloneable
    {
        IPostSamplingOutput this[int index] { get; }
    }
}
