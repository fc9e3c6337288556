namespace Renraro.Model
{
    /// <summary>
    /// Selects whether id order takes part in a comparison.
    /// </summary>
    public enum CompareKind
    {
        /// <summary>
        /// Item ids are not part of the comparing challenge
        /// </summary>
        IgnoreId = 0,

        /// <summary>
        /// The item-result must match the given item-id-sequence exactly
        /// </summary>
        IncludeId = 1
    }
}
