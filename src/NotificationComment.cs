/*
 * The factory methods build the three comment types. Each fills either ItemId or SupplierItemId,
 * plus the author fields for its type: UserId for Internal and RenraroToSupplier, organization ids
 * for SupplierToRenraro. Validate(userId) applies ordered rules and throws the first matching
 * subclass of NotificationValidationException. The rules are that a new comment needs a target, an
 * item comment needs a user, a comment with a user may only be saved by that user, and a supplier
 * comment with no user needs an organization.
 */
using System;
using Renraro.Localization;

namespace Renraro.Model
{
    /// <summary>
    /// A comment on an item or a supplier item. Internal and Renraro-to-supplier comments carry
    /// UserId; supplier comments carry organization ids instead.
    /// </summary>
    public class NotificationComment
    {
        public int? Id { get; set; }
        public NotificationCommentType CommentType { get; set; }
        public int? ItemId { get; set; }
        public int? SupplierItemId { get; set; }
        public DateTimeOffset CreatedDate { get; set; }
        public DateTimeOffset ModifiedDate { get; set; }
        public string UserId { get; set; }
        public int? OrganizationId { get; set; }
        public int? OrganizationUserId { get; set; }
        public int BaseFeatureId { get; set; }
        public string Language { get; set; }
        public string CommentText { get; set; }

        public NotificationComment() { }
        /// <summary>
        /// Sets neither ItemId nor SupplierItemId, so those must be assigned before Validate can
        /// pass for a comment without an Id.
        /// </summary>
        public NotificationComment(int id, NotificationCommentType type, DateTimeOffset createdDate, DateTimeOffset modifiedDate, int baseFeatureId, string language, string commentText)
        {
            Id = id;
            CommentType = type;
            CreatedDate = createdDate;
            ModifiedDate = modifiedDate;
            BaseFeatureId = baseFeatureId;
            Language = language;
            CommentText = commentText;
        }

        /// <summary>
        /// Internal comments target an item, so ItemId and UserId are both set to satisfy
        /// Validate's item rule.
        /// </summary>
        public static NotificationComment CreateInternalNotification(int itemId, DateTimeOffset createdDate, DateTimeOffset modifiedDate, string userId, int baseFeatureId, string language, string commentText)
        {
            var comment = new NotificationComment
            {
                CommentType = NotificationCommentType.Internal,
                CreatedDate = createdDate,
                ModifiedDate = modifiedDate,
                Language = language,
                BaseFeatureId = baseFeatureId,
                CommentText = commentText,
                ItemId = itemId,
                UserId = userId
            };

            return comment;
        }

        public static NotificationComment CreateSupplierItemNotificationFromRenraro(int supplierItemId, DateTimeOffset createdDate, DateTimeOffset modifiedDate, string userId, int baseFeatureId, string language, string commentText)
        {
            return new NotificationComment
            {
                CommentType = NotificationCommentType.RenraroToSupplier,
                CreatedDate = createdDate,
                ModifiedDate = modifiedDate,
                Language = language,
                BaseFeatureId = baseFeatureId,
                CommentText = commentText,
                SupplierItemId = supplierItemId,
                UserId = userId
            };
        }
        /// <summary>
        /// No UserId is set, so Validate's ownership check is skipped and the supplier rule is met
        /// through OrganizationId.
        /// </summary>
        public static NotificationComment CreateSupplierItemNotificationFromSupplier(int supplierItemId, DateTimeOffset createdDate, DateTimeOffset modifiedDate, int organizationId, int organizationUserId, int baseFeatureId, string language, string commentText)
        {
            return new NotificationComment
            {
                CommentType = NotificationCommentType.SupplierToRenraro,
                CreatedDate = createdDate,
                ModifiedDate = modifiedDate,
                BaseFeatureId = baseFeatureId,
                Language = language,
                CommentText = commentText,
                SupplierItemId = supplierItemId,
                OrganizationId = organizationId,
                OrganizationUserId = organizationUserId
            };
        }

        /// <summary>
        /// userId is the caller making the change. It must be non-null whenever UserId is set,
        /// because Equals is called on it.
        /// </summary>
        public void Validate(string userId)
        {
            // new comments
            if (!Id.HasValue)
            {
                if (!ItemId.HasValue)
                {
                    if (!SupplierItemId.HasValue)
                    {
                        throw new NotificationItemIdOrSupplierItemIdException(LOC.TEXT(LOC.ID.NOTIFICATION__ITEM_ID_OR_SUPPLIER_ITEM_ID));
                    }
                }
            }

            if (ItemId.HasValue)
            {
                if (string.IsNullOrWhiteSpace(UserId))
                {
                    throw new NotificationUserIdMustBeSetForAnItemNotificationException(LOC.TEXT(LOC.ID.NOTIFICATION__USER_ID_MUST_BE_SET_FOR_AN_ITEM_NOTIFICATION));
                }
            }
            // you can only edit and create your own
            if (!string.IsNullOrWhiteSpace(UserId))
            {
                // Matching ignores case, so "ABC" may edit a comment stored with "abc".
                if (!userId.Equals(UserId, StringComparison.InvariantCultureIgnoreCase))
                {
                    throw new NotificationOnlyCreateOrEditYourOwnNotificationException(LOC.TEXT(LOC.ID.NOTIFICATION__ONLY_CREATE_OR_EDIT_YOUR_OWN_NOTIFICATION));
                }
            }
            // supplier notification data validation
            if (SupplierItemId.HasValue)
            {
                // This uses IsNullOrEmpty, not IsNullOrWhiteSpace, so a whitespace-only UserId
                // counts as set and lets a supplier comment pass without an OrganizationId.
                if (string.IsNullOrEmpty(UserId))
                {
                    if (!OrganizationId.HasValue)
                    {
                        throw new NotificationUserIdOrOrganizationIdMustBeSetForASupplierItemNotificationException(LOC.TEXT(LOC.ID.NOTIFICATION__USER_ID_OR_ORGANIZATION_ID_MUST_BE_SET_FOR_A_SUPPLIER_ITEM_NOTIFICATION));
                    }
                }
            }
        }
    }

    /// <summary>
    /// Base for the specific notification errors below, so callers can catch every Validate failure
    /// with one type.
    /// </summary>
    public class NotificationValidationException : Exception
    {
        public NotificationValidationException(string message) : base(message)
        {
        }
    }

    public class NotificationItemIdOrSupplierItemIdException : NotificationValidationException
    {
        public NotificationItemIdOrSupplierItemIdException(string message) : base(message)
        {
        }
    }

    public class NotificationUserIdMustBeSetForAnItemNotificationException : NotificationValidationException
    {
        public NotificationUserIdMustBeSetForAnItemNotificationException(string message) : base(message)
        {
        }
    }

    public class NotificationOnlyCreateOrEditYourOwnNotificationException : NotificationValidationException
    {
        public NotificationOnlyCreateOrEditYourOwnNotificationException(string message) : base(message)
        {
        }
    }

    public class NotificationUserIdOrOrganizationIdMustBeSetForASupplierItemNotificationException : NotificationValidationException
    {
        public NotificationUserIdOrOrganizationIdMustBeSetForASupplierItemNotificationException(string message) : base(message)
        {
        }
    }
}
