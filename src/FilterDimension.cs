namespace Renraro.Model
{
    /// <summary>
    /// Single: yes/no select field (can be searchable)
    /// Multi: multi-select field (can be searchable)
    /// MinMax: number fields with min/max values
    /// </summary>
    public enum FilterDimension
    {
        /// <summary>
        /// Persisted as 0 to 2.
        /// </summary>
        Single = 0,
        Multi = 1,
        MinMax = 2
    }
}
