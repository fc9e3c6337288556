/*
 * Contract for a feature group with a Guid id and an order. It enumerates its localized entries
 * and looks them up by language string, either with an indexer or with TryGetValue. It also
 * exposes its group type, returns per-user permits, and takes a user permit store through
 * SetFeatureGroupUserPermits.
 */
using System;
using System.Collections;
using System.Collections.Generic;

namespace Renraro.Model
{
    public interface ICFeatureGroup : IEnumerable<ICFeatureGroupLocal>
    {
        Guid ID { get; }
        int Order { get; }

        ICFeatureGroupLocal this[string language] { get; }

        void Add(ICFeatureGroupLocal featureGroupLocal);

        bool TryGetValue(string language, out ICFeatureGroupLocal featureGroupLocal);

        InformationGroupType GroupType { get; }

        Permits GetPermitsForUser(string userId);

        void SetFeatureGroupUserPermits(ICFeatureGroupUserPermits cFeatureGroupUserPermits);
    }
}
