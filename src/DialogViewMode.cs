/*
 * How much detail a dialog shows: condensed, expanded or debug.
 */
namespace Renraro.Model
{
    public enum DialogViewMode
    {
        Condensed = 0,
        Expanded = 1,
        Debug = 2
    }
}
