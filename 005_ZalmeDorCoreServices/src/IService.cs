/*
 * Contract for a disposable service with initialize and unload steps, matching events and an
 * initialized flag.
 */
using System;

namespace ZalmeDor.Core.Services
{
    public interface IService : IDisposable
    {
        void InitializeService();
        void UnloadService();
        event EventHandler Initialize;
        event EventHandler Unload;
        bool isInitialize { get; }
    }
}
