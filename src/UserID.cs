using System;

namespace Renraro.Model
{
    /// <summary>
    /// Built-in group and user names. Group checks compare without case, so "admins" and "ADMINS"
    /// both match "Admins".
    /// </summary>
    public class UserID
    {
        public const string AdminsGroupName = "Admins";
        public const string SupersGroupName = "SuperUsers";
        public const string UsersGroupName = "Users";
        public const string AdminUserName = "Admin";
        public const string ServiceAccountUserName = "ServiceAccount";

        /// <summary>
        /// Determines whether the given parameter refers to the Admins group.
        /// </summary>
        /// <param name="groupId"></param>
        /// <returns></returns>
        public static bool IsGroupIdAdminsGroup(string groupId)
        {
            // Throws NullReferenceException when groupId is null; callers must pass a value.
            return groupId.Equals(UserID.AdminsGroupName, StringComparison.OrdinalIgnoreCase);
        }

        /// <summary>
        /// Determines whether the given parameter refers to the Supers group.
        /// </summary>
        /// <param name="groupId"></param>
        /// <returns></returns>
        public static bool IsGroupIdSuperUsersGroup(string groupId)
        {
            // Same null rule as the Admins check; matches "SuperUsers" ignoring case.
            return groupId.Equals(UserID.SupersGroupName, StringComparison.OrdinalIgnoreCase);
        }

        /// <summary>
        /// Determines whether the given parameter refers to the Users group.
        /// </summary>
        /// <param name="groupId"></param>
        /// <returns></returns>
        public static bool IsGroupIdUsersGroup(string groupId)
        {
            // Same null rule as the Admins check; matches "Users" ignoring case.
            return groupId.Equals(UserID.UsersGroupName, StringComparison.OrdinalIgnoreCase);
        }
    }
}
