/*
 * Links a cell's DataTable position to its Excel position. Either side may be null. A non-null
 * side must have the right kind, or the constructor throws.
 */
using System;

namespace Renraro.Model.ImporterCommon
{
    public class CellPair
    {
        public Cell DataTableCell { get; }
        public Cell ExcelCell { get; }

        public CellPair(Cell dataTableCell, Cell excelCell)
        {
            if (dataTableCell != null && !dataTableCell.IsDataTableKind)
            {
                throw new Exception($"DataTable-cell supplied is not of kind {CellKind.DataTable}");
            }

            // This check only rejects the DataTable kind, so any kind other than DataTable is
            // accepted as the Excel cell.
            if (excelCell != null && excelCell.IsDataTableKind)
            {
                throw new Exception($"Excel-cell supplied is not of kind {CellKind.Excel}");
            }

            DataTableCell = dataTableCell;
            ExcelCell = excelCell;
        }
    }
}
