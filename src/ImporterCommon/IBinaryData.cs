/*
 * Read-only contract for a binary file's content and metadata as handled during import. It covers
 * origin, current and original binary ids, file name parts, data type, size and optional checksum,
 * and raw bytes with preview and icon byte arrays in several sizes. It also carries pixel
 * dimensions and DPI, an optional session id and the modification time.
 */
using System;
using Renraro.Model.ImporterSupplierItems;
using Renraro.Model.ImporterStandardItems;
using Renraro.Model.ImporterCommon;
using Renraro.Localization;

namespace Renraro.Model.ImporterCommon
{
    public interface IBinaryData
    {
        BinaryOrigin Origin { get; }
        Guid? BinaryId { get; }
        Guid? OriginalBinaryId { get; }
        BinaryVariantState? OriginalBinaryVariantState { get; }
        string FileName { get; }
        string FileExtension { get; }
        string FileNameWithExtension { get; }     
        DataType DataType { get; }
        int Size { get; }
        int? CheckSum { get; }
        byte[] Bytes { get; }
        byte[] BytesPreview { get; }
        byte[] BytesPreviewSmall { get; }
        byte[] BytesIconLarge { get; }
        byte[] BytesIconSmall { get; }
        int Width { get; }
        int Height { get; }
        float WidthDpi { get; }
        float HeightDpi { get; }
        int? SessionId { get; }
        DateTime Modified { get; }
    }
}
