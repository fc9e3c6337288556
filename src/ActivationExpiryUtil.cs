/*
 * Activation links expire at a UTC timestamp stored on an OrganizationUser. GetExpiryTime sets
 * that timestamp from a link kind, and the check methods compare it against DateTime.UtcNow.
 * CheckIfActivationLinkIsStillActive throws LinkExpiredException for a missing or past expiry,
 * while IsActivationLinkStillActive returns false in the same cases. The private helpers must run
 * in order: presence first, then the value.
 */
using System;

namespace Renraro.Model
{
    public static class ActivationExpiryUtil
    {
        /// <summary>
        /// A missing expiry gets its own message, so callers can tell it apart from a link that has
        /// lapsed.
        /// </summary>
        public static void CheckIfActivationLinkIsStillActive(OrganizationUser organizationUser)
        {
            if (!hasExpiryDate(organizationUser))
            {
                throw new LinkExpiredException("No expiry date found on user.");
            }
            if (!isGuidStillActive(organizationUser))
            {
                throw new LinkExpiredException("Activation link expired");
            }
        }
        public static bool IsActivationLinkStillActive(OrganizationUser organizationUser)
        {
            if (!hasExpiryDate(organizationUser))
            {
                return false;
            }
            return isGuidStillActive(organizationUser);
        }
        
        private static bool hasExpiryDate(OrganizationUser organizationUser)
        {
            return organizationUser.ActivationGuidExpiry.HasValue;
        }

        /// <summary>
        /// Reads .Value, so callers must run hasExpiryDate first or a null expiry throws
        /// InvalidOperationException. The &gt;= keeps a link valid up to and including its exact
        /// expiry instant.
        /// </summary>
        private static bool isGuidStillActive(OrganizationUser organizationUser)
        {
            return organizationUser.ActivationGuidExpiry.Value >= DateTime.UtcNow;
        }

        public static DateTime GetExpiryTime(ActivationLinkExpiryKind activationLinkExpiryKind)
        {
            var expiryTimeSpan = getLifeSpanFromExpiryKind(activationLinkExpiryKind);
            // Example: a ResetPassword link made at 10:00 UTC expires at 12:00 UTC.
            return DateTime.UtcNow + expiryTimeSpan;
        }

        private static TimeSpan getLifeSpanFromExpiryKind(ActivationLinkExpiryKind activationLinkExpiryKind)
        {
            switch (activationLinkExpiryKind)
            {
                case ActivationLinkExpiryKind.WelcomeMessage: return TimeSpan.FromDays(3);
                case ActivationLinkExpiryKind.ResetPassword: return TimeSpan.FromHours(2);
            }

            // Any enum value without a case above, including an integer cast to the enum, ends
            // here.
            throw new Exception($"Unknown {nameof (ActivationLinkExpiryKind)} '{activationLinkExpiryKind}'");
        }
    }

    public class LinkExpiredException : Exception
    {
        public LinkExpiredException(string message) : base(message) { }
    }
}
