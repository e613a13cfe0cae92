namespace UnityEngine.Purchasing
{
    /// <summary>
    /// Indicates the type of external purchase token.
    /// </summary>
    public enum ExternalPurchaseTokenType
    {
        /// <summary>
        /// Member order fixes the underlying values 0, 1 and 2, so reordering changes any stored or
        /// serialised numeric value.
        /// </summary>
        Acquisition,

        Services,

        LinkOut,
    }
}
