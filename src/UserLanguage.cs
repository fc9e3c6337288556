/*
 * Links a user ID to one language, together with whether that user may edit in it. The first
 * constructor builds a RenraroLanguage and passes it to the second. The second runs the argument
 * checks on the user ID and language before storing anything.
 */
using Renraro.Lib.Exceptions;

namespace Renraro.Model
{
	public class UserLanguage
	{
		/// <summary>
		/// UserId and Language can be set only during construction, while CanEdit stays changeable
		/// afterwards.
		/// </summary>
		public string UserId { get; private set; }
		public RenraroLanguage Language { get; private set; }
		public bool CanEdit { get; set; }

		public UserLanguage(string userId, string language, bool canEdit, string languageName, string cultureInfoName)
			: this(userId, new RenraroLanguage(language, languageName, cultureInfoName, true), canEdit)
		{
		}

		public UserLanguage(string userId, RenraroLanguage language, bool canEdit)
		{
			ArgumentValidation.ThrowIfNullOrWhitespace(userId, "userId");
			ArgumentValidation.ThrowIfNull(language, "language");

			this.UserId = userId;
			this.Language = language;
			this.CanEdit = canEdit;
		}
	}
}
