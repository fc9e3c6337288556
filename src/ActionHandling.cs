/*
 * Names three ways to handle an action: stop, skip or replace.
 */
namespace Renraro.Model
{
    public enum ActionHandling
    {
        Stop = 0,
        Skip = 1,
        Replace = 2
    }
}
