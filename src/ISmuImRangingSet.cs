/*
 * Declares a cloneable descriptor set whose integer indexer returns ISmuImRanging entries.
 */
using System;
using System.Xml.Serialization;
using Agilent.B1500.DataModels;

namespace Agilent.B1500.Instrumentation.Models.Spa.Intrinsics.ServiceInterface
{
    public interface ISmuImRangingSet : IDescriptorSet, ICloneable
    {
        ISmuImRanging this[int index] { get; }
    }
}
