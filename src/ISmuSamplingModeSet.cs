/*
 * Declares a cloneable descriptor set whose integer indexer returns ISmuSamplingMode entries.
 */
using System;
using System.Xml.Serialization;
using Agilent.B1500.DataModels;

namespace Agilent.B1500.Instrumentation.Models.Spa.Intrinsics.ServiceInterface
{
    public interface ISmuSamplingModeSet : IDescriptorSet, ICloneable
    {
        ISmuSamplingMode this[int index] { get; }
    }
}
