/*
 * Declares a comparable channel identity exposed as a single integer Number.
 */
using System;
using System.Xml.Serialization;

namespace Agilent.B1500.Instrumentation.Models.Spa.Intrinsics.ServiceInterface
{
    public interface IChannel : IComparable
    {
        int Number { get; }
    }
}
