/*
 * Groups one role object per role type, and adds a token record with a user's ID, name, admin and
 * super flags and a role list. Every UserRoles constructor ends in the 21-parameter one. It
 * replaces each null argument with a role that is not held directly, has no groups and is not
 * read-only. As a result, no role property is null after construction. The copy constructor passes
 * the same role objects on, so a copy shares them with its source.
 */
using System.Collections.Generic;

// ReSharper disable CheckNamespace
namespace Renraro.Model
{
    public class UserRoles
    {
        /// <summary>
        /// The role properties are get-only, so each role object is fixed at construction, though
        /// its HasRoleDirectly and ReadOnly can still be changed.
        /// </summary>
        public UserRoleManageAiIntegration ManageAiIntegration { get; }
        public UserRoleExecuteReports ExecuteReports { get; }
        public UserRoleDesignReports DesignReports { get; }
        public UserRoleExportViaReports ExportViaReports { get; }
        public UserRoleExportDataFromGrid ExportDataFromGrid { get; }
        public UserRoleImportData ImportData { get; }
        public UserRoleImportDataWithoutValidation ImportDataWithoutValidation { get; }
        public UserRoleImportRelatedSortOrders ImportRelatedSortOrders { get; }
        public UserRoleExportRelatedSortOrders ExportRelatedSortOrders { get; }
        public UserRoleImportActions ImportActions { get; }
        public UserRoleExportActions ExportActions { get; }
        public UserRoleEditSchedules EditSchedules { get; }
        public UserRoleAccessLog AccessLog { get; }
        public UserRoleAccessRecycleBin AccessRecycleBin { get; }
        public UserRoleAccessAPITool AccessAPITool { get; }
        public UserRoleManageActions ManageActions { get; }
        public UserRoleExecuteActions ExecuteActions { get; }
        public UserRoleAccessFeatureData AccessFeatureData { get; }
        public UserRoleManageFilteredValues ManageFilteredValues { get; }
        public UserRoleAcceptRejectSupplierData AcceptRejectSupplierData { get; }
        public UserRoleAccessSupplierPortalAndAcceptRejectSupplierItems AccessSupplierPortalAndAcceptRejectSupplierItems { get; }

        /// <summary>
        /// Passes default, which is null, for all 21 parameters, so every role gets the empty
        /// fallback.
        /// </summary>
        public UserRoles()
            : this(default, default, default, default, default, default, default, default
            , default, default, default, default, default, default, default, default, default, default, default
            , default, default)
        {

        }

