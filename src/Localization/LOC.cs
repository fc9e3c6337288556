/*
 * Looks up localized message texts by an enum id and fills in their placeholders. Each ID member's
 * name is the resource key, so renaming a member changes which resource string is read. TEXT reads
 * that string from the embedded resources through one shared ResourceManager, in the current UI
 * culture, and then formats it with any arguments given.
 */
using System.Globalization;
using System.Resources;

namespace Renraro.Localization
{
  /// <summary>
  /// The library's localized messages. The English texts ship in LOC.resx, one per id.
  /// </summary>
  public static class LOC
  {
    /// <summary>
    /// The member names, not their numbers, matter, because TEXT passes id.ToString() as the key.
    /// The names must match the resource names exactly, case included, as with the mixed-case
    /// DashboardWidget_NoTitle or eMsg_UserMustHaveIdSet, so a new id needs a resource entry of the
    /// same name. An id with no entry makes GetString return null, and with arguments string.Format
    /// then throws ArgumentNullException.
    /// </summary>
    public enum ID
    {
      APP_CHINESE_SIMPLIFIED,
      APP_DANISH,
      APP_DASHBOARD_DEFAULT_SECTION,
      APP_DUTCH,
      APP_ENGLISH,
      APP_EXPORT_PARAMS_MISSING_FILENAME,
      APP_EXPORT_PARAMS_UNKNOWN_CONTENT_FORMAT,
      APP_FRENCH,
      APP_GERMAN,
      APP_IMPORT_PARAMS_UNKNOWN_EXISTING_ACTION_HANDLING,
      APP_ITALIAN,
      APP_SPANISH,
      BL_MODEL_EX_ACTION_ON_ERROR_NOT_SUPPORTED,
      BL_MODEL_EX_CONST_BINARY_NOT_ENUM,
      BL_MODEL_EX_FILTERED_VALUES_BASE_FEATURE_Id_CHECK,
      BL_MODEL_EX_FILTERED_VALUES_CONFIGURATION_MAPPING_CONTROLLED_FEATURE_ITEM_Id_CHECK,
      BL_MODEL_EX_FILTERED_VALUES_CONFIGURATION_MAPPING_CONTROLLING_FEATURE_ITEM_Id_CHECK,
      BL_MODEL_EX_FILTERED_VALUES_CONFIGURATION_MAPPING_Id_CHECK,
      BL_MODEL_EX_FILTERED_VALUES_CONTROLLED_FEATURE_Id_CHECK,
      BL_MODEL_EX_FILTERED_VALUES_CONTROLLING_FEATURE_Id_CHECK,
      BL_MODEL_EX_FILTERED_VALUES_Id_CHECK,
      BL_MODEL_EX_IMPORTPARAMS_COLUMNMAPPING_FEATUREID_CHECK,
      BL_MODEL_EX_IMPORTPARAMS_COLUMNMAPPING_VALIDATION_CHECK,
      BL_MODEL_EX_IMPORTPARAMS_KEYCOLUMNNO_CHECK,
      BL_MODEL_EX_IMPORTPARAMS_MAPPING_TYPE_CHECK,
      BL_MODEL_EX_VALIDATION_GENERIC_CHECK,
      BL_MODEL_EX_VALIDATION_NUMBER_CHECK,
      BL_MODEL_EX_VALIDATION_OPERATOR_NOT_SUPPORTED,
      BL_MODEL_EX_VALIDATION_REGEX_PATTERN_CHECK,
      BL_MODEL_EX_VALIDATION_RULE_TYPE_NOT_SUPPORTED,
      DashboardWidget_BadFeatureForSupplier,
      DashboardWidget_NoDefaultView,
      DashboardWidget_NoFeature,
      DashboardWidget_NoField,
      DashboardWidget_NoPreConfiguredFilter,
      DashboardWidget_NoTitle,
      DashboardWidget_NoType,
      DashboardWidget_NoType1,
      EntryNotFoundInTable_Column_TableName,
      FIRST_DATA_ROW_NUMBER_MUST_BE_GREATER_THAN_HEADER_ROW_NUMBER_X,
      INFORMATION_GROUP__INVALID_GROUP_TYPE_X,
      INFORMATION_GROUP__INVALID_ID,
      INFORMATION_GROUP__LANGUAGE_CAPTION_DICTIONARY_CANNOT_CONTAIN_NULL_OR_EMPTY_LANGUAGE,
      INFORMATION_GROUP__MUST_CONTAIN_LANGUAGE_CAPTIONS,
      INFORMATION_GROUP__ONLY_A_STANDARD_GROUP_CAN_BE_PERMISSIONS_BASED,
      INFORMATION_GROUP__ONLY_A_STANDARD_GROUP_CAN_BE_USER_GROUP_PERMISSIONS_BASED,
      INFORMATION_GROUP__USER_GROUP_PERMITS_CANNOT_CONTAIN_NULL_OR_EMPTY_USER_GROUP,
      INFORMATION_GROUP__USER_PERMITS_CANNOT_CONTAIN_NULL_OR_EMPTY_USER,
      INVALID_X,
      NOTIFICATION__ITEM_ID_OR_SUPPLIER_ITEM_ID,
      NOTIFICATION__ONLY_CREATE_OR_EDIT_YOUR_OWN_NOTIFICATION,
      NOTIFICATION__USER_ID_MUST_BE_SET_FOR_AN_ITEM_NOTIFICATION,
      NOTIFICATION__USER_ID_OR_ORGANIZATION_ID_MUST_BE_SET_FOR_A_SUPPLIER_ITEM_NOTIFICATION,
      NotProvidedFor,
      S_UIC_Company_MailTemplate_UserDropdown_default,
      S_UIC_Company_MailTemplate_UserDropdown_resetpassword,
      S_UIC_Company_MailTemplate_UserDropdown_welcome,
      SupplierIdentifierFeature,
      SupplierPortalIdCanNotBeEmpty,
      VALIDATION_FEATURE_ID,
      VALIDATION_SOURCE_FILE_CAN_NOT_BE_NULL,
      eMsg_UserAccessTypeOfServiceAccountMustBeServiceUser,
      eMsg_UserDataLanguageIsNotOnHisUserLanguages,
      eMsg_UserGroupMustHaveIdSet,
      eMsg_UserInformationGroupPermitContainsOtherPermitsButNoCanReadPermit,
      eMsg_UserInformationGroupPermitHasCreatePermitButMissingEditPermit,
      eMsg_UserInformationGroupPermitHasDeletePermitButMissingEditPermit,
      eMsg_UserInformationGroupPermitHasFeatureMainValuesPermitAndMissingFeatureReadOrReadAndEditFeatureValuesPermit,
      eMsg_UserInformationGroupPermitHasModifyPermitButMissingEditPermit,
      eMsg_UserInformationGroupPermitHasReadFeatureValuesPermitButMissingReadFeatureSchemaPermit,
      eMsg_UserMustHaveAtLeastOneLanguage,
      eMsg_UserMustHaveIdSet,
      eMsg_UserMustHaveMissingField,
      eMsg_UserRoleMissingRequiredRoleTypeForClientSettings,
      eUserFieldDataLanguage,
      eUserFieldInterfaceLanguage
    }

    /// <summary>
    /// Created once for the type and shared by all calls. The base name names the embedded resource
    /// set, and a culture with no entry for a key falls back along the culture chain to the neutral
    /// resources.
    /// </summary>
    private static readonly ResourceManager resources = new ResourceManager("Renraro.Model.Localization.LOC", typeof(LOC).Assembly);

    /// <summary>
    /// The text of the id, with {0}, {1}... filled from args.
    /// </summary>
    public static string TEXT(ID id, params object[] args)
    {
      // CurrentUICulture is read on each call, so the same id can give different text on threads
      // with different UI cultures.
      var text = resources.GetString(id.ToString(), CultureInfo.CurrentUICulture);
      // With no arguments, or an explicit null array, the text is returned unformatted, so any
      // braces in it stay as they are. With arguments, every placeholder needs a matching
      // argument, or string.Format throws FormatException. For example, a text "{0} of {1}" with
      // arguments 3 and 5 gives "3 of 5".
      return args == null || args.Length == 0 ? text : string.Format(text, args);
    }
  }
}
