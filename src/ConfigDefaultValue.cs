/*
 * Holds a default value for one config node in one language, optionally tied to an item. The three
 * constructors differ only in which of Id and ItemId they set. An unset Id stays null, and an
 * unset ItemId stays -1.
 */
using System;

namespace Renraro.Model
{
    public class ConfigDefaultValue
    {
        public Nullable<int> Id { get; set; }
        public int ConfigId { get; set; }
        public int ConfigRefId { get; set; }
        public string Language { get; set; }
        /// <summary>
        /// The -1 initializer only survives the third constructor, because the other two assign the
        /// itemId argument.
        /// </summary>
        public int ItemId { get; set; } = -1;
        /// <summary>
        /// Typed as object, so any value can be stored here and readers must cast it to the type
        /// the config node expects.
        /// </summary>
        public object DefaultValue { get; set; }

        /// <summary>
        /// for creating mode
        /// </summary>
        /// <param name="configId"></param>
        /// <param name="configRefId"></param>
        /// <param name="language"></param>
        /// <param name="itemId"></param>
        /// <param name="defaultValue"></param>
        public ConfigDefaultValue(int configId, int configRefId, string language, int itemId, object defaultValue)
        {
            // This constructor never assigns Id, so it stays null.
            this.ConfigId = configId;
            this.ConfigRefId = configRefId;
            this.Language = language;
            this.ItemId = itemId;
            this.DefaultValue = defaultValue;
        }

        /// <summary>
        /// for editing mode
        /// </summary>
        /// <param name="id"></param>
        /// <param name="configId"></param>
        /// <param name="configRefId"></param>
        /// <param name="language"></param>
        /// <param name="itemId"></param>
        /// <param name="defaultValue"></param>
        public ConfigDefaultValue(Nullable<int> id, int configId, int configRefId, string language, int itemId, object defaultValue)
        {
            // Id is nullable here, so passing null gives the same result as the constructor above.
            this.Id = id;
            this.ConfigId = configId;
            this.ConfigRefId = configRefId;
            this.Language = language;
            this.ItemId = itemId;
            this.DefaultValue = defaultValue;
        }

        /// <summary>
        /// This constructor takes a non-null id and no item, so ItemId keeps its -1 initializer.
        /// </summary>
        public ConfigDefaultValue(int id, int configId, int configRefId, string language, object defaultValue)
        {
            this.Id = id;
            this.ConfigId = configId;
            this.ConfigRefId = configRefId;
            this.Language = language;
            this.DefaultValue = defaultValue;
        }
    }
}
