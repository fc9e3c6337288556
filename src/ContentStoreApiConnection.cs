/*
 * Parses a semicolon-separated list of key=value pairs into four connection settings. Keys are
 * matched case-insensitively, and keys it does not know are ignored. A key that is absent keeps
 * its default: an empty string for the addresses and "openid" for Scope. A key that appears twice
 * takes its last value, since each pair simply overwrites the property.
 */
using System.Linq;
using System;
using Renraro.Lib.Exceptions;

namespace Renraro.Model
{
    public class ContentStoreApiConnection
    {
        public string ContentStoreBaseUrl { get; set; } = "";
        public string ContentStoreIdpAddress { get; set; } = "";
        public string ContentStoreSyncAddress { get; set; } = "";
        public string Scope { get; set; } = "openid";

        public ContentStoreApiConnection(string connectionString)
        {
            // This check runs before Split, which cannot be called on a null string.
            ArgumentValidation.ThrowIfNullOrWhitespace(connectionString, nameof(connectionString));

            // A trailing or doubled ';' produces an empty part, and the whitespace check below
            // skips it.
            var parameters = connectionString.Split(';');

            foreach (var param in parameters)
            {
                // A pair is split at its first '=' only, so "a=b=c" yields key "a" and value "b=c";
                // a part with no '=' has key equal to value and is only used if that text names a
                // known key.
                var keyValPair = param.Split(new[] { '=' }, 2);
                // Split always returns at least one element, so FirstOrDefault and LastOrDefault
                // are never null here.
                var key = keyValPair.FirstOrDefault().Trim();
                var val = keyValPair.LastOrDefault().Trim();

                // A pair with an empty value, such as "Scope=", is skipped, so the default value
                // remains. For example, "scope = openid profile;Foo=1" sets Scope to "openid
                // profile" and ignores Foo.
                if (!string.IsNullOrWhiteSpace(key) && !string.IsNullOrWhiteSpace(val))
                {
                    if (key.Equals("ContentStoreBaseUrl", StringComparison.InvariantCultureIgnoreCase))
                    {
                        this.ContentStoreBaseUrl = val;
                    }
                    if (key.Equals("ContentStoreSyncAddress", StringComparison.InvariantCultureIgnoreCase))
                    {
                        this.ContentStoreSyncAddress = val;
                    }
                    if (key.Equals("ContentStoreIdpAddress", StringComparison.InvariantCultureIgnoreCase))
                    {
                        this.ContentStoreIdpAddress = val;
                    }
                    if (key.Equals("Scope", StringComparison.InvariantCultureIgnoreCase))
                    {
                        this.Scope = val;
                    }
                }
            }
        }
    }
}
