/*
 * Builds a report data set named DataSet1 holding one table, DataTable2, whose five string columns
 * are named Column1 through Column5.
 */
using System.Data;

namespace velvoTix
{
    //报表数据集: DataTable2 为凭证打印的分录
    public class DataSet1 : DataSet
    {
        public readonly DataTable DataTable2 = new DataTable("DataTable2");

        public DataSet1()
        {
            this.DataSetName = "DataSet1";
            for (int i = 1; i <= 5; i++)
                DataTable2.Columns.Add("Column" + i, typeof(string));
            this.Tables.Add(DataTable2);
        }
    }
}
