// Stand-in for the engine's UnityEngine.Application: the engine is not rebuilt here.
namespace UnityEngine
{
    /// <summary>
    /// The engine's application state, as far as the library reads it.
    /// </summary>
    public static class Application
    {
        /// <summary>
        /// The stand-in's own version text, sent as the client version.
        /// </summary>
        public static string unityVersion => "stand-in";

        /// <summary>
        /// Whether the engine is in play mode; false unless a caller sets it.
        /// </summary>
        public static bool isPlaying { get; set; }
    }
}
