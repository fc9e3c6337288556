/*
 * Combines an organization user with the organization it belongs to, and reports itself as an
 * organization user, never as a Renraro user.
 */
using System.Collections.Generic;
using System.Linq;

namespace Renraro.Model
{
    public class OrganizationUserExtended : OrganizationUser,
                                            IOrganizationUserInfo,
                                            ICommonUserInfo
    {
        /// <summary>
        /// The user's values are copied through the base copy constructor, while the organization
        /// is kept as the given reference.
        /// </summary>
        public OrganizationUserExtended(OrganizationUser organizationUser,
                                        Organization organizationExtended) : base(organizationUser)
        {
            OrganizationExtended = organizationExtended;
        }

        public IOrganization OrganizationExtended { get; }

        public List<string> Languages
        {
            get
            {
                // Reads the languages anew on each call. An organization built without languages
                // has a null sequence, and Select then throws ArgumentNullException.
                return OrganizationExtended.OrganizationLanguages.Select(ol => ol.Language).ToList();
            }
        }

        public IUserInfo UserInfo
        {
            // Always throws; callers use OrganizationUserInfo, which returns this object.
            get { throw new System.Exception("Can't access UserInfo on an Organization User"); }
        }

        public IOrganizationUserInfo OrganizationUserInfo
        {
            get { return this; }
        }

        public bool IsRenraroUser
        {
            get { return false; }
        }

        public bool IsOrganizationUser
        {
            get { return true; }
        }
    }
}
