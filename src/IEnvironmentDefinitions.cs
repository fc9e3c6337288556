/*
 * Obsolete enumerable set of environment definitions that also exposes the one currently marked
 * active.
 */
using System.Collections.Generic;

namespace Renraro.Model
{
    [System.Obsolete("Do not use this interface, use Renraro.Integration.Contracts.EnvironmentDefinition instead (GA 5.7)")]
    public interface IEnvironmentDefinitions : IEnumerable<IEnvironmentDefinition>
    {
        IEnvironmentDefinition ActiveEnvironment { get; }
    }
}
