/*
 * Declares a disposable store: Pop hands out a MemoryStream and Push takes one back.
 */
using System;
using System.IO;

namespace SilentOrbit.ProtocolBuffers
{
    public interface MemoryStreamStack : IDisposable
    {
        MemoryStream Pop();
        void Push(MemoryStream stream);
    }
}
