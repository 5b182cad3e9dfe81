/*
 * xUnit tests for the Scripter helpers and the native Substance calls. A static delegate records
 * each created graph into graphCount and lastGraph. Load re-registers it before every load, so
 * Assets and Graph can read those fields afterwards.
 */
using System;
using System.Runtime.InteropServices;
using UnityEngine;
using UnityEngine.Rendering;
using Xunit;
using static Substance.EditorHelper.Scripter;
using static Substance.EditorHelper.Scripter.UnityPipeline;
using static Substance.Platform.NativeFunctions;

class HDRenderPipelineAsset : RenderPipelineAsset
{
}

class UniversalRenderPipelineAsset : RenderPipelineAsset
{
}

public class Tests
{
	delegate void GraphCreated(IntPtr substanceObject, IntPtr graphHandle, uint graphIndex);

	static int graphCount;
	static IntPtr lastGraph;
	/// <summary>
	/// Held in a static readonly field so the delegate, and the function pointer taken from it,
	/// stays reachable.
	/// </summary>
	static readonly GraphCreated onGraph = (substanceObject, graphHandle, graphIndex) =>
	{
		lastGraph = graphHandle;
		graphCount++;
	};

	static void Load(string path)
	{
		cppSetCreateSubstanceGraphCallbackEditorPtr(Marshal.GetFunctionPointerForDelegate(onGraph));
		// Passes only the path: the data pointer is null and the length is zero.
		cppLoadSubstance(path, IntPtr.Zero, 0, IntPtr.Zero, IntPtr.Zero, new uint[] { 0 }, null, null, null, null, 1, 0, 0);
	}

	[Fact]
	public void HelloLogs()
	{
		var console = new System.IO.StringWriter();
		Console.SetOut(console);
		Hello();
		Assert.Equal("Scripter's Hello\n", console.ToString());
	}

	[Fact]
	public void PlatformAnswers()
	{
		Assert.Equal((BuildTarget.Android, "Android", true, TextureFormat.ETC2_RGBA8), (GetBuildTarget(), GetBuildTargetString(), IsMobile(), GetMobileTextureFormat()));
	}

	[Fact]
	public void RenderPipeline()
	{
		Assert.Equal((false, false), (IsHDRP(), IsURP()));
		GraphicsSettings.renderPipelineAsset = new HDRenderPipelineAsset();
		Assert.Equal((true, false), (IsHDRP(), IsURP()));
		GraphicsSettings.renderPipelineAsset = new UniversalRenderPipelineAsset();
		Assert.Equal((false, true), (IsHDRP(), IsURP()));
	}

	[Fact]
	public void Assets()
	{
		// Shuts down first so the listing checked at the end covers only this test's loads.
		cppShutdownSubstance();
		graphCount = 0;
		Load("a.sbsar");
		Load("b.sbsar");
		Assert.Equal(2, graphCount);
		Assert.Equal(0, cppMoveAsset("a.sbsar", "c.sbsar"));
		Assert.Equal(0, cppRemoveAsset("b.sbsar"));
		// Removing b.sbsar a second time must report failure with a nonzero result.
		Assert.NotEqual(0, cppRemoveAsset("b.sbsar"));
		Assert.Equal("c.sbsar\n", Marshal.PtrToStringAnsi(cppListAssets()));
	}

	[Fact]
	public void Graph()
	{
		Load("g.sbsar");
		IntPtr graph = lastGraph;
		float[] floats = { 0.5f };
		int[] ints = { 7, 1 };
		cppSetInput_Float(graph, "roughness", floats, 1);
		cppSetInput_Int(graph, "seed", ints, 1);
		cppSetInput_String(graph, "label", "brick");
		cppApplyPreset(graph, "<preset/>");
		// A fresh array makes the assertion check the value read back, not the 0.5 that was
		// written.
		cppGetInput_Float(graph, "roughness", floats = new float[1], 1);
		// Asks for two ints though only one was set, and the expected {7, 0} shows the second slot
		// is overwritten with 0.
		cppGetInput_Int(graph, "seed", ints, 2);
		Assert.Equal(new[] { 0.5f }, floats);
		Assert.Equal(new[] { 7, 0 }, ints);
		Assert.Equal("brick", Marshal.PtrToStringAnsi(cppGetInput_String(graph, "label")));
		Assert.Equal("<preset/>", Marshal.PtrToStringAnsi(cppGetPreset(graph)));
		cppDuplicateGraphInstance(graph);
		Assert.Equal(1, cppGetNumberOfDuplicatedGraphs(graph));
	}
}
