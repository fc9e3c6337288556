using System;

namespace Renraro.Model
{
    /// <summary>
    /// Each member is a distinct bit, so members can be combined.
    /// </summary>
    [Flags]
    public enum GridClientSettingsInitEnum
    {
        None = 0,


        /// <summary>
        /// A flag used to indicates that the data column is shown by default.
        /// </summary>
        HasDataTakingMoreSpace = 1 << 0,


        /// <summary>
        /// Flag added to put image at the end of row.
        /// </summary>
        HasImageAsBaseFeature = 1 << 1,


        /// <summary>
        /// A flag used to indicates that the grid view has same type of file feature
        /// </summary>
        HasAnyFileFeature = 1 << 2,


        /// <summary>
        /// Line height and image size take the CSV defaults.
        /// </summary>
        UseCSVDefaults = 1 << 3,


        /// <summary>
        /// The grid shows CSV data, so file names are shown.
        /// </summary>
        UseCSV = 1 << 4,


        /// <summary>
        /// The grid shows file types, so file names are shown.
        /// </summary>
        UseFileTypes = 1 << 5
    }
}
