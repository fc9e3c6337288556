namespace Renraro.Model
{
    /// <summary>
    /// Select: a grid based select list
    /// Search: search input field to be filled
    /// </summary>
    public enum FilterMode
    {
        /// <summary>
        /// The values are the reverse of the order in the summary; Search is 0.
        /// </summary>
        Search = 0,
        Select = 1
    }
}
