// Stand-in for DevExpress.Data.ColumnSortOrder: the sort direction enum the grid code names.
namespace DevExpress.Data
{
    public enum ColumnSortOrder { None, Ascending, Descending }
}
