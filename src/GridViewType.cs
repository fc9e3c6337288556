/*
 * Which kind of view identifies a grid: a system view, a group, or a personalized view id.
 */
namespace Renraro.Model
{
    public enum GridViewType
    {
        SystemView = 0,
        Group = 1,
        PersonalizedViewID = 2
    }
}
