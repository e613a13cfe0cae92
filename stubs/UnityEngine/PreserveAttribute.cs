// Stand-in for the engine's UnityEngine.Scripting.PreserveAttribute: the engine is not rebuilt here.
namespace UnityEngine.Scripting
{
    using System;

    /// <summary>
    /// Marks code that the engine's build stripping must keep. It has no effect outside the engine.
    /// </summary>
    [AttributeUsage(AttributeTargets.Class | AttributeTargets.Constructor | AttributeTargets.Property | AttributeTargets.Enum)]
    public class PreserveAttribute : Attribute
    {
    }
}
