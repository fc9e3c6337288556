/*
 * A column and row position in either DataTable or Excel coordinates, with DataTable as the
 * default kind. Two cells are equal only when the kind, column and row all match, so DataTable
 * (1,1) and Excel (1,1) are different cells. The hash mixes the same three values. ToString prints
 * DataTable cells as "(column,row)" and any other kind in Excel style.
 */
using System;

namespace Renraro.Model.ImporterCommon
{
    public class Cell : IEquatable<Cell>
    {
        public CellKind CellKind { get; }
        public int ColumnNo { get; }
        public int RowNo { get; }

        public bool IsDataTableKind => CellKind == CellKind.DataTable;
        public bool IsExcelKind => CellKind == CellKind.Excel;

        public Cell(int columnNo, int rowNo, CellKind cellKind = CellKind.DataTable)
        {
            ColumnNo = columnNo;
            RowNo = rowNo;
            CellKind = cellKind;
        }

        public bool Equals(Cell other) => other != null && CellKind == other.CellKind && ColumnNo == other.ColumnNo && RowNo == other.RowNo;

        /// <summary>
        /// Multiplying by 397 and XOR-ing mixes kind, column and row in turn, so swapping the
        /// column and row usually changes the hash.
        /// </summary>
        public override int GetHashCode() => ((int)CellKind * 397 ^ ColumnNo) * 397 ^ RowNo;

        public override string ToString()
        {
            switch (CellKind)
            {
                case CellKind.DataTable:
                    return $"({ColumnNo},{RowNo})";

                case CellKind.Excel:
                // Every kind other than DataTable falls through to the Excel format, not only
                // Excel itself.
                default:
                    return $"{ExcelUtil.GetExcelColumnName(ColumnNo)}{RowNo}";
            }
            
        }
    }
}
