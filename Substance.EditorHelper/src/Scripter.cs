/*
 * Logs a greeting and reports which scriptable render pipeline the graphics settings use, by
 * comparing the active pipeline asset's type name.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.Rendering;

namespace Substance.EditorHelper
{
    public class Scripter
    {
        public static void Hello()
        {
            Debug.Log("Scripter's Hello");
        }

        public static class UnityPipeline
        {
            /// <summary>
            /// Tell whether the active render pipeline asset is HDRP's or URP's.
            /// </summary>
            public static bool IsHDRP()
            {
                // When no pipeline asset is assigned, the null-conditional yields null, which
                // never equals the name, so this returns false.
                return GraphicsSettings.renderPipelineAsset?.GetType().Name == "HDRenderPipelineAsset";
            }

            public static bool IsURP()
            {
                return GraphicsSettings.renderPipelineAsset?.GetType().Name == "UniversalRenderPipelineAsset";
            }
            
        }
    
    }
}
