/*
 * Keeps a process-wide stack of cleanup handlers and runs them when the AppDomain unloads or the
 * process exits. A static constructor creates the lock object and then the single instance, whose
 * constructor subscribes to both events. AddHandler pushes handlers under the lock, and the unload
 * handler walks the stack under the same lock.
 */
using System;
using System.Collections;
using System.Runtime.CompilerServices;
using System.Runtime.ConstrainedExecution;
using System.Security;
using System.Threading;

namespace CppModuleLoading
{
    // Class that stores delegates to functions that should be run before an AppDomain is unloaded
    internal class ModuleUninitializer : Stack
    {
        private static object SynchronizationObject;

        internal static ModuleUninitializer _ModuleUninitializer;

        [SecuritySafeCritical]
        internal void AddHandler(EventHandler handler)
        {
            // The lock is shared with SingletonDomainUnload, so nothing can be pushed while the
            // stack is being enumerated.
            Monitor.Enter(SynchronizationObject);
            try
            {
                // The handler is prepared ahead of time so that running it during unload does not
                // first need it compiled.
                RuntimeHelpers.PrepareDelegate(handler);

                Push(handler);
            }
            finally
            {
                Monitor.Exit(SynchronizationObject);
            }
        }

        [SecurityCritical]
        static ModuleUninitializer()
        {
            SynchronizationObject = new object();
            // SynchronizationObject is set first because the new instance's handlers lock on it.
            _ModuleUninitializer = new ModuleUninitializer();
        }

        [SecuritySafeCritical]
        private ModuleUninitializer()
        {
            EventHandler handler = new EventHandler(SingletonDomainUnload);
            AppDomain.CurrentDomain.DomainUnload += handler;
            // The same handler serves both events.
            AppDomain.CurrentDomain.ProcessExit += handler;
        }

        // handler that runs delegate handlers in last in, first out way.
        [PrePrepareMethod]
        [SecurityCritical]
        private void SingletonDomainUnload(object source, EventArgs arguments)
        {
            Monitor.Enter(SynchronizationObject);
            try
            {
                // Stack enumeration starts at the most recently pushed item; nothing is popped
                // here.
                foreach (EventHandler handler in this)
                    handler(source, arguments);
            }
            finally
            {
                Monitor.Exit(SynchronizationObject);
            }
        }
    }
}
