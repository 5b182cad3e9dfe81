using System;
using UnityEngine;
using System.Runtime.InteropServices;

namespace Substance.Platform
{
	public class NativeFunctions
	{
		public enum BuildTarget { Default, StandAlone, IOS, Android };

		public static BuildTarget GetBuildTarget()
		{
#if	UNITY_IOS
			return BuildTarget.IOS;
#else
			return BuildTarget.Android;
#endif
		}

		public static string GetBuildTargetString()
		{
#if	UNITY_IOS
			return "iOS";
#else
			return "Android";
#endif
		}

		public static bool IsMobile()
		{
			return true; // for windows editor too
		}

		public static TextureFormat GetMobileTextureFormat()
		{
			return TextureFormat.ETC2_RGBA8;
		}

		public const String attributeValue = "Substance.Engine.Mobile";

		// C++ Interface
		#region C++ Methods === === === === === === === === === === === === === === === === === === === === === === === === === === ===

		[DllImport(attributeValue)]
		public static extern System.IntPtr cppHello();
		[DllImport(attributeValue)]
		public static extern void cppInitSubstance(String applicationDataPath, int pTextureClampExposant);

		[DllImport(attributeValue)]
		public static extern void cppSetCallbacks(IntPtr log, IntPtr texture, IntPtr numerical, IntPtr graphInitialized);
		[DllImport(attributeValue)]
		public static extern bool cppIsValidGraphHandle(IntPtr pGraphHandle);

		[DllImport(attributeValue)]
		public static extern void cppApplyPreset(IntPtr graphHandle, String presetStr);

		[DllImport(attributeValue)]
		public static extern IntPtr cppGetPreset(IntPtr graphHandle);

		[DllImport(attributeValue)]
		public static extern IntPtr cppListAssets();

		[DllImport(attributeValue)]
		public static extern int cppGetNumOutputs(IntPtr graphHandle);

		[DllImport(attributeValue)]
		public static extern IntPtr cppGetColorSpaceList(IntPtr graphHandle, int numOutputs);

		[DllImport(attributeValue)]
		public static extern void cppFreeMemory(IntPtr pointer);

		[DllImport(attributeValue)]
		public static extern void cppSetCreateSubstanceGraphCallbackEditorPtr(IntPtr fp);

		[DllImport(attributeValue)]
		public static extern IntPtr cppGetMInputs(IntPtr graphHandle, int pNumInputs);

		[DllImport(attributeValue)]
		public static extern IntPtr cppGetOutputsDesc(IntPtr graphHandle, ref int pNumOutputs);

		[DllImport(attributeValue)]
		public static extern int cppShutdownSubstance();

		[DllImport(attributeValue)]
		public static extern int cppRemoveAsset(String pAssetPath);

		[DllImport(attributeValue)]
		public static extern int cppMoveAsset(String pFromAssetPath, String pToAssetPath);

		[DllImport(attributeValue)]
		public static extern int cppLoadSubstance(String pAssetPath, IntPtr array, int size, IntPtr assetCtx, IntPtr substanceObject, uint[] graphIndices, string[] graphPrototypeNames, string[] graphLabels, int[] graphFormats, int[] normalFormats, uint numGraphIndices, int rawOverride, int pPipeline);

		[DllImport(attributeValue)]
		public static extern void cppQueueSubstance(IntPtr graphHandle);

		[DllImport(attributeValue)]
		public static extern uint cppRenderSubstances(bool bAsync, IntPtr preComputeCallback);

		[DllImport(attributeValue)]
		public static extern bool cppIsRendererBusy(uint runid);

		[DllImport(attributeValue)]
		public static extern void cppSetDirtyOutputs(IntPtr graphHandle);

		[DllImport(attributeValue)]
		public static extern int cppGetNumInputs(IntPtr graphHandle);

		[DllImport(attributeValue)]
		public static extern IntPtr cppGetInput_Ints(IntPtr graphHandle, String pFieldName, int pNumInputs);

		[DllImport(attributeValue)]
		public static extern IntPtr cppGetMComboBoxItems(IntPtr graphHandle, String pIdentifier, out int pNumValues);

		[DllImport(attributeValue)]
		public static extern void cppGetInput_Float(IntPtr graphHandle, String pInputName, float[] values, uint numValues);

		[DllImport(attributeValue)]
		public static extern int cppSetInput_Float(IntPtr graphHandle, String pInputName, float[] values, uint numValues);

		[DllImport(attributeValue)]
		public static extern void cppGetInput_Int(IntPtr graphHandle, String pInputName, int[] values, uint numValues);

		[DllImport(attributeValue)]
		public static extern void cppSetInput_Int(IntPtr graphHandle, String pInputName, int[] values, uint numValues);

		[DllImport(attributeValue)]
		public static extern int cppSetInput_String(IntPtr graphHandle, String pInputName, String value);

		[DllImport(attributeValue)]
		public static extern IntPtr cppGetInput_String(IntPtr graphHandle, String pInputName);

		[DllImport(attributeValue)]
		public static extern int cppSetInput_Texture(IntPtr graphHandle, String pInputName, int format, int mipCount, int width, int height, IntPtr pixels);

		[DllImport(attributeValue)]
		public static extern int cppProcessQueuedOutputs();

		[DllImport(attributeValue)]
		public static extern IntPtr cppGetOutputLabelFromHash(String pAssetPath, uint outputHash);

		[DllImport(attributeValue)]
		public static extern IntPtr cppGetOutputIdentifierFromHash(String pAssetPath, uint outputHash);

		[DllImport(attributeValue)]
		public static extern Boolean cppIsImageOutputFromHash(String pAssetPath, uint outputHash);

		[DllImport(attributeValue)]
		public static extern IntPtr cppGetOutputChannelStrFromHash(String pAssetPath, uint outputHash);

		[DllImport(attributeValue)]
		public static extern void cppOnGenerateMipMapsChanged(IntPtr graphHandle, Boolean bGenerateMipMaps);

		[DllImport(attributeValue)]
		public static extern void cppModifyTexturePacking(System.IntPtr graphHandle, System.String pSourceNames, int[] pSourceComponents, System.String pTargetName, int[] pTargetComponents, int pNumComponents);

		[DllImport(attributeValue)]
		public static extern void cppGetTextureDimensions(System.IntPtr graphHandle, out int pWidth, out int pHeight);

		[DllImport(attributeValue)]
		public static extern System.IntPtr cppDuplicateGraphInstance(System.IntPtr graphHandle);

		[DllImport(attributeValue)]
		public static extern void cppRemoveGraphInstance(System.IntPtr graphHandle);

		[DllImport(attributeValue)]
		public static extern int cppListInputs(System.IntPtr graphHandle);

		[DllImport(attributeValue)]
		public static extern System.IntPtr cppGetChannelNames();

		[DllImport(attributeValue)]
		public static extern uint cppGetOutputHash(IntPtr graphHandle, int outputIndex);

		[DllImport(attributeValue)]
		public static extern IntPtr cppGetEngineVersion();

		[DllImport(attributeValue)]
		public static extern int cppGetNumberOfDuplicatedGraphs(IntPtr graphHandle);

		[DllImport(attributeValue)]
		public static extern int cppComputeOldFileID(string pCharArray, int pTypeConstant);

		#endregion
	}
}
