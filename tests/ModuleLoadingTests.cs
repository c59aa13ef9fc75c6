/*
 * Checks that, once a managed type has been used, ModuleUninitializer's list holds a handler
 * declared in NativeModuleLoader or in a type whose full name starts with its name.
 */
using System;
using System.Linq;
using Autodesk.RealityComputing.Managed;
using CppModuleLoading;
using Xunit;

public class ModuleLoadingTests
{
    [Fact]
    public void RegistersTheReleaseOfTheNativeLibrary()
    {
        new RCVector3d().ToString();
        Assert.Contains(ModuleUninitializer._ModuleUninitializer.Cast<EventHandler>(),
                        handler => handler.Method.DeclaringType.FullName.StartsWith(typeof(NativeModuleLoader).FullName));
    }
}
