using UnityEngine;
using UnityEngine.SceneManagement;

namespace Substance.EditorHelper
{
    public class Scripter
    {
        /// <summary>
        /// Writes a fixed message to the Unity console for testing.
        /// </summary>
        public static void Hello()
        {
            Debug.Log("Scripter's Hello");
        }

        public static class UnityPipeline
        {
            /// <summary>
            /// Always returns false, so callers always see neither HDRP nor URP as active and take
            /// their other path.
            /// </summary>
            public static bool IsHDRP()
            {
                return false;
            }

            public static bool IsURP()
            {
                return false;
            }
            
        }
    
    }
}
