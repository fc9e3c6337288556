using System;
using System.Collections.Generic;
using System.Linq;
using Renraro.Localization;

namespace Renraro.Model
{   
	// changes for role AccessAPITool also need to be mirrored in the UI
	public class UserRoleAccessAPITool : UserRoleBase
	{
		public UserRoleAccessAPITool(bool hasRoleDirectly,
			List<UserGroup> hasRoleViaGroups, bool readOnly) : base(hasRoleDirectly,
			hasRoleViaGroups, readOnly)
		{
		}
	}

	// changes for role AccessFeatureData also need to be mirrored in the UI
	public class UserRoleAccessFeatureData : UserRoleBase
	{
		public UserRoleAccessFeatureData(bool hasRoleDirectly,
			List<UserGroup> hasRoleViaGroups, bool readOnly) : base(hasRoleDirectly,
			hasRoleViaGroups, readOnly)
		{
		}
	}

	// changes for role AccessLog also need to be mirrored in the UI
	public class UserRoleAccessLog : UserRoleBase
	{
		public UserRoleAccessLog(bool hasRoleDirectly,
			List<UserGroup> hasRoleViaGroups, bool readOnly) : base(hasRoleDirectly,
			hasRoleViaGroups, readOnly)
		{
		}
	}

	// changes for role AccessRecycleBin also need to be mirrored in the UI
	public class UserRoleAccessRecycleBin : UserRoleBase
	{
		public UserRoleAccessRecycleBin(bool hasRoleDirectly,
			List<UserGroup> hasRoleViaGroups, bool readOnly) : base(hasRoleDirectly,
			hasRoleViaGroups, readOnly)
		{
		}
	}

	// changes for role AccessSupplierPortalAndAcceptRejectSupplierItems also need to be mirrored in the UI
	public class UserRoleAccessSupplierPortalAndAcceptRejectSupplierItems : UserRoleBase
	{
		public UserRoleAccessSupplierPortalAndAcceptRejectSupplierItems(bool hasRoleDirectly,
			List<UserGroup> hasRoleViaGroups, bool readOnly) : base(hasRoleDirectly,
			hasRoleViaGroups, readOnly)
		{
		}
	}

	// changes for role AcceptRejectSupplierData also need to be mirrored in the UI
	public class UserRoleAcceptRejectSupplierData : UserRoleBase
	{
		public UserRoleAcceptRejectSupplierData(bool hasRoleDirectly,
			List<UserGroup> hasRoleViaGroups, bool readOnly) : base(hasRoleDirectly,
			hasRoleViaGroups, readOnly)
		{
		}
	}

	// changes for role DesignReports also need to be mirrored in the UI
	public class UserRoleDesignReports : UserRoleBase
	{
		public UserRoleDesignReports(bool hasRoleDirectly,
			List<UserGroup> hasRoleViaGroups, bool readOnly) : base(hasRoleDirectly,
			hasRoleViaGroups, readOnly)
		{
		}
	}

	// changes for role EditSchedules also need to be mirrored in the UI
	public class UserRoleEditSchedules : UserRoleBase
	{
		public UserRoleEditSchedules(bool hasRoleDirectly,
			List<UserGroup> hasRoleViaGroups, bool readOnly) : base(hasRoleDirectly,
			hasRoleViaGroups, readOnly)
		{
		}
	}

	// changes for role ExecuteActions also need to be mirrored in the UI
	public class UserRoleExecuteActions : UserRoleBase
	{
		public UserRoleExecuteActions(bool hasRoleDirectly,
			List<UserGroup> hasRoleViaGroups, bool readOnly) : base(hasRoleDirectly,
			hasRoleViaGroups, readOnly)
		{
		}
	}

	// changes for role ExecuteReports also need to be mirrored in the UI
	public class UserRoleExecuteReports : UserRoleBase
	{
		public UserRoleExecuteReports(bool hasRoleDirectly,
			List<UserGroup> hasRoleViaGroups, bool readOnly) : base(hasRoleDirectly,
			hasRoleViaGroups, readOnly)
		{
		}
	}

	// changes for role ExportActions also need to be mirrored in the UI
	public class UserRoleExportActions : UserRoleBase
	{
		public UserRoleExportActions(bool hasRoleDirectly,
			List<UserGroup> hasRoleViaGroups, bool readOnly) : base(hasRoleDirectly,
			hasRoleViaGroups, readOnly)
		{
		}
	}

	// changes for role ExportDataFromGrid also need to be mirrored in the UI
	public class UserRoleExportDataFromGrid : UserRoleBase
	{
		public UserRoleExportDataFromGrid(bool hasRoleDirectly,
			List<UserGroup> hasRoleViaGroups, bool readOnly) : base(hasRoleDirectly,
			hasRoleViaGroups, readOnly)
		{
		}
	}

	// changes for role ExportRelatedSortOrders also need to be mirrored in the UI
	public class UserRoleExportRelatedSortOrders : UserRoleBase
	{
		public UserRoleExportRelatedSortOrders(bool hasRoleDirectly,
			List<UserGroup> hasRoleViaGroups, bool readOnly) : base(hasRoleDirectly,
			hasRoleViaGroups, readOnly)
		{
		}
	}

