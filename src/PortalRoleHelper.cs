using System.Collections.Generic;

namespace Renraro.Model
{
    /// <summary>
    /// Maps role groups to the combined PortalRole flags of their roles.
    /// </summary>
    public static class PortalRoleHelper
    {
        /// <summary>
        /// This dictionary holds the parent roles and their child roles.
        /// It is used for the categorization of roles on the roleGroup where they belong,
        /// and the disabling of child roles when the parent role is not checked.
        /// </summary>
        private static readonly Dictionary<PortalRoleGroup, PortalRole> _roleGroupDictionary =
            new Dictionary<PortalRoleGroup, PortalRole>
            {
                {PortalRoleGroup.SupplierPortal, PortalRole.CanEditDataInGrid | PortalRole.CanImportData | PortalRole.CanExportData | PortalRole.CanCreateNewUsers },
                {PortalRoleGroup.AssetPortal, PortalRole.JustATester },
            };

        /// <summary>
        /// These roles are automatically assigned to new OrganizationUser instances.
        /// </summary>
        static readonly PortalRole defaultUserRoles = PortalRole.None;
        
        /// <summary>
        /// Returns a PortalRole for the given PortalRoleGroup,
        /// grouping all of the roles of that group in one.
        /// </summary>
        public static PortalRole GetRolesInGroup(PortalRoleGroup roleGroup)
        {
            // A group with no entry in the dictionary throws KeyNotFoundException.
            return _roleGroupDictionary[roleGroup];
        }

        /// <summary>
        /// New users start with no roles.
        /// </summary>
        public static PortalRole GetDefaultUserRoles()
        {
            return defaultUserRoles;
        }
    }
}
