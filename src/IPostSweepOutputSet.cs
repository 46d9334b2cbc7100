/*
 * Declares a cloneable descriptor set whose integer indexer returns IPostSweepOutput entries.
 */
using System;
using System.Xml.Serialization;
using Agilent.B1500.DataModels;

namespace Agilent.B1500.Instrumentation.Models.Spa.Intrinsics.ServiceInterface
{
    public interface IPostSweepOutputSet : IDescriptorSet, ICloneable
    {
        IPostSweepOutput this[int index] { get; }
    }
}
