/*
 * Holds a subset of an organization user's values: id, active flag, name, email and both
 * languages.
 */
namespace Renraro.Model
{
    public class OrganizationUserPartial
    {
        /// <summary>
        /// Leaves Id at 0 and IsActive null; the other constructor always gives IsActive a value.
        /// </summary>
        public OrganizationUserPartial() { }

        public OrganizationUserPartial(int id,
                                       bool isActive,
                                       string name,
                                       string email,
                                       UserInterfaceLanguage interfaceLanguage,
                                       string dataLanguage)
        {
            Id = id;
            IsActive = isActive;
            Name = name;
            Email = email;
            InterfaceLanguage = interfaceLanguage;
            DataLanguage = dataLanguage;
        }

        public int Id { get; set; }
        /// <summary>
        /// Nullable here, unlike Id and unlike OrganizationUser.IsActive.
        /// </summary>
        public bool? IsActive { get; set; }
        public string Name { get; set; }
        public string Email { get; set; }
        public UserInterfaceLanguage InterfaceLanguage { get; set; }
        public string DataLanguage { get; set; }
    }
}
