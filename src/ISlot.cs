/*
 * Declares a comparable slot identity exposed as a single integer Number.
 */
using System;
using System.Xml.Serialization;

namespace Agilent.B1500.Instrumentation.Models.Spa.Intrinsics.ServiceInterface
{
    public interface ISlot : IComparable
    {
        int Number { get; }
    }
}
