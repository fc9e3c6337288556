/*
 * Declares shared enumerations and two import interfaces across several namespaces: permission and
 * role flags, job and user states, search, validation and comparison operators, notification and
 * supplier portal settings, and import/export options. Flags enums are combined with bitwise OR
 * and tested with AND, so each member in them takes its own bit. Enums with explicit numbers keep
 * those numbers whatever the member order. Enums without them number members by position from 0,
 * so reordering or inserting a member changes the value of every later one.
 */
using System;
using Renraro.Model.ImporterStandardItems;
using Renraro.Localization;
using Renraro.Model.Actions;
using Renraro.Model.ImporterCommon;

namespace Renraro.Model
{
    /// <summary>
    /// Each named permission is a single bit from 0x001 to 0x200, ten in all. A set such as CanRead
    /// | CanEdit is 0x003, and a check like (permits &amp; CanEdit) != 0 tests one right.
    /// </summary>
    [Flags, ExcelName("Permits")]
    public enum Permits : uint
    {
        None = 0x00000000,
        [ExcelName("Can read feature")]
        CanRead = 0x00000001,
        [ExcelName("Can edit feature")]
        CanEdit = 0x00000002,
        [ExcelName("Can move value")]
        CanMove = 0x00000004,
        [ExcelName("Can create value")]
        CanCreate = 0x00000008,
        [ExcelName("Can delete value")]
        CanDelete = 0x00000010,
        [ExcelName("Can read feature values")]
        CanReadFeatureValues = 0x00000020,
        [ExcelName("Can edit feature values")]
        CanEditFeatureValues = 0x00000040,
        [ExcelName("Can edit feature values (and ignore rights)")]
        CanEditFeatureValuesAlways = 0x00000080,
        [ExcelName("Can select value")]
        CanSelectValue = 0x00000100,
        [ExcelName("Can de-select value")]
        CanDeSelectValue = 0x00000200,
        /// <summary>
        /// This equals all ten bits above ORed together: 1 + 2 + ... + 512 = 1023 = 0x3FF. So
        /// HasFlag(FullAccess) is true only when every right is set.
        /// </summary>
        [ExcelName("Has full access")]
        FullAccess = 0x000003FF,
    }

    public enum PointerKind
    {
        Scene = 0,
        SRDFeature = 1
    }

    /// <summary>
    /// This flags enum has no zero member, so default(UpdateKind), which is 0, matches no named
    /// value.
    /// </summary>
    [Flags]
    public enum UpdateKind
    {
        Standard = 1,
        Status = 2,
        Password = 4,
        All = 7,    // Standard | Status | Password
    };

    public enum UserAccessType
    {
        ClientAndServiceUser,
        ClientUser,
        ServiceUser,
    }

    public enum UserDateFormat
    {
        ddMMyyyy, 
        DDMMYYY, 
        MMDDYYYY, 
        YYYYMMDD
    }

    /// <summary>
    /// States are spaced by 10, so numeric comparison ranks them in declaration order: Failed (40)
    /// below Warning (50) below Succes (60).
    /// </summary>
    public enum JobStatus
    {
        None = 0,
        Created = 10,
        Pending = 20,
        Running = 30,
        Failed = 40,
        Warning = 50,
        Succes = 60
    }

    public enum ShowWhichAlerts
    {
        ShowAll,
        OnlyShowStartAndCompleted,
        NeverShowAny
    };

    public enum SceneSide
    {
        LeftHandSide,
        RightHandSide
    }

    public enum SearchType
    {
        Search = 0,
        MinMax,
        Select,
        SelectMulti,
        Hidden, // Invisible controller for caller to pass info in and out
    }

    
    
    public enum SearchScope
    {
        None = 0,
        Exact = 1,
        Intervals = 2
    }

    public enum SearchStyleEnum
    {
        Check = 0,
        Combo,
        Field,
        Radio,
        Tree
    };

    public enum ValidationOperator
    {
        None = 0,
        LessThan = 1,
        LessThanOrEqual = 2,
        GreaterThan = 3,
        GreaterThanOrEqual = 4,
        Equal = 5,
        NotEqual = 6
    }

    /// <summary>
    /// Because None is 0, HasFlag(None) is true for every value; to test for no options, compare
    /// with == None.
    /// </summary>
    [Flags] 
    public enum ResizeOptions
    {
        None = 0,
        KeepAspectRatio = 1,
        AllowUpsizing = 2
    }

    public enum LineHeight
    {
        SingleLine = 0,
        Small = 1,
        Large = 2,
        FitContent = 3
    }

