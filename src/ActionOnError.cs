/*
 * Names two reactions to an error: failing, or only issuing a warning.
 */
namespace Renraro.Model
{
    public enum ActionOnError
    {
        Fail = 0,
        Warn = 1
    }
}
