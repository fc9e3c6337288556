/*
 * Treats two binaries as duplicates when their size, checksum, file name, file extension and data
 * type all match. Names and extensions are compared case-sensitively. Id, origin, session,
 * timestamps and byte arrays are ignored, so the same content stored under different ids counts as
 * equal. The hash is built from exactly the same five values, which keeps it consistent with
 * Equals.
 */
using System;
using System.Collections.Generic;
using Renraro.Utils;

namespace Renraro.Model.ImporterCommon
{
    public class BinaryDataEqualityComparer : IEqualityComparer<IBinaryData>
    {
        public bool Equals(IBinaryData x, IBinaryData y)
        {
            return
                x.Size == y.Size &&
                (x.CheckSum == y.CheckSum) &&
                String.Equals(x.FileName, y.FileName, StringComparison.Ordinal) &&
                String.Equals(x.FileExtension, y.FileExtension, StringComparison.Ordinal) &&
                x.DataType == y.DataType;
        }

        public int GetHashCode(IBinaryData obj)
        {
            var list = new List<int> {
                StringComparer.Ordinal.GetHashCode(obj.FileName),
                StringComparer.Ordinal.GetHashCode(obj.FileExtension),
                obj.DataType.GetHashCode(),
                obj.Size.GetHashCode(),
                obj.CheckSum == null ? 0 : obj.CheckSum.GetHashCode()
            };

            return HashUtil.GetHashCodeForIEnumerable(list);
        }
    }
}
