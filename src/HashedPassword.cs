/*
 * Holds a password hash as two Base64 strings, salt and key, with value equality over both. It
 * also round-trips both values through a single string joined by '|'. AsSeparatedString writes the
 * form that GetSaltAndKeyFromSeparatedString reads back, and the Base64 alphabet contains no '|',
 * so the split is unambiguous.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Renraro.Utils;

namespace Renraro.Model
{
    public class HashedPassword : ICloneable, IEquatable<HashedPassword>
    {
        public string SaltBase64 { get; private set; }
        public string KeyBase64 { get; private set; }

        public HashedPassword(string saltBase64,
                              string keyBase64)
        {
            SaltBase64 = saltBase64;
            KeyBase64 = keyBase64;
        }

        /// <summary>
        /// Both strings are immutable, so the new instance shares nothing changeable with this one.
        /// </summary>
        public object Clone()
        {
            return new HashedPassword(SaltBase64,
                                      KeyBase64);
        }

        public HashedPassword CloneHashedPassword()
        {
            return Clone() as HashedPassword;
        }

        public bool Equals(HashedPassword other)
        {
            return (other != null &&
                    SaltBase64 == other.SaltBase64 &&
                    KeyBase64 == other.KeyBase64);
        }

        public override int GetHashCode()
        {
            return HashUtil.GetHashCodeForIEnumerable(new List<string>() { SaltBase64,
                                                                           KeyBase64 });
        }

        public override bool Equals(object obj)
        {
            if (obj == null) return false;
            if (ReferenceEquals(this, obj)) return true;
            // Requires an exact type match, so an instance of a derived type never equals a plain
            // HashedPassword.
            if (obj.GetType() != GetType()) return false;
            return Equals(obj as HashedPassword);
        }

        public override string ToString()
        {
            return $"Salt: '{SaltBase64}' - Key: '{KeyBase64}'";
        }

        private const char cSeparator = '|';
        public string AsSeparatedString()
        {
            return $"{SaltBase64}{cSeparator}{KeyBase64}";
        }

        public static void GetSaltAndKeyFromSeparatedString(string hashedPasswordAsString,
                                                            out string saltBase64,
                                                            out string keyBase64)
        {
            // "abc|def" yields salt "abc" and key "def". Input that splits into one part, such as
            // "abc" or "", or into three parts, such as "a|b|c", sets both outputs to empty
            // strings. A null input throws before the split.
            var parts = hashedPasswordAsString.Split(cSeparator);
            if (parts.Count() == 2)
            {
                saltBase64 = parts[0];
                keyBase64 = parts[1];
            }
            else
            {
                saltBase64 = "";
                keyBase64 = "";
            }


        }
    }
}
