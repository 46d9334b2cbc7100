/*
 * Declares a cloneable descriptor set whose integer indexer returns ISmuVsRanging entries.
 */
using System;
using System.Xml.Serialization;
using Agilent.B1500.DataModels;

namespace Agilent.B1500.Instrumentation.Models.Spa.Intrinsics.ServiceInterface
{
    public interface ISmuVsRangingSet : IDescriptorSet, ICloneable
    {
        ISmuVsRanging this[int index] { get; }
    }
}
