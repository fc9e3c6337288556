/*
 * A language code with display name, culture name and active flag, stored in upper case.
 * RenraroLanguageEqualityComparer matches languages by code regardless of case, and
 * RenraroLanguageExtended adds the users loaded together with the language.
 */
using System;
using System.Collections.Generic;
using Renraro.Lib.Exceptions;

namespace Renraro.Model
{
    public class RenraroLanguage
    {
        public string Language { get; }
        public string Name { get; }
        public string CultureInfoName { get; }
        public bool IsActive { get; }

        public RenraroLanguage(string language, string name, string cultureInfoName, bool isActive = true)
        {
            // Runs before ToUpper, so a null or blank code is rejected before it can cause a
            // NullReferenceException.
            ArgumentValidation.ThrowIfNullOrWhitespace(language, nameof(language));

            // ToUpper uses the current culture. Example: "en" is stored as "EN".
            Language = language.ToUpper();
            Name = name;
            CultureInfoName = cultureInfoName;
            IsActive = isActive;
        }

        public override string ToString()
        {
            return Language + " (" + Name + ")";
        }
    }

    public class RenraroLanguageEqualityComparer : IEqualityComparer<RenraroLanguage>
    {
        public bool Equals(RenraroLanguage x, RenraroLanguage y)
        {
            if (x == null && y == null)
            {
                return true;
            }
            if (x == null || y == null)
            {
                return false;
            }

            // Compares only Language, so name, culture and IsActive differences are ignored.
            return string.Equals(x.Language, y.Language, StringComparison.OrdinalIgnoreCase);
        }

        public int GetHashCode(RenraroLanguage renraroLanguage)
        {
            // Language is uppercased in the constructor, so codes that compare equal above
            // normally hash alike. A null argument throws here.
            return renraroLanguage.Language.GetHashCode();
        }
    }

    // This exists because database requests are usually done at once and we don't want to run
    // N + 1 queries.
    public class RenraroLanguageExtended : RenraroLanguage
    {
        /// <summary>
        /// Stored as passed; may be null.
        /// </summary>
        public List<User> Users { get; set; }

        public RenraroLanguageExtended(string language, string name, string cultureInfoName, List<User> users, bool isActive = true) : 
            base(language, name, cultureInfoName, isActive)
        {
            Users = users;
        }
    }
}