        /// <summary>
        /// Adding a role means adding a parameter here, a fallback below, a default in the
        /// parameterless constructor and an argument in the copy constructor, all in the same
        /// position.
        /// </summary>
        public UserRoles(UserRoleManageAiIntegration manageAiIntegration,
            UserRoleExecuteReports executeReports,
            UserRoleDesignReports designReports,
            UserRoleExportViaReports exportViaReports,
            UserRoleExportDataFromGrid exportDataFromGrid,
            UserRoleImportData importData,
            UserRoleImportDataWithoutValidation importDataWithoutValidation,
            UserRoleImportRelatedSortOrders importRelatedSortOrders,
            UserRoleExportRelatedSortOrders exportRelatedSortOrders,
            UserRoleImportActions importActions,
            UserRoleExportActions exportActions,
            UserRoleEditSchedules editSchedules,
            UserRoleAccessLog accessLog,
            UserRoleAccessRecycleBin accessRecycleBin,
            UserRoleAccessAPITool accessAPITool,
            UserRoleManageActions manageActions,
            UserRoleExecuteActions executeActions,
            UserRoleAccessFeatureData accessFeatureData,
            UserRoleManageFilteredValues manageFilteredValues,
            UserRoleAcceptRejectSupplierData acceptRejectSupplierData,
            UserRoleAccessSupplierPortalAndAcceptRejectSupplierItems accessSupplierPortalAndAcceptRejectSupplierItems)
        {
            // Each fallback gets its own new empty group list, so HasRole is false and no two
            // roles share a list.
            ManageAiIntegration = manageAiIntegration ?? new UserRoleManageAiIntegration(false, new List<UserGroup>(), false);
            ExecuteReports = executeReports ?? new UserRoleExecuteReports(false, new List<UserGroup>(), false);
            DesignReports = designReports ?? new UserRoleDesignReports(false, new List<UserGroup>(), false);
            ExportViaReports = exportViaReports ?? new UserRoleExportViaReports(false, new List<UserGroup>(), false);
            ExportDataFromGrid = exportDataFromGrid ?? new UserRoleExportDataFromGrid(false, new List<UserGroup>(), false);
            ImportData = importData ?? new UserRoleImportData(false, new List<UserGroup>(), false);
            ImportDataWithoutValidation = importDataWithoutValidation ?? new UserRoleImportDataWithoutValidation(false, new List<UserGroup>(), false);
            ImportRelatedSortOrders = importRelatedSortOrders ?? new UserRoleImportRelatedSortOrders(false, new List<UserGroup>(), false);
            ExportRelatedSortOrders = exportRelatedSortOrders ?? new UserRoleExportRelatedSortOrders(false, new List<UserGroup>(), false);
            ImportActions = importActions ?? new UserRoleImportActions(false, new List<UserGroup>(), false);
            ExportActions = exportActions ?? new UserRoleExportActions(false, new List<UserGroup>(), false);
            EditSchedules = editSchedules ?? new UserRoleEditSchedules(false, new List<UserGroup>(), false);
            AccessLog = accessLog ?? new UserRoleAccessLog(false, new List<UserGroup>(), false);
            AccessRecycleBin = accessRecycleBin ?? new UserRoleAccessRecycleBin(false, new List<UserGroup>(), false);
            AccessAPITool = accessAPITool ?? new UserRoleAccessAPITool(false, new List<UserGroup>(), false);
            ManageActions = manageActions ?? new UserRoleManageActions(false, new List<UserGroup>(), false);
            ExecuteActions = executeActions ?? new UserRoleExecuteActions(false, new List<UserGroup>(), false);
            AccessFeatureData = accessFeatureData ?? new UserRoleAccessFeatureData(false, new List<UserGroup>(), false);
            ManageFilteredValues = manageFilteredValues ?? new UserRoleManageFilteredValues(false, new List<UserGroup>(), false);
            AcceptRejectSupplierData = acceptRejectSupplierData ?? new UserRoleAcceptRejectSupplierData(false, new List<UserGroup>(), false);
            AccessSupplierPortalAndAcceptRejectSupplierItems =
                accessSupplierPortalAndAcceptRejectSupplierItems ??
                new UserRoleAccessSupplierPortalAndAcceptRejectSupplierItems(false, new List<UserGroup>(), false);
        }

        /// <summary>
        /// The new object holds the same role objects, so setting HasRoleDirectly through the copy
        /// also changes the source. A null argument throws NullReferenceException before any role
        /// is assigned.
        /// </summary>
        public UserRoles(UserRoles roles)
            : this(roles.ManageAiIntegration, roles.ExecuteReports, roles.DesignReports, roles.ExportViaReports
                , roles.ExportDataFromGrid, roles.ImportData, roles.ImportDataWithoutValidation
                , roles.ImportRelatedSortOrders, roles.ExportRelatedSortOrders, roles.ImportActions
                , roles.ExportActions, roles.EditSchedules, roles.AccessLog, roles.AccessRecycleBin
                , roles.AccessAPITool, roles.ManageActions, roles.ExecuteActions, roles.AccessFeatureData
                , roles.ManageFilteredValues, roles.AcceptRejectSupplierData
                , roles.AccessSupplierPortalAndAcceptRejectSupplierItems) { }
    }

    public class UserTokenInfo
    {
        public string UserId { get; set; }
        public string Name { get; set; }
        public bool IsAdmin { get; set; }
        public bool IsSuper { get; set; }

        /// <summary>
        /// Starts as an empty list; the second constructor replaces it with the given roles, which
        /// may be null.
        /// </summary>
        public IEnumerable<Role> Roles { get; set; } = new List<Role>();

        /// <summary>
        /// Leaves both strings null, both flags false and the role list empty.
        /// </summary>
        public UserTokenInfo()
        {

        }

        public UserTokenInfo(string userId, string name, bool isAdmin, bool isSuper, IEnumerable<Role> roles)
        {
            UserId = userId;
            Name = name;
            IsAdmin = isAdmin;
            IsSuper = isSuper;
            Roles = roles;
        }
    }
}
