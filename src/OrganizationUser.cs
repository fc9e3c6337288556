/*
 * Models a user account that belongs to an organization: login ids, hashed password, contact data,
 * roles, status, activation token and expiry, organization link and languages. Every construction
 * path, including the copy constructor, the factories and Clone, ends in the fifteen-argument
 * constructor, which stores a clone of the hashed password. After construction, Id, status,
 * password and organization change only through SetId, SetOrganizationIdAndName and the password
 * methods. Name, email, active flag and languages are publicly settable. ActivateUser and
 * ResetPasswordOnUser share one routine that marks the user activated and clears the activation
 * token.
 */
using System;

namespace Renraro.Model
{
    public class OrganizationUser : ICloneable
    {
        /// <summary>
        /// Private, so callers must pass every value through the full constructor.
        /// </summary>
        private OrganizationUser() { }


        public OrganizationUser(int? id,
                                bool isActive,
                                string orgUserId,
                                HashedPassword hashedPassword,
                                string name,
                                string email,
                                string userId,
                                PortalRole roles,
                                OrganizationUserStatus status,
                                Guid? activationGuid,
                                DateTime? activationGuidExpiry,
                                int? organizationId,
                                string organizationName,
                                UserInterfaceLanguage interfaceLanguage,
                                string dataLanguage)
        {
            Id = id;
            IsActive = isActive;
            OrgUserId = orgUserId;
            // Cloned so this user does not share the caller's instance; a null password stays
            // null.
            HashedPassword = hashedPassword?.CloneHashedPassword();
            Name = name;
            Email = email;
            UserId = userId;
            Roles = roles;
            Status = status;
            ActivationGuid = activationGuid;
            ActivationGuidExpiry = activationGuidExpiry;
            OrganizationId = organizationId;
            OrganizationName = organizationName;
            InterfaceLanguage = interfaceLanguage;
            DataLanguage = dataLanguage;
        }

        /// <summary>
        /// Copies another user through the main constructor, which clones its hashed password. A
        /// null argument throws NullReferenceException.
        /// </summary>
        public OrganizationUser(OrganizationUser ou) : this(ou.Id,
                                                            ou.IsActive,
                                                            ou.OrgUserId,
                                                            ou.HashedPassword,
                                                            ou.Name,
                                                            ou.Email,
                                                            ou.UserId,
                                                            ou.Roles,
                                                            ou.Status,
                                                            ou.ActivationGuid,
                                                            ou.ActivationGuidExpiry,
                                                            ou.OrganizationId,
                                                            ou.OrganizationName,
                                                            ou.InterfaceLanguage,
                                                            ou.DataLanguage)
        {

        }

        /// <summary>
        /// Thin factory over the full constructor, taking the same arguments in the same order.
        /// </summary>
        public static OrganizationUser CreateOrganizationUser(int? id,
                                                              bool isActive,
                                                              string orgUserId,
                                                              HashedPassword hashedPassword,
                                                              string name,
                                                              string email,
                                                              string userId,
                                                              PortalRole roles,
                                                              OrganizationUserStatus status,
                                                              Guid? activationGuid,
                                                              DateTime? activationGuidExpiry,
                                                              int? organizationId,
                                                              string organizationName,
                                                              UserInterfaceLanguage interfaceLanguage,
                                                              string dataLanguage)
        {
            return new OrganizationUser(id,
                                        isActive,
                                        orgUserId,
                                        hashedPassword,
                                        name,
                                        email,
                                        userId,
                                        roles,
                                        status,
                                        activationGuid,
                                        activationGuidExpiry,
                                        organizationId,
                                        organizationName,
                                        interfaceLanguage,
                                        dataLanguage);
        }

        /// <summary>
        /// Starts a new user from empty input: no Id, active, blank strings, no password, default
        /// roles from PortalRoleHelper and status Created. It has no activation token, no
        /// organization and a null interface language.
        /// </summary>
        public static OrganizationUser CreateOrganizationUserFromGUI()
        {
            return CreateOrganizationUser(null,
                                          true,
                                          "",
                                          null,
                                          "",
                                          "",
                                          "",
                                          PortalRoleHelper.GetDefaultUserRoles(),
                                          OrganizationUserStatus.Created,
                                          null,
                                          null,
                                          null,
                                          null,
                                          null,
                                          "");
        }

