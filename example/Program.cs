/*
 * Prints helper and platform answers, then drives the native Substance library: it starts in the
 * working directory, registers a graph-counting callback, loads each file named in args, lists
 * assets and shuts down. Take copies each native string, then frees it.
 */
using System;
using System.IO;
using System.Runtime.InteropServices;
using static Substance.EditorHelper.Scripter;
using static Substance.EditorHelper.Scripter.UnityPipeline;
using static Substance.Platform.NativeFunctions;

Hello();
Console.WriteLine($"HDRP: {IsHDRP()}, URP: {IsURP()}");
Console.WriteLine($"{GetBuildTarget()} {GetBuildTargetString()} {IsMobile()} {GetMobileTextureFormat()}");
Console.WriteLine(Take(cppHello()));
Console.WriteLine(Take(cppGetEngineVersion()));
cppInitSubstance(Directory.GetCurrentDirectory(), 0);
int graphs = 0;
GraphCreated onGraph = (substanceObject, graphHandle, graphIndex) => graphs++;
cppSetCreateSubstanceGraphCallbackEditorPtr(Marshal.GetFunctionPointerForDelegate(onGraph));
foreach (string path in args)
{
	byte[] data = File.ReadAllBytes(path);
	// Pinning keeps the GC from moving the array while native code reads it through the raw
	// address.
	GCHandle pinned = GCHandle.Alloc(data, GCHandleType.Pinned);
	cppLoadSubstance(path, pinned.AddrOfPinnedObject(), data.Length, IntPtr.Zero, IntPtr.Zero, new uint[] { 0 }, null, null, null, null, 1, 0, 0);
	pinned.Free();
}
Console.Write(Take(cppListAssets()));
Console.WriteLine($"graphs made: {graphs}");
cppShutdownSubstance();
// Keeps the delegate reachable past shutdown so its function pointer stays valid.
GC.KeepAlive(onGraph);

static string Take(IntPtr text)
{
	string taken = Marshal.PtrToStringAnsi(text);
	cppFreeMemory(text);
	return taken;
}

delegate void GraphCreated(IntPtr substanceObject, IntPtr graphHandle, uint graphIndex);
