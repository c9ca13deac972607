/*
 * Lists creditVouch entries of type 2031 in state 2 for the user's office. The picked one opens
 * modally in FrmGQXH with 1 as the second argument. KeepOpen is set on the base picker form.
 */
using System.Data;

namespace velvoTix
{
    //业务复核: 列出本网点待复核的单据, 选中后以复核方式打开
    public class FrmYWFH : FrmSelect
    {
        public FrmYWFH()
        {
            this.Name = "FrmYWFH";
            this.Text = "业务复核";
            KeepOpen = true;
        }

        protected override string SelectSql
        {
            get { return "select creditoperationID,bankAccount,oldVouchID,principal,Vouchdate from creditVouch where vouchtypeid='2031' and state=2 and officelogo='" + ClsOverallVar.GetUserOfficelogo() + "' order by creditoperationID"; }
        }

        protected override void OnPicked(DataRow row)
        {
            new FrmGQXH(row["creditoperationID"].ToString(), 1).ShowDialog();
        }
    }
}
