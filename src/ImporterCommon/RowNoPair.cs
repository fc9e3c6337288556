/*
 * Links a row's index in a DataTable to its Excel row number, which may be null.
 */
namespace Renraro.Model.ImporterCommon
{
    public class RowNoPair
    {
        public int DataTableRowNo { get; }
        public int? ExcelRowNo { get; }

        public RowNoPair(int dataTableRowNo, int? excelRowNo)
        {
            DataTableRowNo = dataTableRowNo;
            ExcelRowNo = excelRowNo;
        }
    }
}