    public enum SimpleTypeValidationRuleType
    {
        Unknown,
        Number,
        RegExValue,
        NumberBaseValue,
        RegExBaseValue
    }

    public enum SectionElementType : byte
    {
        Categorizer = 0,
        Search = 1,        
    }

    public enum SectionIconType : byte
    {
        none = 0,
        png = 1,
        svg = 2,
        jpg = 3,
        jpeg = 4
    }

    public enum InformationGroupType : byte
    {
        Main = 0,
        View = 1,
        TopView = 2
    }

    /// <summary>
    /// Explicit numbers pin each operator to its integer. Equal carries Obsolete, so any use of it
    /// gives a compiler warning, while its value 0 stays valid.
    /// </summary>
    public enum Operator        // don't forget XsdExportBuilder.buildOperatorType()
    {
        [Obsolete] Equal = 0,
        NotEqual = 1,
        Execute = 2,
        Like = 3,
        NotLike = 4,
        Match = 5,
        NotMatch = 6,
        Between = 7,
        GreaterThan = 8,
        GreaterThanoOrEqual = 9,
        LessThan = 10,
        LessThanOrEqual = 11,
        In = 12,
        NotIn = 13,
        InHierarchyOf = 14,
        Has = 15,
        NotHas = 16,
        DoNothing = 17,
        IsInvalid = 18
    }

    public enum RemoteOrigin : byte
    {
        Unknown = 0,
        Database = 1,
        WebService = 2,
        OData = 3,
        SMTP = 4,
        Ftp = 5,
        Constant = 6,
        Url = 7
    }

    /// <summary>
    /// There are no explicit numbers: None is 0, CanManageAiIntegration is 1 and so on. Inserting a
    /// member therefore shifts the integer of each one after it.
    /// </summary>
    public enum Role
    {
        None,
        CanManageAiIntegration,
        CanExecuteReports,
        CanDesignReports,
        CanExportViaReports,
        CanExportDataFromGrid,
        CanImportData,
        CanImportDataWithoutValidation,
        CanImportRelatedSortOrders,
        CanExportRelatedSortOrders,
        CanImportActions,
        CanExportActions,
        CanEditSchedules,
        CanAccessLog,
        CanAccessRecycleBin,
        CanAccessAPITool,
        CanManageActions,
        CanExecuteActions,
        CanAccessFeatureData,
        CanManageFilteredValues,
        CanAccessSupplierPortalAndAcceptRejectSupplierItems,
        CanAcceptRejectSupplierData
    }

    /// <summary>
    /// The enum is backed by long, and the shifts use 1L, so bits beyond 31 fit without overflowing
    /// an int. The members so far use bits 0 to 4.
    /// </summary>
    [Flags]
    public enum PortalRole : long
    {
        None = 0L,
        CanEditDataInGrid = 1L << 0,
        CanImportData = 1L << 1,
        CanExportData = 1L << 2,
        CanCreateNewUsers = 1L << 3,
        JustATester = 1L << 4
    }

    public enum PortalRoleGroup
    {
        SupplierPortal,
        AssetPortal
    }

    /// <summary>
    /// Options combine by OR; for example, CanCreateNewProducts | AutoAcceptUpdatedValues is 1 | 4
    /// = 5.
    /// </summary>
    [Flags]
    public enum SupplierOptions
    {
        None                    = 0,
        CanCreateNewProducts    = 1 << 0,
        AutoAcceptSubmittedItems  = 1 << 1,
        AutoAcceptUpdatedValues = 1 << 2,
    }

    public enum SelectableFeatureValidationOption
    {
        None,
        Selected,
        All
    }

    /// <summary>
    /// All is Read | Unread = 3. There is no zero member, so default(NotificationMentionReadStatus)
    /// equals no named value.
    /// </summary>
    [Flags]
    public enum NotificationMentionReadStatus
    {
        Read = 1 << 0,
        Unread = 1 << 1,
        All = Read | Unread
    }

    public enum NotificationMentionEmailStatus
    {
        Unprocessed = 0, // Not yet processed
        Sent = 1,
        NotSetToReceiveEmails = 2,
        Error = 3,
        UserDoesNotExist = 4,
    }

    public enum NotificationCommentType : byte
    {
        Internal = 1, // FROM Renraro-owning-company-portal-user TO Renraro-owning-company-portal-users
        SupplierToRenraro = 2, // FROM Renraro-user-of-organisationI TO Renraro-owning-company-portal-users
        RenraroToSupplier = 3, // FROM Renraro-owning-company-portal-users TO Renraro-user-of-organisationI
    }

