/*
 * Holds one binary's metadata and, optionally, its content bytes, preview and icon images, and
 * pixel size and resolution. Four constructors cover different cases, and all of them pass their
 * values to init, filling in defaults for what each one doesn't take. All setters are private, so
 * the values never change after construction. Which optional values are present depends on the
 * constructor used: only the second one sets the original-binary link, and only the first and
 * third carry bytes and dimensions.
 */
using System;

namespace Renraro.Model.ImporterCommon
{
    public class BinaryData : IBinaryData
    {
        public BinaryOrigin Origin { get; private set; }
        /// <summary>
        /// Null only when built with the first constructor, which describes a binary that has no id
        /// yet.
        /// </summary>
        public Guid? BinaryId { get; private set; }
        /// <summary>
        /// Together with OriginalBinaryVariantState, set only by the second constructor; every
        /// other constructor leaves both null.
        /// </summary>
        public Guid? OriginalBinaryId { get; private set; }
        public BinaryVariantState? OriginalBinaryVariantState { get; private set; }
        public string FileName { get; private set; }
        public string FileExtension { get; private set; }
        public DataType DataType { get; private set; }
        public int Size { get; private set; }
        /// <summary>
        /// Declared nullable, but every constructor takes an int checksum, so instances built here
        /// always have a value.
        /// </summary>
        public int? CheckSum { get; private set; }
        public byte[] Bytes { get; private set; }
        public byte[] BytesPreview { get; private set; }
        public byte[] BytesPreviewSmall { get; private set; }
        public byte[] BytesIconLarge { get; private set; }
        public byte[] BytesIconSmall { get; private set; }
        public int Width { get; private set; }
        public int Height { get; private set; }
        public float WidthDpi { get; private set; }
        public float HeightDpi { get; private set; }
        /// <summary>
        /// Null when built with the second or fourth constructor, which take no session.
        /// </summary>
        public int? SessionId { get; private set; }
        public DateTime Modified { get; private set; }

        /// <summary>
        /// For example, "photo" and "jpg" give "photo.jpg". Because init turns a null extension
        /// into "", a missing extension gives "photo." rather than throwing.
        /// </summary>
        public string FileNameWithExtension => FileName + "." + FileExtension;

        /// <summary>
        /// Builds a binary that has no id yet, with content and image data; Modified is set to the
        /// current UTC time.
        /// </summary>
        public BinaryData(BinaryOrigin origin, string fileName, string fileExtension, DataType dataType, int size, int checkSum, int sessionId, byte[] bytes,
            byte[] bytesPreview, byte[] bytesPreviewSmall, byte[] bytesIconLarge, byte[] bytesIconSmall, int width, int height, float widthDPI, float heightDPI) 
            => init(origin, default(Guid?), default(Guid?), default(BinaryVariantState?), fileName, fileExtension, dataType, size, checkSum, sessionId, DateTime.UtcNow, bytes, bytesPreview, bytesPreviewSmall, bytesIconLarge, bytesIconSmall, width, height, widthDPI, heightDPI);

        /// <summary>
        /// Builds a metadata-only record linked to another binary and that binary's variant state.
        /// It has no bytes and no session, width, height and DPI are 0, and Modified is the current
        /// UTC time.
        /// </summary>
        public BinaryData(BinaryOrigin origin, Guid binaryId, Guid originalBinaryId, BinaryVariantState originalBinaryVariantState, string fileName, string fileExtension, DataType dataType, int size, int checkSum) 
            => init(origin, binaryId, originalBinaryId, originalBinaryVariantState, fileName, fileExtension, dataType, size, checkSum, default(int?), DateTime.UtcNow, null, null, null, null, null, 0, 0, 0, 0);

        /// <summary>
        /// Like the first constructor, but for a binary that already has an id and a
        /// caller-supplied modification time.
        /// </summary>
        public BinaryData(BinaryOrigin origin, Guid binaryId, string fileName, string fileExtension, DataType dataType, int size, int checkSum, int sessionId, DateTime modified, byte[] bytes,
            byte[] bytesPreview, byte[] bytesPreviewSmall, byte[] bytesIconLarge, byte[] bytesIconSmall, int width, int height, float widthDPI, float heightDPI) 
            => init(origin, binaryId, default(Guid?), default(BinaryVariantState?), fileName, fileExtension, dataType, size, checkSum, sessionId, modified, bytes, bytesPreview, bytesPreviewSmall, bytesIconLarge, bytesIconSmall, width, height, widthDPI, heightDPI);

        /// <summary>
        /// Metadata only, for a known id and time: all byte arrays are null, dimensions are zero
        /// and there is no session.
        /// </summary>
        public BinaryData(BinaryOrigin origin, Guid binaryId, string fileName, string fileExtension, DataType dataType, int size, int checkSum, DateTime modified) 
            => init(origin, binaryId, default(Guid?), default(BinaryVariantState?), fileName, fileExtension, dataType, size, checkSum, default(int?), modified, null, null, null, null, null, 0, 0, 0, 0);

        private void init(BinaryOrigin origin, Guid? binaryId, Guid? originalBinaryId, BinaryVariantState? originalBinaryVariantState, string fileName, string fileExtension, DataType dataType, int size, int checkSum, int? sessionId, DateTime modified, byte[] bytes,
            byte[] bytesPreview, byte[] bytesPreviewSmall, byte[] bytesIconLarge, byte[] bytesIconSmall, int width, int height, float widthDPI, float heightDPI)
        {
            Origin = origin;
            BinaryId = binaryId;
            OriginalBinaryId = originalBinaryId;
            OriginalBinaryVariantState = originalBinaryVariantState;
            // Null names become "", so the ordinal string hashing in the equality comparer and
            // FileNameWithExtension never get null from instances built here.
            FileName = fileName ?? "";
            FileExtension = fileExtension ?? "";
            DataType = dataType;
            Size = size;
            CheckSum = checkSum;
            SessionId = sessionId;
            Modified = modified;
            Bytes = bytes;
            BytesPreview = bytesPreview;
            BytesPreviewSmall = bytesPreviewSmall;
            BytesIconLarge = bytesIconLarge;
            BytesIconSmall = bytesIconSmall;
            Width = width;
            WidthDpi = widthDPI;
            Height = height;
            HeightDpi = heightDPI;
        }

        public override string ToString() => $"'{FileName}' - Origin: {Origin}, Size: {Size} [{CheckSum}], Guid: {BinaryId}";
    }
}
