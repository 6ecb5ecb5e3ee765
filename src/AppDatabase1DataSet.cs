/*
 * The typed dataset of Databases/AppDatabase1.sdf: its receipt_table, an integer key and one text
 * column.
 */
using System.Data;

namespace LanbeLio
{
    public sealed class AppDatabase1DataSet : DataSet
    {
        public AppDatabase1DataSet()
        {
            DataTable table = this.Tables.Add("receipt_table");
            table.PrimaryKey = new DataColumn[] { table.Columns.Add("id", typeof(int)) };
            table.Columns.Add("name", typeof(string));
        }

        public DataTable GetTable()
        {
            return this.Tables["receipt_table"];
        }
    }
}
