using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;

// The runtime classes the module's load and unload code names.
namespace b
{
    // Offset 0 holds the error handle: the GCHandle of the message of the load stage reached.
    [StructLayout(LayoutKind.Sequential, Size = 4)]
    internal struct LanguageSupport { }

    internal sealed class Progress
    {
        internal enum State
        {
            __never_called,
            __started,
            __completed
        }
    }

    // The type whose module is this one.
    internal sealed class ThisModule { }

    internal class ModuleLoadException : Exception
    {
        internal ModuleLoadException(string message) : base(message) { }

        internal ModuleLoadException(string message, Exception innerException) : base(message, innerException) { }
    }

    // A failure while cleaning up after a failed load: the load's exception stays the inner one.
    internal sealed class ModuleLoadExceptionHandlerException : ModuleLoadException
    {
        internal ModuleLoadExceptionHandlerException(string message, Exception innerException, Exception nestedException) : base(message, innerException)
        {
            NestedException = nestedException;
        }

        internal Exception NestedException { get; }
    }

    internal sealed class ModuleUninitializer
    {
        internal static readonly ModuleUninitializer _ModuleUninitializer = new ModuleUninitializer();

        private readonly Stack<EventHandler> handlers = new Stack<EventHandler>();

        private ModuleUninitializer()
        {
            AppDomain.CurrentDomain.DomainUnload += SingletonDomainUnload;
            AppDomain.CurrentDomain.ProcessExit += SingletonDomainUnload;
        }

        internal void AddHandler(EventHandler handler)
        {
            lock (handlers)
            {
                handlers.Push(handler);
            }
        }

        private void SingletonDomainUnload(object source, EventArgs arguments)
        {
            // Whichever event comes first runs the handlers, the last added first; each runs once.
            lock (handlers)
            {
                while (handlers.Count > 0)
                {
                    handlers.Pop()(source, arguments);
                }
            }
        }
    }
}
