/*
 * A byte-sized environment kind: development, test or production, numbered 0 to 2.
 */
namespace Renraro.Model
{
    public enum EnvironmentDefinitionsType : byte
    {
        Development,
        Test,
        Production
    }
}
