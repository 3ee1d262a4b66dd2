// Stand-in for the DevExpress WinForms suite: DevExpress.Data (summary and sort enums).
namespace DevExpress.Data
{
    public enum SummaryItemType { None, Sum, Count, Min, Max, Average }

    public enum ColumnSortOrder { None, Ascending, Descending }
}
