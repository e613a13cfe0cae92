namespace UnityEngine.Purchasing.PaymentProviderService.Scheduler
{
    /// <summary>
    /// The engine's state, as the requests report it.
    /// </summary>
    internal static class EngineStateHelper
    {
        /// <summary>
        /// Whether the engine is in play mode rather than edit mode.
        /// </summary>
        public static bool IsPlaying => Application.isPlaying;
    }
}
