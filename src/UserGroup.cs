/*
 * Defines a user group, an extended form that carries its users and roles, and the exception its
 * validation throws. Only the extended form has Validate, and that method checks only that Id is
 * set.
 */
using System;
using System.Collections.Generic;
using Renraro.Localization;

namespace Renraro.Model
{
	public class UserGroup
	{
		public string Id { get; set; }
		public string Name { get; set; }
		public string Description { get; set; }

		public UserGroup()
		{
		}

		public UserGroup(string id, string name, string description)
		{
			this.Id = id;
			// A null name becomes "", while the description may stay null.
			this.Name = name ?? "";
			this.Description = description;
		}

		public bool IsSystemGroup
		{
			// True for the admins, super-users and users groups, as UserID recognizes them from
			// the group ID.
			get { return UserID.IsGroupIdAdminsGroup(this.Id) || UserID.IsGroupIdSuperUsersGroup(this.Id) || UserID.IsGroupIdUsersGroup(this.Id); }
		}

	}

	public class UserGroupExtended : UserGroup
	{
		public List<User> Users { get; set; }
		public UserRoles Roles { get; set; }

		public UserGroupExtended()
		{
		}

		public UserGroupExtended(UserGroup group, List<User> users,
			UserRoles userRoles)
			: base(group.Id, group.Name, group.Description)
		{
			// A null user list or null roles become an empty list and a UserRoles in which no role
			// is held.
			this.Users = users ?? new List<User>();
			this.Roles = userRoles ?? new UserRoles();
		}

		public void Validate()
		{
			if (string.IsNullOrEmpty(Id))
			{
				throw new UserGroupValidationException(LOC.TEXT(LOC.ID.eMsg_UserGroupMustHaveIdSet));

			}
		}
	}

	public class UserGroupValidationException : Exception
	{
		public UserGroupValidationException(String message) : base(message)
		{ }
	}
}