    public enum MailTemplateKind
    {
        SupplierPortal_WelcomeMessage,
        SupplierPortal_ResetPassword,
        Notification_NewMention,
        SupplierPortal_MultiFactorAuthentication
    }

    /// <summary>
    /// Values mostly step by 10, with 35 and 37 placing the reset-password states between
    /// WelcomeMailSent (30) and Activated (40).
    /// </summary>
    public enum OrganizationUserStatus
    {
        Created = 10,           // Unused Status yet
        WelcomeMailPending = 20,
        WelcomeMailSent = 30,
        ResetPasswordMailPending = 35,
        ResetPasswordMailSent = 37,
        Activated = 40,
        ActivationFailed = 50
    }
}

namespace Renraro.Model.Actions
{
    public enum ActionElementType
    {
        Group = 0,
        Command = 1
    }
}

namespace Renraro.Model.ImporterCommon
{
    /// <summary>
    /// These are the handling choices shared by the standard item and supplier item import settings
    /// interfaces, which both extend this one. Every member is read-only.
    /// </summary>
    public interface ICommonImportSettings
    {
        int CommandTimeout { get; }
        NewItemHandling NewItemHandling { get; }
        EmptyCellHandling EmptyCellHandling { get; }
        UnknownSelectableValueHandling UnknownSelectableValueHandling { get; }
        AmbiguousSelectableValueHandling AmbiguousSelectableValueHandling { get; }
        MultiValueHandling MultiValueHandling { get; }
        ValidationViolationHandling ValidationViolationHandling { get; }
        BinaryCantRetrieveHandling BinaryCantRetrieveHandling { get; }
        AlreadyExistingBinariesHandling AlreadyExistingBinariesHandling { get; }
        ReadExistingSelectableValuesHandling ReadExistingSelectableValuesHandling { get; }
        string BaseFeatureName { get; }
    }

    /// <summary>
    /// Pairs a cell's raw string and data type with the cell it came from. A CellStringKind says
    /// whether the string is a Uri, a path or a file name.
    /// </summary>
    public interface IBinaryCellString
    {
        string CellString { get; }
        DataType DataType { get; }
        CellStringKind Kind { get; }
        Cell Cell { get; }
    }
}

namespace Renraro.Model.ImporterExporterCommon
{
    public enum BaseFeatureKind
    {
        BaseFeature,
        NonBaseFeature,
    }

    public enum CommentKind
    {
        NotCommentedOut,
        CommentedOut,
    }

    public enum CompareKind
    {
        AllProperties,
        OnlyPropertiesFromColumnName,
    }

    public enum FeatureNameLanguageCompareKind
    {
        BothFeatureNameAndLanguage,
        OnlyFeatureName,
    }

    public enum IdDesignator
    {
        NoIdDesignator,
        HasIdDesignator,
    }

    public enum ValidateKind
    {
        DoNotValidate,
        DoValidate,
    }
}

namespace Renraro.Model
{
    /// <summary>
    /// Numbering starts at 1, so 0, the default for an unset field, names no setting type.
    /// </summary>
    public enum SettingType
    {
        ClientApiSecret = 1,
        ContentStoreCredentials = 2,
        AiIntegrations = 3
    }
    public enum ImportValidationStatus
    {
        Stopped,
        Failed,
        Succeeded
    }

    /// <summary>
    /// Explicit int values from 0 give each column type a fixed number, independent of member
    /// order.
    /// </summary>
    public enum WidgetColumnType : int
    {
        None = 0,
        Id = 1,
        Title = 2,
        Subtitle = 3,
        WidgetType = 4,
        Order = 5,
        Dataset = 6,
        ShowOnWeb = 7,
        BaseFeature = 8,
        CreatedBy = 9,
        CreatedDate = 10,
        ModifiedBy = 11,
        ModifiedDate = 12,
        LastUpdated = 13,
        RefreshMode = 14,
        UsedOnDashboards = 15
    }
}

namespace Renraro.Model.SupplierPortal
{
    /// <summary>
    /// Statuses are spaced by 10. Draft is 0 and so is the default value; likewise NoAction below.
    /// </summary>
    public enum SupplierItemStatus
    {
        Draft = 0,
        Submitted = 10,
        Accepted = 20,
        Rejected = 30,
    }

    public enum SupplierSpecStatus
    {
        NoAction = 0,
        AwaitsOwner = 10,
        AwaitsSupplier = 20,
    }
}
