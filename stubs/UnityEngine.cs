// Stand-in for Unity's UnityEngine assembly: only the members this project calls.
namespace UnityEngine
{
	public static class Debug
	{
		public static void Log(object message)
		{
			System.Console.WriteLine(message);
		}
	}

	public enum TextureFormat
	{
		ETC2_RGBA8 = 47
	}
}

namespace UnityEngine.SceneManagement
{
	public static class SceneManager
	{
	}
}

namespace UnityEngine.Rendering
{
	public abstract class RenderPipelineAsset
	{
	}

	public static class GraphicsSettings
	{
		public static RenderPipelineAsset renderPipelineAsset { get; set; }
	}
}
