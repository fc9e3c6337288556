/*
 * Holds a subset of user fields, all settable and none of them checked. IsActive and
 * SendEmailNotification are nullable, so each has a third state, null, besides true and false.
 */
namespace Renraro.Model
{
	public class UserPartial
	{
		public string Id { get; set; }
		public string Name { get; set; }
		public string Email { get; set; }
		public bool? IsActive { get; set; }
		public UserInterfaceLanguage InterfaceLanguage { get; set; }
		public string DataLanguage { get; set; }
		public bool? SendEmailNotification { get; set; }

		public UserPartial() { }

		/// <summary>
		/// Stores every argument as given; unlike User, a null name or email stays null.
		/// </summary>
		public UserPartial(string id, string name, string email, bool? isActive,
			UserInterfaceLanguage interfaceLanguage, string dataLanguage,
			bool? sendEmailNotification)
		{
			this.Id = id;
			this.Name = name;
			this.Email = email;
			this.IsActive = isActive;
			this.InterfaceLanguage = interfaceLanguage;
			this.DataLanguage = dataLanguage;
			this.SendEmailNotification = sendEmailNotification;
		}
	}
}
