using System.Data;

namespace velvoTix
{
    //结息销户: 列出当前储户的在存单据, 选中后打开股权销户
    public class FrmJXXH : FrmSelect
    {
        public string type = "";

        public FrmJXXH()
        {
            this.Name = "FrmJXXH";
            this.Text = "结息销户";
            KeepOpen = true;
        }

        protected override string SelectSql
        {
            // Lists the selected depositor's open vouchers, except type 1011, which CunRu deposits
            // into. Quotes are doubled inside the literal.
            get { return "select creditoperationID,bankAccount,IRUSER,principal,Startdate,Endate from creditVouch where state=9 and vouchtypeid<>'1011' and dealinglogo='" + FrmMainN.s_dealinglogo.Replace("'", "''") + "' order by Startdate"; }
        }

        protected override void OnPicked(DataRow row)
        {
            FrmGQXH frm = new FrmGQXH("", 0);
            // The picked creditoperationID becomes the voucher to close.
            frm.stroldVouchID = row["creditoperationID"].ToString();
            frm.ShowDialog();
        }
    }
}
