namespace Renraro.Model
{
    /// <summary>
    /// ForReimport writes ids so that the exported file can be imported again.
    /// </summary>
    public enum CaptionFormat
    {
        /// <summary>
        /// Name of item/feature
        /// </summary>
        Names = 0,

        /// <summary>
        /// ID of item and alt caption of feature (if available)
        /// </summary>
        ForReimport = 1
    }
}
