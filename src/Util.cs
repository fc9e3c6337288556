/*
 * Builds and checks organization user ids of the form abbreviation, backslash, user id. Each part
 * accepts only ASCII letters, Char.IsDigit digits, '_' and '-'. The checks report failure by
 * throwing, except CouldBeValidOrganizationUserId, which turns any exception into false.
 */
using System;
using System.Linq;

namespace Renraro.Model
{
    public static class Util
    {
        public static string ConstructOrganizationUserId(string organizationAbbreviation,
                                                         string orgUserId)
        {
            return $"{organizationAbbreviation}\\{orgUserId}";
        }

        public static void ThrowIfOrgUserIdNotValid(string orgUserIdCandidate)
        {
            // Null and empty input are rejected with the same exception as a bad character.
            if (string.IsNullOrEmpty(orgUserIdCandidate))
            {
                throw new OrganizationUserIdNotValidException(orgUserIdCandidate);
            }

            foreach (var c in orgUserIdCandidate)
            {
                if (!IsValidCharInUserId(c))
                {
                    throw new OrganizationUserIdNotValidException(orgUserIdCandidate);
                }
            }
        }

        public static bool IsValidCharInUserId(char c)
        {
            // Char.IsDigit accepts any Unicode decimal digit, not only 0 to 9, while letters must
            // be ASCII. An Arabic-Indic digit therefore passes but an accented letter fails.
            return isEnglishLetter(c) ||
                   Char.IsDigit(c) ||
                   c == '_' ||
                   c == '-';
        }

        public static bool CouldBeValidOrganizationUserId(string orgUserIdCandidate)
        {
            try
            {
                var parts = orgUserIdCandidate.Split('\\');
                if (parts.Length == 2)
                {
                    ThrowIfAbbreviationIsNotValid(parts.First());
                    ThrowIfAbbreviationIsNotValid(parts.Last());
                    return true;
                }
                else
                {
                    return false;
                }
            }
            catch
            {
                return false;
            }

        }

        public static void ThrowIfAbbreviationIsNotValid(string abbreviationCandidate)
        {
            if (string.IsNullOrEmpty(abbreviationCandidate))
            {
                throw new OrganizationAbbreviationNotValidException(abbreviationCandidate);
            }
            foreach (char c in abbreviationCandidate)
            {
                if (!isValidCharInOrganizationAbbreviation(c))
                {
                    throw new OrganizationAbbreviationNotValidException(abbreviationCandidate);
                }
            }
        }

        private static bool isValidCharInOrganizationAbbreviation(char c)
        {
            return isEnglishLetter(c) ||
                   Char.IsDigit(c) ||
                   c == '_' ||
                   c == '-';
        }

        private static bool isEnglishLetter(char c)
        {
            return c >= 'a' && c <= 'z' ||
                   c >= 'A' && c <= 'Z';
        }
    }
}