	// changes for role ExportViaReports also need to be mirrored in the UI
	public class UserRoleExportViaReports : UserRoleBase
	{
		public UserRoleExportViaReports(bool hasRoleDirectly,
			List<UserGroup> hasRoleViaGroups, bool readOnly) : base(hasRoleDirectly,
			hasRoleViaGroups, readOnly)
		{
		}
	}

	// changes for role ImportActions also need to be mirrored in the UI
	public class UserRoleImportActions : UserRoleBase
	{
		public UserRoleImportActions(bool hasRoleDirectly,
			List<UserGroup> hasRoleViaGroups, bool readOnly) : base(hasRoleDirectly,
			hasRoleViaGroups, readOnly)
		{
		}
	}

	// changes for role ImportData also need to be mirrored in the UI
	public class UserRoleImportData : UserRoleBase
	{
		public UserRoleImportData(bool hasRoleDirectly,
			List<UserGroup> hasRoleViaGroups, bool readOnly) : base(hasRoleDirectly,
			hasRoleViaGroups, readOnly)
		{
		}
	}

	// changes for role ImportDataWithoutValidation also need to be mirrored in the UI
	public class UserRoleImportDataWithoutValidation : UserRoleBase
	{
		public UserRoleImportDataWithoutValidation(bool hasRoleDirectly,
			List<UserGroup> hasRoleViaGroups, bool readOnly) : base(hasRoleDirectly,
			hasRoleViaGroups, readOnly)
		{
		}
	}

	// changes for role ImportRelatedSortOrders also need to be mirrored in the UI
	public class UserRoleImportRelatedSortOrders : UserRoleBase
	{
		public UserRoleImportRelatedSortOrders(bool hasRoleDirectly,
			List<UserGroup> hasRoleViaGroups, bool readOnly) : base(hasRoleDirectly,
			hasRoleViaGroups, readOnly)
		{
		}
	}

	// changes for role ManageActions also need to be mirrored in the UI
	public class UserRoleManageActions : UserRoleBase
	{
		public UserRoleManageActions(bool hasRoleDirectly,
			List<UserGroup> hasRoleViaGroups, bool readOnly) : base(hasRoleDirectly,
			hasRoleViaGroups, readOnly)
		{
		}
	}

    /// <summary>
    /// Plain role type like the others here; it has no own logic beyond the base.
    /// </summary>
    public class UserRoleManageAiIntegration : UserRoleBase
    {
        public UserRoleManageAiIntegration(bool hasRoleDirectly,
            List<UserGroup> hasRoleViaGroups, bool readOnly) : base(hasRoleDirectly,
            hasRoleViaGroups, readOnly)
        { }
    }

    // changes for role ManageFilteredValues also need to be mirrored in the UI
    public class UserRoleManageFilteredValues : UserRoleBase
	{
		public UserRoleManageFilteredValues(bool hasRoleDirectly,
			List<UserGroup> hasRoleViaGroups, bool readOnly) : base(hasRoleDirectly,
			hasRoleViaGroups, readOnly)
		{
		}
	}

	/// <summary>
	/// Base for role errors.
	/// </summary>
	public class UserRoleException : Exception
	{
		public UserRoleException(string message) : base(message)
		{
		}
	}

	/// <summary>
	/// Message names the role type that a client setting requires but the user lacks.
	/// </summary>
	public class UserRoleMissingRequiredRoleForException : UserRoleException
	{
		public UserRoleMissingRequiredRoleForException(LOC.ID roleType) : base(
			LOC.TEXT(LOC.ID.eMsg_UserRoleMissingRequiredRoleTypeForClientSettings, LOC.TEXT(roleType)))
		{
		}
	}

	/// <summary>
	/// A role held directly or through any group; ReadOnly is stored alongside and not used by
	/// HasRole.
	/// </summary>
	public abstract class UserRoleBase
	{
		/// <summary>
		/// Throws if the group list was passed as null, even when the role is held directly,
		/// because Any runs on it regardless of the direct flag.
		/// </summary>
		public bool HasRole => HasRoleDirectly || HasRoleInheritedFromGroups.Any();
		public bool HasRoleDirectly { get; set; }
		/// <summary>
		/// Setter is private, so the list can only be changed in place after construction.
		/// </summary>
		public List<UserGroup> HasRoleInheritedFromGroups { get; private set; }
		public bool ReadOnly { get; set; }


		public UserRoleBase(bool hasRoleDirectly, List<UserGroup> hasRoleInheritedFromGroups, bool readOnly)
		{
			this.HasRoleDirectly = hasRoleDirectly;
			// The list is stored as passed, not copied; changes to the caller's list show up in
			// HasRole.
			this.HasRoleInheritedFromGroups = hasRoleInheritedFromGroups;
			this.ReadOnly = readOnly;
		}
	}

}
