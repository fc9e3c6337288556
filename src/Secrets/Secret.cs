/*
 * A plain record holding an id, environment id, type GUID and value.
 */
using System;

namespace Renraro.Model.Secrets
{
    public class Secret
    {
        public int Id { get; set; }
        public int EnvironmentId { get; set; }
        public Guid Type { get; set; }
        public string Value { get; set; }
    }
}
