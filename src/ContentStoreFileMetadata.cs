/*
 * Holds metadata for one stored file, keyed by its Guid. The constructor sets only FileId, so the
 * other members stay null or zero until assigned.
 */
using System;
using System.Drawing;

namespace Renraro.Model
{
    public class ContentStoreFileMetadata
    {
        public ContentStoreFileMetadata(Guid fileId)
        {
            this.FileId = fileId;
        }

        public Guid FileId { get; set; }
        public String FileName { get; set; }
        public long FileSize { get; set; }
        public Point? PointOfInterest { get; set; }
        public String SyncToken { get; set; }
    }
}
