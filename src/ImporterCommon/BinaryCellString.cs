/*
 * Sorts a cell's text into one of three kinds when the object is built: an http or https URL, a
 * rooted file path, or a plain file name. The checks run in that order and the first match wins,
 * so "https:..." is always a Uri even if it would also pass the later tests. Text that matches
 * none of the three makes the constructor throw, so every instance that exists has a valid Kind.
 * The original text, its data type and its source cell are kept unchanged for later lookups and
 * error messages.
 */
using System;
using System.IO;
using System.Linq;

namespace Renraro.Model.ImporterCommon
{
    public class BinaryCellString : IBinaryCellString
    {
        public string CellString { get; }
        public DataType DataType { get; }
        public CellStringKind Kind { get; }
        public Cell Cell { get; }

        public BinaryCellString(string cellString, DataType dataType, Cell cell)
        {
            this.CellString = cellString;
            this.DataType = dataType;
            this.Cell = cell;

            // Kind is set last because the helper checks read CellString, which must already be
            // assigned.
            Kind = isHttpUrl(CellString)
                ? CellStringKind.Uri
                : isPath(CellString)
                    ? CellStringKind.Path
                    : isValidFileName(CellString) 
                        ? CellStringKind.FileName
                        : throw new PImportStringFoundIsNotValidUrlPathOrFileName($"Value '{cellString}' could not be recognized as neither a Url, a file path or a valid file name.", CellString);
        }

        /// <summary>
        /// Only the scheme prefix is checked, ignoring case, so "HTTP:" and "https:x" both count as
        /// Uri.
        /// </summary>
        private bool isHttpUrl(string urlCandidate) =>
            urlCandidate.StartsWith("http:", StringComparison.OrdinalIgnoreCase) || urlCandidate.StartsWith("https:", StringComparison.OrdinalIgnoreCase);

        private bool isPath(string pathCandidate) => Path.IsPathRooted(pathCandidate);

        private bool isValidFileName(string fileNameCandidate)
        {
            // Trim() followed by All(IsWhiteSpace) is false only for whitespace-only text:
            // trimming leaves an empty sequence, All returns true on it, and the negation makes
            // the result false.
            var result = !string.IsNullOrEmpty(fileNameCandidate) &&
                         !fileNameCandidate.Trim().All(c => char.IsWhiteSpace(c));

            if (result)
            {
                // Only reached for non-blank text; any character from the platform's invalid
                // file-name set rejects the name.
                var invalidChars = Path.GetInvalidFileNameChars();
                result = !fileNameCandidate.Any(c => invalidChars.Contains(c));
            }

            return result;
        }

        public override string ToString() => $"Kind: {Kind} '{CellString}'";
    }
}
