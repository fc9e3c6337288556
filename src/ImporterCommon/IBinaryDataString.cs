using System;

namespace Renraro.Model.ImporterCommon
{
    public enum BinaryOrigin
    {
        // Watch out !! Existing values CAN NOT be changed !!! (config XML files)
		None = 0,
		Import = 1,
		Binaries = 2,
		BinaryDataPreviousSessions = 3,
		/// <summary>
		/// Add a new origin only with a new number.
		/// </summary>
		BinaryDataUploadedTo = 4,
    }

    public enum CellStringKind
    {
        Uri,
        Path,
        FileName,
    }
}
