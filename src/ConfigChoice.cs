/*
 * Bit flags for config choices that can be combined with |. Several names share one bit: ViewList,
 * DefaultChoice and Item are all 1, WebDetail is 2 and Lookup is 4.
 */
using System;

namespace Renraro.Model
{
    [Flags]
    public enum ConfigChoice : uint
    {
        None = 0,

        [Obsolete]
        ViewList = 1,
        DefaultChoice = 1,
        Item = ViewList,

        [Obsolete]
        ViewWeb = 2,
        WebDetail = ViewWeb,

        [Obsolete]
        ViewLookup = 4,
        Lookup = ViewLookup,

        WebVariant = 8,

        WebList = 16,

        Layout = 32,

        Table = 64,

        Compare = 128,

        Family = 256,

        Group = 512,

        Variant = 1024,

        Detail = 2048,

        Need = 4096,

        Nice = 8192,

        Compact = 16384,

        ExposeReadOnly = 32768,

        /// <summary>
        /// Bits 16 to 23 are unused, so the flags jump from 32768 to 1 &lt;&lt; 24.
        /// </summary>
        Filter = 1 << 24,

        WebFilter = 1 << 25,

        ExcludeFromCopy = 1 << 26,

        Expose = 1 << 27,

        Mandatory = 1 << 28,

        AutoApprove = 1 << 29,

        Config = 1 << 30
    }
}