        /// <summary>
        /// Builds a user that carries only an Id, a status, the activation token and expiry, and
        /// both languages. Everything else is blank: inactive, no password, empty strings,
        /// PortalRole.None and no organization.
        /// </summary>
        public static OrganizationUser CreateOrganizationUserStatusAndActivation(int id,
                                                                                 OrganizationUserStatus organizationUserStatus,
                                                                                 Guid? activationGuid,
                                                                                 DateTime? activationGuidExpiry,
                                                                                 UserInterfaceLanguage interfaceLanguage,
                                                                                 string dataLanguage)
        {
            return CreateOrganizationUser(id,
                                          false,
                                          "",
                                          null,
                                          "",
                                          "",
                                          "",
                                          PortalRole.None,
                                          organizationUserStatus,
                                          activationGuid,
                                          activationGuidExpiry,
                                          null,
                                          null,
                                          interfaceLanguage,
                                          dataLanguage);
        }



        /// <summary>
        /// Id, OrgUserId, UserId, Roles, Status, the activation values and the organization have
        /// private setters, so they change only through this class's constructor and methods.
        /// </summary>
        public int? Id { get; private set; }

        /// <summary>
        /// IsActive is separate from Status: activation sets Status but leaves this flag unchanged.
        /// </summary>
        public bool IsActive { get; set; }

        public string OrgUserId { get; private set; }

        /// <summary>
        /// Null until a password is given, as on users built by CreateOrganizationUserFromGUI and
        /// CreateOrganizationUserStatusAndActivation.
        /// </summary>
        public HashedPassword HashedPassword { get; private set; }

        public string Name { get; set; }

        public string Email { get; set; }

        public string UserId { get; private set; }

        public PortalRole Roles { get; private set; }

        public OrganizationUserStatus Status { get; private set; }

        public Guid? ActivationGuid { get; private set; }

        /// <summary>
        /// Expiry of ActivationGuid; the two are cleared together whenever a new password is set.
        /// </summary>
        public DateTime? ActivationGuidExpiry { get; private set; }

        public int? OrganizationId { get; private set; }

        public string OrganizationName { get; private set; }

        public UserInterfaceLanguage InterfaceLanguage { get; set; }

        public string DataLanguage { get; set; }

        /// <summary>
        /// Activation and password reset have the same effect; both go through
        /// setNewPasswordAndActivateUser.
        /// </summary>
        public void ActivateUser(HashedPassword hashedPassword)
        {
            setNewPasswordAndActivateUser(hashedPassword);
        }

        public void ResetPasswordOnUser(HashedPassword hashedPassword)
        {
            setNewPasswordAndActivateUser(hashedPassword);
        }

        /// <summary>
        /// Sets Status to Activated, stores the new password, then clears the activation token and
        /// its expiry together. Unlike the constructor, it keeps the given HashedPassword instance
        /// itself rather than a clone; that type has no public setters. A null argument is stored
        /// as it is.
        /// </summary>
        private void setNewPasswordAndActivateUser(HashedPassword hashedPassword)
        {
            Status = OrganizationUserStatus.Activated;
            HashedPassword = hashedPassword;
            ActivationGuid = null;
            ActivationGuidExpiry = null;
        }


        /// <summary>
        /// Goes through the main constructor, so the copy gets its own HashedPassword clone; every
        /// other value is passed as it is.
        /// </summary>
        public object Clone()
        {
            return new OrganizationUser(Id,
                                        IsActive,
                                        OrgUserId,
                                        HashedPassword,
                                        Name,
                                        Email,
                                        UserId,
                                        Roles,
                                        Status,
                                        ActivationGuid,
                                        ActivationGuidExpiry,
                                        OrganizationId,
                                        OrganizationName,
                                        InterfaceLanguage,
                                        DataLanguage);
        }

        public OrganizationUser CloneOrganizationUser()
        {
            return Clone() as OrganizationUser;
        }

        /// <summary>
        /// Uses OrganizationUserEqualityComparer, which ignores OrganizationName and both
        /// languages, so users that differ only there count as the same.
        /// </summary>
        public bool IsSameOrganizationUser(OrganizationUser organizationUser)
        {
            var comparer = new OrganizationUserEqualityComparer();
            return comparer.Equals(this, organizationUser);
        }

        /// <summary>
        /// Takes a plain int, so it can set an Id but never reset it to null.
        /// </summary>
        public void SetId(int id)
        {
            Id = id;
        }

        /// <summary>
        /// Sets both values together. The comparer looks only at OrganizationId, so a changed name
        /// alone does not make two users differ.
        /// </summary>
        public void SetOrganizationIdAndName(int organizationId,
                                             string organizationName)
        {
            OrganizationId = organizationId;
            OrganizationName = organizationName;
        }
    }
}
