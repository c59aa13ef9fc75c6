using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace CppModuleLoading
{
    /// <summary>
    /// Loads the native library RCNative with this assembly, and registers with the
    /// ModuleUninitializer a handler that frees it.
    /// </summary>
    internal static class NativeModuleLoader
    {
        [ModuleInitializer]
        internal static void Initialize()
        {
            IntPtr library;
            try
            {
                library = NativeLibrary.Load("RCNative", typeof(NativeModuleLoader).Assembly, null);
            }
            catch (Exception e)
            {
                throw new ModuleLoadException("The native library RCNative failed to load: " + e.Message, e);
            }
            ModuleUninitializer._ModuleUninitializer.AddHandler((source, arguments) => NativeLibrary.Free(library));
        }
    }
}
