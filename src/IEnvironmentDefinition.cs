/*
 * Obsolete contract describing one environment by id, name, order, type and active flag. CopyFrom
 * holds another definition of the same interface, which callers can set.
 */
using System;

namespace Renraro.Model
{
    [Obsolete("Do not use this interface, use Renraro.Integration.Contracts.EnvironmentDefinition instead (GA 5.7)")]
    public interface IEnvironmentDefinition
    {
        bool Active { get; set; }
        Guid EnvironmentId { get; set; }
        int? Id { get; set; }
        string Name { get; set; }
        int Order { get; set; }

        EnvironmentDefinitionsType Type { get; set; }

        IEnvironmentDefinition CopyFrom { get; set; }
    }
}
