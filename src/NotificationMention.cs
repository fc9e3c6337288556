/*
 * Records that a user was mentioned in a comment, with read and email state, plus a copy of the
 * comment's data taken when the mention is made. NotificationStatus pairs an unread count with the
 * newly reported mentions.
 */
using System;
using System.Collections.Generic;

namespace Renraro.Model
{
    public class NotificationMention
    {
        /// <summary>
        /// Null until stored.
        /// </summary>
        public int? Id { get; set; }
        public string UserId { get; set; }
        public bool Read { get; set; }
        public NotificationMentionEmailStatus EmailStatus { get; set; }
        /// <summary>
        /// Null while no email has been sent.
        /// </summary>
        public DateTimeOffset? EmailSent { get; set; }
        //comment data
        public int CommentId { get; set; }
        public NotificationCommentType CommentType { get; set; }
        public int? BaseFeatureId { get; set; }
        public int? ItemId { get; set; }
        public int? SupplierItemId { get; set; }
        public string CommentUserId { get; set; }
        public int? CommentOrganizationId { get; set; }
        public int? CommentOrganizationUserId { get; set; }
        public string CommentText { get; set; }
        public DateTimeOffset CreatedDate { get; set; }

        public NotificationMention() { }
        /// <summary>
        /// organizationId and organizationUserId map to CommentOrganizationId and
        /// CommentOrganizationUserId.
        /// </summary>
        public NotificationMention(int? id, string userId, bool read, NotificationMentionEmailStatus emailStatus, DateTimeOffset? emailSent, int commentId, NotificationCommentType commentType, int? baseFeatureId, int? itemId, int? supplierItemId, string commentUserId, int? organizationId, int? organizationUserId, string commentText, DateTimeOffset createdDate)
        {
            Id = id;
            UserId = userId;
            Read = read;
            EmailStatus = emailStatus;
            EmailSent = emailSent;
            CommentId = commentId;
            CommentType = commentType;
            BaseFeatureId = baseFeatureId;
            ItemId = itemId;
            SupplierItemId = supplierItemId;
            CommentUserId = commentUserId;
            CommentOrganizationId = organizationId;
            CommentOrganizationUserId = organizationUserId;
            CommentText = commentText;
            CreatedDate = createdDate;
        }
        /// <summary>
        ///  this is mainly needed because we can't have a foreign key on modified guid text
        /// </summary>
        public NotificationMention(string userId, NotificationComment comment)
        {
            UserId = userId;
            // The comment must already have an Id; a null Id throws InvalidOperationException
            // here.
            CommentId = comment.Id.Value;
            CommentType = comment.CommentType;
            // The comment's non-nullable BaseFeatureId widens to the nullable property, so a
            // mention built here always has it set.
            BaseFeatureId = comment.BaseFeatureId;
            ItemId = comment.ItemId;
            SupplierItemId = comment.SupplierItemId;
            CommentUserId = comment.UserId;
            CommentOrganizationId = comment.OrganizationId;
            CommentOrganizationUserId = comment.OrganizationUserId;
            CommentText = comment.CommentText;
            CreatedDate = comment.CreatedDate;
        }
    }

    public class NotificationStatus
    {
        //basically an unread notification count, but also a comment count per unread notification
        public int NumberOfUnreadMentions { get; set; }
        /// <summary>
        /// Stored as passed, so a lazy sequence is enumerated each time it is read.
        /// </summary>
        public IEnumerable<NotificationMention> NewMentions { get; set; }
        public NotificationStatus(int numberOfUnreadMentions, IEnumerable<NotificationMention> newMentions)
        {
            NumberOfUnreadMentions = numberOfUnreadMentions;
            NewMentions = newMentions;
        }
    }
}
