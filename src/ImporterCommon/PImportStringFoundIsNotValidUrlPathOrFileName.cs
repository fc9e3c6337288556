/*
 * Exception that carries the cell string it concerns, readable through the CellString field,
 * besides its message.
 */
using System;

namespace Renraro.Model.ImporterCommon {
    public class PImportStringFoundIsNotValidUrlPathOrFileName : Exception {
        public readonly string CellString;

        public PImportStringFoundIsNotValidUrlPathOrFileName(string message, string cellString) : base(message) {
            CellString = cellString;
        }
    }
}
