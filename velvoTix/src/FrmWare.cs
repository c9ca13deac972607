/*
 * Product picker: it gives the base picker form its query and reports the result through
 * ClsOverallVar.SetSelectInfo, which gets the picked row's warelogo, or an empty string when the
 * choice is cancelled.
 */
using System.Data;

namespace velvoTix
{
    //商品选择: 选中商品的 warelogo 通过 ClsOverallVar.SetSelectInfo 返回
    public class FrmWare : FrmSelect
    {
        public FrmWare(int intTemp)
        {
            this.Name = "FrmWare";
            this.Text = "商品信息";
        }

        protected override string SelectSql
        {
            get { return "select warelogo,wareID,wareName,specification from ware where state=0 order by wareID"; }
        }

        protected override void OnPicked(DataRow row)
        {
            ClsOverallVar.SetSelectInfo(row["warelogo"].ToString());
        }

        protected override void OnCancelled()
        {
            ClsOverallVar.SetSelectInfo("");
        }
    }
}
