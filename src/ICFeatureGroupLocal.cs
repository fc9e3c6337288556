/*
 * A localized view of a feature group: its id, order, type, caption and language.
 */
using System;

namespace Renraro.Model
{
    public interface ICFeatureGroupLocal
    {
        int Order { get; }
        Guid ID { get; }
        string Caption { get; }
        string Language { get; }

        InformationGroupType GroupType { get; }
    }
}
