using System.Data;

namespace velvoTix
{
    //组织机构选择: 以 "officelogo|officeName" 通过 ClsOverallVar.SetSelectInfo 返回
    public class FrmOfficeOper : FrmSelect
    {
        public FrmOfficeOper(int intTemp)
        {
            this.Name = "FrmOfficeOper";
            this.Text = "组织机构";
        }

        protected override string SelectSql
        {
            get { return "select officelogo,officeID,officeName from office order by officeID"; }
        }

        protected override void OnPicked(DataRow row)
        {
            ClsOverallVar.SetSelectInfo(row["officelogo"] + "|" + row["officeName"]);
        }

        protected override void OnCancelled()
        {
            ClsOverallVar.SetSelectInfo("");
        }
    }
}
