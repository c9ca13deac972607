/*
 * Lists active accounting subjects, ordered by ACID, for selection and keeps the AClogo of the
 * picked row.
 */
using System.Data;

namespace velvoTix
{
    //会计科目选择
    public class FrmACCT : FrmSelect
    {
        //1: 选择明细科目
        public int type;
        //选中科目的 AClogo
        public string AClogo = "";

        public FrmACCT()
        {
            this.Name = "FrmACCT";
            this.Text = "会计科目";
        }

        protected override string SelectSql
        {
            // The query is built each time it is read, so set type to 1 beforehand to limit the
            // list to Detail='1' subjects.
            get { return "select AClogo,ACID,ACName from ACCT where state='1'" + (type == 1 ? " and Detail='1'" : "") + " order by ACID"; }
        }

        protected override void OnPicked(DataRow row)
        {
            AClogo = row["AClogo"].ToString();
        }
    }
}
