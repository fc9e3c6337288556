/*
 * Tests validation messages and derived state across the model: information groups with their
 * permits, users with their languages, groups and roles, notification comments and mentions,
 * feature data import parameters and mappings, action import and export parameters, filtered
 * values configurations, content store connection strings and languages. Most facts make one
 * fixture invalid step by step and read the message of each new failure, so the order of
 * assertions also shows the order in which a Validate method runs its checks. The message helper
 * asserts the exact exception type before returning its text.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Renraro.Localization;
using Renraro.Model;
using Renraro.Model.Actions;
using Xunit;

namespace Renraro.Model.Tests
{
    public class ValidationTests
    {
        /// <summary>
        /// Assert.Throws matches T exactly, so a subclass of T makes the assertion fail.
        /// </summary>
        static string message<T>(System.Action action) where T : Exception => Assert.Throws<T>(action).Message;

        [Fact]
        public void InformationGroupsAndPermits()
        {
            var group = new InformationGroup(Guid.NewGuid(), InformationGroupType.View, 1, 1,
                new Dictionary<string, string> { { "en", "Sales" } },
                new List<UserInformationGroupPermit> { new UserInformationGroupPermit(new User { Id = "jdoe" }, Permits.CanRead) }, null);
            // The caption dictionary is looked up case-insensitively, so "EN" finds the "en"
            // entry.
            Assert.Equal("Sales", group.LanguageCaptions["EN"]);
            // A view group may not carry user permits; only a main group may.
            Assert.Equal("Only a main information group can have user permits.", message<InformationGroupValidationException>(() => group.Validate()));
            group.GroupType = InformationGroupType.Main;
            group.Validate();
            // A user group permit whose group has an empty id is rejected.
            group.UserGroupInformationGroupPermits = new List<UserGroupInformationGroupPermit> { new UserGroupInformationGroupPermit(new UserGroup("", "G", null), Permits.CanRead) };
            Assert.Equal("The user group permits cannot have an empty user group.", message<InformationGroupValidationException>(() => group.Validate()));
            // Both permit lists are now faulty and the user message wins, so user permits are
            // checked before user-group permits.
            group.UserInformationGroupPermits.Add(new UserInformationGroupPermit(null, Permits.CanRead));
            Assert.Equal("The user permits cannot have an empty user.", message<InformationGroupValidationException>(() => group.Validate()));

            // A default group fails first on its id.
            Assert.Equal("The information group id is not valid.", message<InformationGroupValidationException>(() => new InformationGroup().Validate()));
            // Validate(false) skips the id check, so the invalid type 7 is reported next.
            Assert.Equal("The information group type 7 is not valid.",
                message<InformationGroupValidationException>(() => new InformationGroup { GroupType = (InformationGroupType)7 }.Validate(false)));
            // A default group with the id check skipped fails on missing captions, so its default
            // type passes.
            Assert.Equal("The information group must have captions.", message<InformationGroupValidationException>(() => new InformationGroup().Validate(false)));

            // FullAccess passes alone, and a chain of read, read values, edit values and always
            // edit values passes together.
            new UserInformationGroupPermit(null, Permits.FullAccess).Validate();
            new UserInformationGroupPermit(null, Permits.CanRead | Permits.CanReadFeatureValues | Permits.CanEditFeatureValues | Permits.CanEditFeatureValuesAlways).Validate();
            // None lacks the read permit that any other permit needs, and the check still fails
            // here.
            Assert.Equal("The information group permit has other permits but not the read permit.",
                message<UserInformationGroupPermitValidationException>(() => new UserInformationGroupPermit(null, Permits.None).Validate()));
            // Move requires edit.
            Assert.Equal("The information group permit has the move permit but not the edit permit.",
                message<UserInformationGroupPermitValidationException>(() => new UserInformationGroupPermit(null, Permits.CanRead | Permits.CanMove).Validate()));
            // Group permits throw the same exception type as user permits.
            Assert.Throws<UserInformationGroupPermitValidationException>(() => new UserGroupInformationGroupPermit(null, Permits.CanRead | Permits.CanDelete).Validate());
            // Editing feature values without the permit to read them fails.
            Assert.Throws<UserInformationGroupPermitValidationException>(() => new UserInformationGroupPermit(null, Permits.CanRead | Permits.CanEditFeatureValues).Validate());
            // Always editing feature values also needs plain feature value editing.
            Assert.Throws<UserInformationGroupPermitValidationException>(() =>
                new UserInformationGroupPermit(null, Permits.CanRead | Permits.CanReadFeatureValues | Permits.CanEditFeatureValuesAlways).Validate());
        }

        /// <summary>
        /// The first language, en, is flagged true and is the data language; de is flagged false.
        /// </summary>
        static UserExtended user(string id, params UserGroup[] groups) =>
            new UserExtended(id, "Jane", "", "", "", null, true, null, Guid.Empty, null, false, false, false, groups.ToList(), new UserRoles(),
                new List<UserLanguage> { new UserLanguage(id, "en", true, "English", "en-GB"), new UserLanguage(id, "de", false, "German", "de-DE") },
                UserAccessType.ClientUser, null, UserInterfaceLanguage.English, "EN");

        [Fact]
        public void UsersAndUserGroups()
        {
            var jane = user("jdoe", new UserGroup("admins", "Admins", null));
            jane.Validate();
            // Membership in the "admins" group makes the user an admin but not a super user.
            Assert.True(jane.IsAdmin);
            Assert.False(jane.IsSuper);
            Assert.True(jane.CanEditNonLocalizableFeatures);
            // Languages are upper-cased and keep their order, and the alternative language is the
            // second one.
            Assert.Equal(new[] { "EN", "DE" }, jane.Languages);
            Assert.Equal("DE", jane.LanguageAlternative);
            // Only the language flagged true, en, is editable.
            Assert.True(jane.CanEditLanguage("en"));
            Assert.False(jane.CanEditLanguage("de"));
            // A user with no groups still counts as an editor.
            Assert.True(user("x").IsEditor);

            // Client settings survive a round trip through their string form into a new user,
            // keeping the popup width 300.
            jane.ClientSettings.AddOrUpdatePopupControlSetting("Color", 300, 200);
            var reloaded = new UserExtended("jdoe", "", "", "", "", null, true, null, Guid.Empty, jane.GetClientSettingsAsString(), false, false, false,
                null, null, null, UserAccessType.ClientUser, null, null, null);
            Assert.Equal(300, reloaded.ClientSettings.GetPopupControlSetting("Color").Size().Value.Width);
            // The serialized settings contain no JobSettings entry here.
            Assert.DoesNotContain("JobSettings", reloaded.GetClientSettingsAsString());

            var other = user("jdoe");
            // Only a changed data language on a user with the same id counts as a change; a user
            // with another id is never reported as changed.
            Assert.False(jane.IsMainLanguagesChangedForSameUser(other));
            other.DataLanguage = "DE";
            Assert.True(jane.IsMainLanguagesChangedForSameUser(other));
            Assert.False(jane.IsMainLanguagesChangedForSameUser(user("someone")));

            // An empty language list fails, and the message includes the user id.
            Assert.Equal("The user jdoe must have at least one language.",
                message<UserValidationUserLanguagesException>(() => { jane.UserLanguages = new List<UserLanguage>(); jane.Validate(); }));
            // A data language outside the user's languages is rejected.
            Assert.Equal("The user's data language is not one of the user's languages.",
                message<UserValidationDataLanguageException>(() => { other.DataLanguage = "FR"; other.Validate(); }));
            // The id "serviceaccount" is rejected for a client user but accepted once the access
            // type is ServiceUser.
            var service = user("serviceaccount");
            Assert.Throws<UserValidationServiceAccountException>(() => service.Validate());
            service.AccessType = UserAccessType.ServiceUser;
            service.Validate();
            // A dot in the id is not allowed.
            Assert.Throws<UserIdNotValidException>(() => user("j.doe").Validate());
            Assert.Equal("The user must have an id.", message<UserValidationException>(() => new User().Validate()));
            // Clearing the id on an otherwise valid user gives the same message as a blank user.
            Assert.Equal("The user must have an id.", message<UserValidationException>(() => { var noId = user("jdoe"); noId.Id = null; noId.Validate(); }));

            // "USERS" is a system group, while an ordinary name such as "Buyers" is not.
            Assert.True(new UserGroup("USERS", "", null).IsSystemGroup);
            Assert.False(new UserGroup("Buyers", "", null).IsSystemGroup);
            // Null lists and roles become an empty user list and roles without import rights, so
            // no null checks are needed.
            var groupExtended = new UserGroupExtended(new UserGroup(null, null, null), null, null);
            Assert.Empty(groupExtended.Users);
            Assert.False(groupExtended.Roles.ImportData.HasRole);
            Assert.Equal("The user group must have an id.", message<UserGroupValidationException>(() => groupExtended.Validate()));

            // The role is held through a group even when the direct flag is false.
            var viaGroup = new UserRoleImportData(false, new List<UserGroup> { new UserGroup("Buyers", "", null) }, false);
            Assert.True(viaGroup.HasRole);
            // A direct flag alone grants the role with no groups.
            Assert.True(new UserRoleExecuteReports(true, new List<UserGroup>(), true).HasRole);
            // The copy constructor passes the import data role on as the same instance; it is the
            // sixth of the 21 arguments.
            Assert.Same(viaGroup, new UserRoles(new UserRoles(null, null, null, null, null, viaGroup, null, null, null, null, null, null, null, null, null, null, null, null, null, null, null)).ImportData);
            Assert.Equal("The user lacks the role data language that these client settings need.",
                new UserRoleMissingRequiredRoleForException(LOC.ID.eUserFieldDataLanguage).Message);
        }

        [Fact]
        public void NotificationCommentsAndMentions()
        {
            var now = DateTimeOffset.Now;
            var comment = NotificationComment.CreateInternalNotification(5, now, now, "jdoe", 1, "en", "Look @anna");
            // The creator check ignores case, so an upper-cased copy of the creator id passes.
            comment.Validate("JDOE");
            Assert.Equal("You can only create or edit your own notifications.",
                message<NotificationOnlyCreateOrEditYourOwnNotificationException>(() => comment.Validate("anna")));
            comment.Id = 8;
            // A mention copies the comment's id, type, item, author, text and base feature.
            var mention = new NotificationMention("anna", comment);
            Assert.Equal(new object[] { 8, NotificationCommentType.Internal, 5, "jdoe", "Look @anna", 1 },
                new object[] { mention.CommentId, mention.CommentType, mention.ItemId, mention.CommentUserId, mention.CommentText, mention.BaseFeatureId });

            // A notification from the supplier side validates with no current user.
            NotificationComment.CreateSupplierItemNotificationFromSupplier(6, now, now, 3, 4, 1, "en", "Hi").Validate(null);
            NotificationComment.CreateSupplierItemNotificationFromRenraro(6, now, now, "jdoe", 1, "en", "Hi").Validate("jdoe");
            // A notification needs either an item id or a supplier item id.
            Assert.Throws<NotificationItemIdOrSupplierItemIdException>(() => new NotificationComment().Validate("jdoe"));
            Assert.Throws<NotificationUserIdMustBeSetForAnItemNotificationException>(() => new NotificationComment { ItemId = 1 }.Validate("jdoe"));
            // The supplier-item failure derives from NotificationValidationException, so callers
            // can catch the base type.
            Assert.IsAssignableFrom<NotificationValidationException>(Assert.Throws<NotificationUserIdOrOrganizationIdMustBeSetForASupplierItemNotificationException>(
                () => new NotificationComment { SupplierItemId = 1 }.Validate("jdoe")));
        }

        [Fact]
        public void FeatureDataImportParameters()
        {
            var file = new BinaryFile("data.xlsx", Guid.NewGuid(), new byte[] { 1 }, BinaryFile.FileUploadType.FromContent);
            var parameters = new FeatureDataImportParams(150, "en", file, ImportOption.KeepExistingValuesWhenMissingInImport, SelectableFeatureValidationOption.All,
                false, ImportDateFormat.ddMMyyyy, null, FeatureListOption.All, 1, 2, 2);
            // Built from column names, only the second column, Name, starts as the key.
            var mappings = new FeatureDataImportMappings(parameters, false, new List<string> { "Id", "Name", "Color" });
            Assert.Equal(new[] { false, true, false }, mappings.ColumnMappings.Select(c => c.UseAsKey));
            mappings.Validate();
            mappings.ColumnMappings[2].UseAsKey = true;
            // Exactly one key is allowed: two keys fail, and so do none.
            Assert.Equal("The import mappings must have exactly one key column.", message<FeatureDataImportMappingsException>(() => mappings.Validate()));
            mappings.ColumnMappings[2].UseAsKey = false;
            mappings.ColumnMappings[1].UseAsKey = false;
            Assert.Throws<FeatureDataImportMappingsException>(() => mappings.Validate());

            // A column mapped to a feature needs a non-zero feature id.
            var column = new FeatureDataImportColumnMapping(0, "Color", false, false, FeatureDataImportColumnMapType.Feature, 0, "en", true);
            Assert.Equal("A column mapped to a feature must have a feature id.", message<FeatureDataImportColumnMappingException>(() => column.Validate(false)));
            column.FeatureId = 3;
            column.DoValidation = false;
            // With DoValidation false, Validate(false) still fails while Validate(true) passes.
            Assert.Throws<FeatureDataImportColumnMappingException>(() => column.Validate(false));
            column.Validate(true);
            // The language extension is the code after an underscore.
            Assert.Equal("_en", column.GetLanguageExtension());
            column.MapType = (FeatureDataImportColumnMapType)9;
            // Map type 9 is unknown and fails even with Validate(true).
            Assert.Equal("The column mapping has an unknown mapping type.", message<FeatureDataImportColumnMappingException>(() => column.Validate(true)));

            // A first data row of 1 is not after the header row, so the parameters fail.
            parameters.FirstDataRowNumber = 1;
            Assert.Equal("The first data row number (1) must be greater than the header row number.", message<FeatureDataImportParamsException>(() => parameters.Validate()));
            // Each new fault is reported before the older one, so the date format is checked
            // before row numbers, and the source file before both.
            parameters.DateFormat = (ImportDateFormat)99;
            Assert.Equal("DateFormat is not valid.", message<FeatureDataImportParamsException>(() => parameters.Validate()));
            parameters.SourceFile = null;
            Assert.Equal("The source file cannot be empty.", message<FeatureDataImportParamsException>(() => parameters.Validate()));
            // Default parameters fail first on the feature id.
            Assert.Equal("The feature id is not valid.", message<FeatureDataImportParamsException>(() => new FeatureDataImportParams().Validate()));

            // Content uploads need non-empty bytes.
            Assert.Equal("The binary file has no valid Content.",
                message<BinaryFile.BinaryFileException>(() => new BinaryFile("a.png", Guid.Empty, new byte[0], BinaryFile.FileUploadType.FromContent).Validate()));
            // With upload type None, an empty Guid fails as an invalid file id.
            Assert.Equal("The binary file has no valid FileId.",
                message<BinaryFile.BinaryFileException>(() => new BinaryFile("a.png", Guid.Empty, null, BinaryFile.FileUploadType.None).Validate()));
            // Raw uploads pass even with no name, id or content.
            new BinaryFile(null, Guid.Empty, null, BinaryFile.FileUploadType.Raw).Validate();
            // An unknown upload type fails.
            Assert.Throws<BinaryFile.BinaryFileException>(() => new BinaryFile("a", Guid.Empty, null, (BinaryFile.FileUploadType)8).Validate());
        }

        [Fact]
        public void ActionImportExportParameters()
        {
            new ImportActionParams(ActionHandling.Replace).Validate();
            // An unknown handling is reported with its numeric value.
            Assert.Equal("The import parameters have an unknown handling of existing actions: 5.",
                message<ImportActionParamsValidationException>(() => new ImportActionParams((ActionHandling)5).Validate()));

            var export = new ExportActionParams("actions.xml", ContentFormat.Ids, null);
            export.Validate();
            // Cloning turns null ActionIds into an empty list, and adding to the clone leaves the
            // original null.
            var clone = export.Clone();
            Assert.Empty(clone.ActionIds);
            clone.ActionIds.Add(3);
            Assert.Null(export.ActionIds);
            // Default export parameters lack a file name.
            Assert.Equal("The export parameters have no file name.", message<ExportActionParamsValidationException>(() => new ExportActionParams().Validate()));
            Assert.Equal("The export parameters have an unknown content format: 4.",
                message<ExportActionParamsValidationException>(() => new ExportActionParams("a", (ContentFormat)4, null).Validate()));

            // The ActionGroup setters store zero and negative ids as null and keep positive ones.
            var group = new ActionGroup { Id = 0, GroupId = -3 };
            Assert.Null(group.Id);
            Assert.Null(group.GroupId);
            group.Id = 4;
            Assert.Equal(4, group.Id);
            Assert.Equal(ActionElementType.Command, new ActionCommand().Type);
        }

        [Fact]
        public void FilteredValuesConfigurations()
        {
            var mapping = new FilteredValuesConfigurationMapping(null, FilteredValuesConfigurationMapping.EMPTY_ITEM_ID, 4, "me", DateTime.Today);
            var configuration = new FilteredValuesConfiguration(1, 2, 3, 4, true, "me", DateTime.Today, new List<FilteredValuesConfigurationMapping> { mapping });
            // The configuration validates without the mapping's own id, even though the mapping
            // alone fails on that id.
            configuration.Validate();
            Assert.Equal("The filtered values mapping must have a valid id.", message<FilteredValuesConfigurationValidationException>(() => mapping.Validate()));
            // A zero item id on either side of a mapping fails through the configuration.
            mapping.ControllingFeatureItemId = 0;
            Assert.Equal("The filtered values mapping must have a controlling feature item id.",
                message<FilteredValuesConfigurationValidationException>(() => configuration.Validate()));
            mapping.ControllingFeatureItemId = 1;
            mapping.ControlledFeatureItemId = 0;
            Assert.Throws<FilteredValuesConfigurationValidationException>(() => configuration.Validate());
            // A default configuration fails on its id first; skipping the id check reports the
            // missing base feature.
            Assert.Equal("The filtered values configuration must have a valid id.",
                message<FilteredValuesConfigurationValidationException>(() => new FilteredValuesConfiguration().Validate()));
            Assert.Equal("The filtered values configuration must have a base feature id.",
                message<FilteredValuesConfigurationValidationException>(() => new FilteredValuesConfiguration().Validate(false)));
            // The same feature 1 as both base and controlling feature is rejected.
            Assert.Throws<FilteredValuesConfigurationValidationException>(() => new FilteredValuesConfiguration { BaseFeatureId = 1, ControllingFeatureId = 1 }.Validate(false));
        }

        [Fact]
        public void ContentStoreConnection()
        {
            // Keys match case-insensitively, spaces around keys and values are trimmed, an empty
            // value is kept, and unknown keys or entries without "=" are ignored.
            var connection = new ContentStoreApiConnection("contentstorebaseurl=https://cs.example; Scope = api ;ContentStoreIdpAddress=;x=y=https://idp.example;junk");
            Assert.Equal("https://cs.example", connection.ContentStoreBaseUrl);
            Assert.Equal("api", connection.Scope);
            Assert.Equal("", connection.ContentStoreIdpAddress);
            // An empty Scope falls back to "openid".
            Assert.Equal("openid", new ContentStoreApiConnection("Scope=").Scope);
            // A value keeps everything after its first "=", including a query string.
            Assert.Equal("https://cs.example/api?tenant=abc", new ContentStoreApiConnection("ContentStoreBaseUrl=https://cs.example/api?tenant=abc").ContentStoreBaseUrl);
            // A whitespace-only string throws ArgumentException naming connectionString, while
            // null throws ArgumentNullException.
            Assert.Equal("connectionString", Assert.Throws<ArgumentException>(() => new ContentStoreApiConnection(" ")).ParamName);
            Assert.Throws<ArgumentNullException>(() => new ContentStoreApiConnection(null));
        }

        [Fact]
        public void Languages()
        {

            var en = new RenraroLanguage("en", "English", "en-GB");
            // ToString shows the upper-cased code with the name in parentheses.
            Assert.Equal("EN (English)", en.ToString());
            var comparer = new RenraroLanguageEqualityComparer();
            // The comparer looks only at the code, ignoring case, names and cultures.
            Assert.True(comparer.Equals(en, new RenraroLanguage("EN", "", "")));
            Assert.Equal(comparer.GetHashCode(en), comparer.GetHashCode(new RenraroLanguage("En", "", "")));
            Assert.False(comparer.Equals(en, null));
            // An empty language code is rejected.
            Assert.Throws<ArgumentException>(() => new RenraroLanguage("", "", ""));
            // A whitespace user id fails with ParamName userId, and a null language with ParamName
            // language.
            Assert.Equal("userId", Assert.Throws<ArgumentException>(() => new UserLanguage(" ", en, true)).ParamName);
            Assert.Equal("language", Assert.Throws<ArgumentNullException>(() => new UserLanguage("jdoe", (RenraroLanguage)null, true)).ParamName);
        }
    }
}
