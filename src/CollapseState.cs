/*
 * Two display states: expanded, stored as 0, and collapsed, stored as 1.
 */
namespace Renraro.Model
{
    public enum CollapseState
    {
        Expanded = 0,
        Collapsed  = 1
    }
}
