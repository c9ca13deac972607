/*
 * Builds a closing voucher of type 2031 for an existing deposit voucher, or shows a saved one for
 * viewing or review. With an empty voucher number, load reads the original voucher named by
 * stroldVouchID. It then picks a payout calculation by the product kind in cboxz and, for two
 * kinds, by ClsOverallVar.getjsfs, lists rate periods in listView1 and listView2, totals the
 * payout in JSZF and takes a new number. With a number, load reloads that voucher and its entry
 * lines read-only. btnOk stores the header and up to three entry lines in one transaction, using
 * the office codes and number set during load.
 */
using System;
using System.Data;
using System.Windows.Forms;
using System.Data.SqlClient;
using velvoTix.DBOperation;


namespace velvoTix
{
    public partial class FrmGQXH : System.Windows.Forms.Form
    {
        //单据号, "" 为新增
        private string strcreditoperationID;
        //0 查看, 1 复核
        private int intTemp;
        //要销户的原单据号
        public string stroldVouchID = "";
        /// <summary>
        /// Document number prefix (the VouchStart of voucher type 2031) read at load and passed to
        /// ClsDataContact.getId to produce the new voucher number.
        /// </summary>
        private string s_Title_Start = "";
        /// <summary>
        /// Office code of the customer's office (from dealinguser) in the new path, or the saved
        /// Castate when viewing; btnOk writes it into the Castate column.
        /// </summary>
        private string s_kh_officelogo = "";
        /// <summary>
        /// Office code of the logged-in user's office in the new path, or the saved officelogo when
        /// viewing; btnOk writes it into the officelogo column.
        /// </summary>
        private string s_bl_officelogo = "";
        /// <summary>
        /// Set from the voucher's dealinglogo wherever the customer is looked up during load.
        /// </summary>
        private string s_dealinguserlogo = "";
        /// <summary>
        /// Set from the voucher's officelogo column alongside s_dealinguserlogo.
        /// </summary>
        private string s_fzjg = "";

        /// <summary>
        /// Only stores the arguments; every database read happens in FrmGQXH_Load, so a caller
        /// creating a new voucher has to set stroldVouchID before the form loads, because the
        /// new-voucher path reads the original voucher through it.
        /// </summary>
        public FrmGQXH(string creditoperationID, int intTemp)
        {
            InitializeComponent();
            this.strcreditoperationID = creditoperationID;
            this.intTemp = intTemp;
        }

        //储户信息
        private void showDeal(string dealinglogo)
        {
            // Looks up the customer by dealuserlogo; when no row matches, the name and ID boxes
            // keep whatever text they already had.
            DataTable dt = DBOperate.GetDataTableBySql("select dealusername,dealuserID from dealinguser where dealuserlogo='" + EscapeSqlText(dealinglogo) + "'");
            if (dt.Rows.Count > 0)
            {
                dealusername.Text = dt.Rows[0]["dealusername"].ToString();
                dealuserID.Text = dt.Rows[0]["dealuserID"].ToString();
            }
        }

        //产品
        private void showoperationlogo(string operationID)
        {
            // Clearing first lets the method run more than once without duplicate entries; after
            // Clear nothing is selected until a matching row is found.
            operationlogo.Items.Clear();
            DataTable dt = DBOperate.GetDataTableBySql("select operationlogo,operationname from operationType order by operationlogo");
            foreach (DataRow r in dt.Rows)
            {
                // Each entry reads "logo|name", e.g. code 01 with name X shows as "01|X"; the
                // entry whose code equals operationID becomes selected, and if none does the combo
                // stays unselected.
                int i = operationlogo.Items.Add(r["operationlogo"] + "|" + r["operationname"]);
                if (r["operationlogo"].ToString() == operationID)
                    operationlogo.SelectedIndex = i;
            }
        }

        //借方、贷方科目: 明细科目 "acid|acname"
        private void comboBox1_DropDown(object sender, EventArgs e)
        {
            // Shared by the debit and credit account combos; a combo is filled only on its first
            // drop-down, and later opens return at once without a query.
            ComboBox cb = (ComboBox)sender;
            if (cb.Items.Count > 0)
                return;
            // Only detail accounts (Detail='1') with state '1' are offered, each already joined as
            // "acid|acname" in SQL and ordered by account id.
            DataTable dt = DBOperate.GetDataTableBySql("select acid+'|'+acname from acct where Detail='1' and state='1' order by acid");
            foreach (DataRow r in dt.Rows)
                cb.Items.Add(r[0].ToString());
        }

        /// <summary>
        /// The credit combos reuse the same account list as the debit combos, so both sides offer
        /// identical choices.
        /// </summary>
        private void comboBox2_DropDown(object sender, EventArgs e)
        {
            comboBox1_DropDown(sender, e);
        }

        //新增: 写入 2031 销户单据 (待复核, state 2) 及其凭证分录
        private void btnOk_Click(object sender, EventArgs e)
        {
            // The connection lives only for this save; the header insert and every entry insert
            // share one transaction, so a failure in any of them undoes all of them.
            using (SqlConnection conn = new SqlConnection(DBOperate.GetConnectionString()))
            {
                conn.Open();
                SqlTransaction tran = conn.BeginTransaction();
                SqlCommand cmd = conn.CreateCommand();
                cmd.Transaction = tran;
                try
                {
                    // Copies the original voucher row (creditoperationID=@old) into a new row: the
                    // new number goes into creditoperationID, the original's creditoperationID
                    // into oldVouchID, creditVouchID, dates and term fields are carried over,
                    // vouchtypeid is '2031' and state is 2, while the order date, amounts,
                    // offices, text and user come from the form.
                    cmd.CommandText = "insert into creditVouch(creditoperationID,creditVouchID,oldVouchID,vouchtypeid,IRUSER,dealinglogo,dealingcharacterid,operationID,officelogo,Castate,Vouchdate,Startdate,Endate,bankAccount,principal,IR,PR,BR,LR,toperationterm,toperationtermtype,text,userid,pwd,state)"
                        + " select @id,creditVouchID,creditoperationID,'2031',IRUSER,dealinglogo,dealingcharacterid,operationID,@officelogo,@castate,@vouchdate,Startdate,Endate,bankAccount,@principal,@ir,@pr,@br,@lr,toperationterm,toperationtermtype,@text,@userid,pwd,2 from creditVouch where creditoperationID=@old";
                    // The number here is the one getId produced during load, so the form has to
                    // have gone through the new-voucher path first.
                    cmd.Parameters.AddWithValue("@id", creditoperationID.Text);
                    cmd.Parameters.AddWithValue("@officelogo", s_bl_officelogo);
                    cmd.Parameters.AddWithValue("@castate", s_kh_officelogo);
                    // The date is parsed back from the short-date text written at load, so both
                    // steps depend on the same culture; text that will not parse throws and ends
                    // in the rollback below.
                    cmd.Parameters.AddWithValue("@vouchdate", DateTime.Parse(orderDate.Text));
                    // The four amounts come from the boxes filled at load: LX into IR, HL into PR,
                    // LXS into BR and btjs into LR; the view path reads them back with that same
                    // pairing.
                    cmd.Parameters.AddWithValue("@principal", double.Parse(principal.Text));
                    cmd.Parameters.AddWithValue("@ir", double.Parse(LX.Text));
                    cmd.Parameters.AddWithValue("@pr", double.Parse(HL.Text));
                    cmd.Parameters.AddWithValue("@br", double.Parse(LXS.Text));
                    cmd.Parameters.AddWithValue("@lr", double.Parse(btjs.Text));
                    cmd.Parameters.AddWithValue("@text", text.Text);
                    cmd.Parameters.AddWithValue("@userid", ClsOverallVar.UserRID);
                    // Selects the original voucher row to copy; in the view path stroldVouchID is
                    // reset from the saved oldVouchID.
                    cmd.Parameters.AddWithValue("@old", stroldVouchID);
                    cmd.ExecuteNonQuery();
                    // Slot i of each array belongs to the same row of entry controls, so index 0
                    // gathers pzz1, jfkm1, dfkm1, pzh1, jzy1 and dzy1.
                    ComboBox[] pzz = { pzz1, pzz2, pzz3 }, jfkm = { jfkm1, jfkm2, jfkm3 }, dfkm = { dfkm1, dfkm2, dfkm3 };
                    TextBox[] pzh = { pzh1, pzh2, pzh3 }, jzy = { jzy1, jzy2, jzy3 }, dzy = { dzy1, dzy2, dzy3 };
                    cmd.CommandText = "insert into acvody(creditoperationID,pzz,pzh,dtext,ctext,dzy,czy) values(@id,@pzz,@pzh,@dtext,@ctext,@dzy,@czy)";
                    for (int i = 0; i < 3; i++)
                    {
                        // A slot with no voucher group and neither account is skipped, so a saved
                        // voucher carries anywhere from zero to three entry lines.
                        if (pzz[i].Text == "" && jfkm[i].Text == "" && dfkm[i].Text == "")
                            continue;
                        // Clearing drops the header's parameters and the previous slot's, so each
                        // parameter name is bound once per execution of this insert.
                        cmd.Parameters.Clear();
                        cmd.Parameters.AddWithValue("@id", creditoperationID.Text);
                        cmd.Parameters.AddWithValue("@pzz", pzz[i].Text);
                        cmd.Parameters.AddWithValue("@pzh", pzh[i].Text);
                        cmd.Parameters.AddWithValue("@dtext", jfkm[i].Text);
                        cmd.Parameters.AddWithValue("@ctext", dfkm[i].Text);
                        cmd.Parameters.AddWithValue("@dzy", jzy[i].Text);
                        cmd.Parameters.AddWithValue("@czy", dzy[i].Text);
                        cmd.ExecuteNonQuery();
                    }
                    tran.Commit();
                }
                catch (Exception ex)
                {
                    // Any exception from parsing or SQL undoes every row written in this save, and
                    // the early return leaves btnOk visible so the save can be tried again.
                    tran.Rollback();
                    MessageBox.Show("保存失败:" + ex.Message);
                    return;
                }
            }
            MessageBox.Show("保存成功");
            // Hiding the button after a commit stops the same voucher number from being inserted a
            // second time from this form.
            btnOk.Visible = false;
        }

        //凭证字
        private void comboBoxACGroup_DropDown(object sender, EventArgs e)
        {
            // Fills a voucher group combo once with ACGroupName in ACGroupID order; the load code
            // relies on this order when it sets SelectedIndex from a stored position.
            ComboBox cb = (ComboBox)sender;
            if (cb.Items.Count > 0)
                return;
            DataTable dt = DBOperate.GetDataTableBySql("select ACGroupName from ACGroup order by ACGroupID");
            foreach (DataRow r in dt.Rows)
                cb.Items.Add(r[0].ToString());
        }

 
        #region 窗体加载
        /// <summary>
        /// Three phases in order: voucher type 2031 has to exist; then either the new-voucher path,
        /// which reads the original voucher, computes the payout and takes a number, or the view
        /// path, which reloads a saved voucher; finally the term controls are hidden for one
        /// product kind.
        /// </summary>
        private void FrmGQXH_Load(object sender, System.EventArgs e)
        {
            this.CenterToScreen();
            // Type 2031 supplies the window title and the document prefix; without that row the
            // form cannot number a voucher, so it shows a message and closes.
            DataTable dlx = DBOperate.GetDataTableBySql("select VouchTypename,VouchStart from VouchType where VouchTypeID='2031'");
            if (dlx.Rows.Count > 0)
            {
                lblTitile.Text = dlx.Rows[0]["VouchTypename"].ToString();
                this.Text = dlx.Rows[0]["VouchTypename"].ToString();
                s_Title_Start = dlx.Rows[0]["VouchStart"].ToString();
            }
            else
            {
                MessageBox.Show("数据库出现错误,请联系开发商");
                this.Close();
                // Returning right after Close keeps the rest of load from running against a form
                // that is shutting down.
                return;
            }
            // An empty number means a new closing voucher built from stroldVouchID; otherwise
            // strcreditoperationID names a saved voucher to show.
            if (strcreditoperationID == "")
            {
                ribbonMenuButton2.Visible = true;
                // Default accounts live in acctdefault under the form's Name plus a suffix: j1 to
                // j3 for the debit combos and d1 to d3 for the credit combos of entry rows one to
                // three.
                string p = this.Name + "j1";
                string k = this.Name + "d1";
                string r = this.Name + "j2";
                string q = this.Name + "d2";
                string m = this.Name + "j3";
                string mm = this.Name + "d3";
                // One query returns "acid|acname" for every configured suffix; each block below
                // picks its row with DataTable.Select and leaves its combo empty when that suffix
                // is not configured.
                DataTable dadd = DBOperate.GetDataTableBySql("select acid+'|'+acname,a.aclogo,frmname from acctdefault ad,acct a where ad.aclogo=a.aclogo and frmname in ('" + p + "','" + k + "','" + r + "','" + q + "','" + m + "','" + mm + "')");
                #region  分录
                if (dadd.Select("frmname='" + p + "'").Length != 0)
                {
                    if (dadd.Select("frmname='" + p + "'").Length != 0)
                    {
                        // The combo is filled first so the default text matches one of its items;
                        // Select returns rows in table order and [0] takes the first, so a
                        // duplicated suffix uses whichever row came back first.
                        comboBox1_DropDown(jfkm1, null);
                        jfkm1.Text = dadd.Select("frmname='" + p + "'")[0][0].ToString();
                    }
                }
                if (dadd.Select("frmname='" + k + "'").Length != 0)
                {
                    if (dadd.Select("frmname='" + k + "'").Length != 0)
                    {
                        // Same pattern for the first credit combo, keyed by the d1 suffix.
                        comboBox2_DropDown(dfkm1, null);
                        dfkm1.Text = dadd.Select("frmname='" + k + "'")[0][0].ToString();
                    }
                }
                if (dadd.Select("frmname='" + r + "'").Length != 0)
                {
                    if (dadd.Select("frmname='" + r + "'").Length != 0)
                    {
                        // Second entry row, debit side, keyed by j2.
                        comboBox1_DropDown(jfkm2, null);
                        jfkm2.Text = dadd.Select("frmname='" + r + "'")[0][0].ToString();
                    }
                }

                if (dadd.Select("frmname='" + q + "'").Length != 0)
                {
                    if (dadd.Select("frmname='" + q + "'").Length != 0)
                    {
                        comboBox2_DropDown(dfkm2, null);
                        dfkm2.Text = dadd.Select("frmname='" + q + "'")[0][0].ToString();
                    }
                }

                if (dadd.Select("frmname='" + m + "'").Length != 0)
                {
                    if (dadd.Select("frmname='" + m + "'").Length != 0)
                    {
                        // Third entry row, debit side, keyed by j3; the credit side follows with
                        // d3.
                        comboBox1_DropDown(jfkm3, null);
                        jfkm3.Text = dadd.Select("frmname='" + m + "'")[0][0].ToString();
                    }
                }

                if (dadd.Select("frmname='" + mm + "'").Length != 0)
                {
                    if (dadd.Select("frmname='" + mm + "'").Length != 0)
                    {
                        comboBox2_DropDown(dfkm3, null);
                        dfkm3.Text = dadd.Select("frmname='" + mm + "'")[0][0].ToString();
                    }
                }
                #endregion
                // Voucher group defaults use the suffixes z1 to z3 for the pzz combos of rows one
                // to three.
                string cc = this.Name + "z1";
                string ccc = this.Name + "z2";
                string cccc = this.Name + "z3";
                // aclogo-1 turns the stored value into a zero-based position in the
                // ACGroupID-ordered list, e.g. a stored 2 selects the second group; a position
                // past the end of the list makes SelectedIndex throw.
                DataTable dadd1 = DBOperate.GetDataTableBySql("select ad.aclogo-1,frmname from acctdefault ad where frmname in ('" + cc + "','" + ccc + "','" + cccc + "')");
                #region  分录
                if (dadd1.Select("frmname='" + cc + "'").Length != 0)
                {
                    if (dadd1.Select("frmname='" + cc + "'").Length != 0)
                    {
                        // The list has to be filled before SelectedIndex is set, because the index
                        // points into the items this fill adds.
                        comboBoxACGroup_DropDown(pzz1, null);
                        pzz1.SelectedIndex = Convert.ToInt32(dadd1.Select("frmname='" + cc + "'")[0][0]);
                    }
                }
                if (dadd1.Select("frmname='" + ccc + "'").Length != 0)
                {
                    if (dadd1.Select("frmname='" + ccc + "'").Length != 0)
                    {
                        comboBoxACGroup_DropDown(pzz2, null);
                        pzz2.SelectedIndex = Convert.ToInt32(dadd1.Select("frmname='" + ccc + "'")[0][0]);
                    }
                }
                if (dadd1.Select("frmname='" + cccc + "'").Length != 0)
                {
                    if (dadd1.Select("frmname='" + cccc + "'").Length != 0)
                    {
                        comboBoxACGroup_DropDown(pzz3, null);
                        pzz3.SelectedIndex = Convert.ToInt32(dadd1.Select("frmname='" + cccc + "'")[0][0]);
                    }
                }
                #endregion
                // Stays at DateTime's default when the original voucher is not found, and then the
                // fee checks after the product branches never see the order date as earlier than
                // it.
                DateTime enddate = new DateTime();
                // Reads the original voucher with names resolved by subqueries: dby from tbuser2,
                // the product's vterm, the customer's office from dealinguser, and both office
                // names.
                DataTable dt = DBOperate.GetDataTableBySql("select IRUSER,(select name from tbuser2 where userlogo=C.dealingcharacterid) as dby,(select vterm from operationType where operationlogo=C.operationID) as vtermtype,(select officelogo from dealinguser d where d.dealuserlogo=c.dealinglogo) officelogo,dealinglogo,operationID,Vouchdate,bankAccount,creditoperationID,creditVouchID,principal,IR,PR,toperationterm,(case when toperationtermtype=1 then '年' when  toperationtermtype=3 then '月' end) as  toperationtermtype,Startdate,Endate,principal,text,(Select name from tbuser where userlogo=c.userid) as  userlogo,(select officename from office where officelogo=C.officelogo) as officename2,(select officename from office where officelogo=C.Castate) as officename1 from creditVouch  C where creditoperationID='" + stroldVouchID + "'");
                if (dt.Rows.Count > 0)
                {
                    cboxz.Text = dt.Rows[0]["IRUSER"].ToString();
                    txtDBY.Text = dt.Rows[0]["dby"].ToString();
                    enddate = DateTime.Parse(dt.Rows[0]["Endate"].ToString());
                    // The customer's office becomes the Castate value and the logged-in user's
                    // office the officelogo value that btnOk stores.
                    s_kh_officelogo = dt.Rows[0]["officelogo"].ToString();
                    s_bl_officelogo = ClsOverallVar.GetUserOfficelogo();
                    officename1.Text = dt.Rows[0]["officename2"].ToString();
                    officename2.Text = ClsOverallVar.GetUserOfficeName();
                }
                // The payout method is chosen by the product kind read from IRUSER; these two
                // kinds share four calculation modes selected by ClsOverallVar.getjsfs, while the
                // later branches each handle one other kind.
                if (cboxz.Text == "定期互助金" || cboxz.Text == "协议存款")
                {

                    if (ClsOverallVar.getjsfs() == 0)
                    {
                        #region 1
                        // Each mode re-reads the original voucher and repeats the same opening
                        // steps: show term, user, today's date, customer and product, then take a
                        // new number.
                        DataTable dtc = DBOperate.GetDataTableBySql("select (select vterm from operationType where operationlogo=C.operationID) as vtermtype, officelogo,dealinglogo,operationID,Vouchdate,bankAccount,creditoperationID,creditVouchID,principal,IR,PR,toperationterm,(case when toperationtermtype=1 then '年' when  toperationtermtype=3 then '月' end) as  toperationtermtype,Startdate,Endate,principal,text,(Select name from tbuser where userlogo=c.userid) as  userlogo from creditVouch  C where creditoperationID='" + stroldVouchID + "'");
                        if (dtc.Rows.Count > 0)
                        {

                            toperationterm.Text = dtc.Rows[0]["toperationterm"].ToString();
                            toperationtermtype.Text = dtc.Rows[0]["toperationtermtype"].ToString();
                            userlogo.Text = ClsOverallVar.GetUserName();
                            orderDate.Text = ClsOverallVar.GetDateNow().ToShortDateString();
                            s_dealinguserlogo = dtc.Rows[0]["dealinglogo"].ToString();
                            s_fzjg = dtc.Rows[0]["officelogo"].ToString();
                            showDeal(dtc.Rows[0]["dealinglogo"].ToString());
                            showoperationlogo(dtc.Rows[0]["operationID"].ToString());
                            bankAccount.Text = dtc.Rows[0]["bankAccount"].ToString();
                            // getId builds the new number from the type's prefix; the insert into
                            // maxnum records it under the user's office and type 2031 at load
                            // time, outside btnOk's transaction, so it stays recorded even if the
                            // form is closed without saving.
                            creditoperationID.Text = ClsDataContact.getId(s_Title_Start);
                            DBOperate.DoSqlString("Insert into maxnum Values('" + ClsOverallVar.GetUserOfficelogo() + "','2031','" + creditoperationID.Text + "')");
                            // principal1 and the start and end dates come from the original
                            // voucher; dtnow is today's date taken back from the order-date box.
                            double principal1 = double.Parse(dtc.Rows[0]["principal"].ToString());
                            DateTime dtstart = DateTime.Parse(dtc.Rows[0]["Startdate"].ToString());
                            DateTime dtend = DateTime.Parse(dtc.Rows[0]["Endate"].ToString());
                            DateTime dtnow = DateTime.Parse(orderDate.Text);
                            Startdate.Text = dtstart.ToShortDateString();
                            Endate.Text = dtend.ToShortDateString();
                            #region 计算
                            // termtype1 stays 0 when vtermtype is null or not a number, because
                            // the empty catch absorbs the parse failure.
                            int termtype1 = 0;
                            try
                            {
                               termtype1= int.Parse(dtc.Rows[0]["vtermtype"].ToString());
                            }
                            catch
                            {
                            }
                            string strYearstart = dtstart.Year.ToString();
                            string StrMonthstart = dtstart.Month.ToString();
                            string strDaystart = dtstart.Day.ToString();
                            DateTime oldtime = ClsDataContact.GetDayDel(ClsDataContact.ShowDate(strYearstart, StrMonthstart, strDaystart,termtype1));
                            double tRatePercent1 = double.Parse(dtc.Rows[0]["IR"].ToString());
                            double tRateday1 = tRatePercent1 / 360;
                            double tRatePercent2 = double.Parse(dtc.Rows[0]["PR"].ToString());
                            double tRateday2 = tRatePercent2 / 360;

                            DataTable sdff = DBOperate.GetDataTableBySql("select itrate from itrate where state=0 and startdate<='" + dtnow + "' order by startdate desc");
                            double itrate = 0;

                            double fllx = 0, fllx1 = 0;


                            // At or after maturity the deposit is priced as rolled over in whole
                            // terms; before maturity it earns only the daily rate handled in the
                            // else branch.
                            if (dtnow >= dtend)
                            {
                                // termdn converts the term to months: a year term of 2 gives tjnum
                                // 24, and a month term of 3 gives 3.
                                int termdn = toperationtermtype.Text == "年" ? 12 : 1;
                                int tjnum = int.Parse(toperationterm.Text) * termdn;
                                // tjnum1 counts the periods to price: one for the original term
                                // plus one for each further whole term that fits between maturity
                                // and today. Example: tjnum 12 and today 30 months after maturity
                                // puts end+12 and end+24 inside and end+36 outside, so tjnum1 is
                                // 3.
                                int tjnum1 = 1;
                                DateTime nextdate = dtend;
                                while (nextdate.AddMonths(tjnum) <= dtnow)
                                {
                                    nextdate = nextdate.AddMonths(tjnum);
                                    tjnum1++;
                                }
                                // termdn1 turns the term into years for the annual-rate formula:
                                // divide by 1 for year terms and by 12 for month terms.
                                int termdn1 = toperationtermtype.Text == "年" ? 1 : 12;
                                DateTime nextenddate = dtstart;

                                for (int i = 1; i <= tjnum1; i++)
                                {
                                    double flh = 0;
                                    double flh1 = 0;
                                    double rate = 0, rate1 = 0;
                                    // Each period runs from nextenddate to the date
                                    // ClsDataContact.ShowDate returns for that start and tjnum;
                                    // its rate is the product's newest operationrate row effective
                                    // on the period start.
                                    DateTime tendtime = ClsDataContact.ShowDate(nextenddate.Year.ToString(), nextenddate.Month.ToString(), nextenddate.Day.ToString(), tjnum);
                                    DataTable timex = DBOperate.GetDataTableBySql("select itrate from itrate where state=0 and startdate<='" + nextenddate + "' order by startdate desc");
                                    DataTable RateChg4 = DBOperate.GetDataTableBySql("select PR,APR,startdate from operationrate where startdate<='" + nextenddate + "' and state=0 and operationlogo='" + ClsDataContact.getCombobox(operationlogo) + "' order by startdate desc");
                                    // With no rate row the index throws, and the empty catch
                                    // leaves both rates at 0, so that period earns nothing.
                                    try
                                    {
                                        rate1 = double.Parse(RateChg4.Rows[0]["PR"].ToString());
                                        rate = double.Parse(RateChg4.Rows[0]["APR"].ToString());

                                    }
                                    catch
                                    {
                                    }
                                    // Fixed-term interest per period is principal × APR × term ÷
                                    // termdn1, e.g. 10000 × 0.03 × 1 ÷ 1 = 300 for a one-year
                                    // term, or 10000 × 0.03 × 6 ÷ 12 = 150 for six months; flh1
                                    // does the same with PR.
                                    flh = principal1 * rate * double.Parse(toperationterm.Text) / termdn1;
                                    flh1 = principal1 * rate1 * double.Parse(toperationterm.Text) / termdn1;


                                    fllx += flh;
                                    fllx1 += flh1;
                                    TimeSpan datet = tendtime - nextenddate;

                                    // One ledger row per period: start, end, days, the annual rate
                                    // as a percentage and the interest rounded to two places.
                                    ListViewItem dd = new ListViewItem();
                                    dd.SubItems[0].Text = nextenddate.ToShortDateString();
                                    dd.SubItems.Add(tendtime.ToShortDateString());
                                    dd.SubItems.Add(datet.Days + "");
                                    dd.SubItems.Add(System.Math.Round(rate * 100, 4) + "%(年)");
                                    dd.SubItems.Add(System.Math.Round(flh, 2) + "");
                                    listView1.Items.Add(dd);
                                    // The next period starts where this one ended; dtstart moves
                                    // too, so the tail step below begins after the last priced
                                    // period.
                                    nextenddate = tendtime;
                                    dtstart = tendtime;
                                }
                                // Days from the last period end up to today earn a daily rate of
                                // APR ÷ 360 from the newest row with APRtype and PRtype 2
                                // effective by maturity. Example: APR 0.0036 gives 0.00001 per
                                // day, and 10000 × 0.00001 × 50 days = 5.
                                if (dtnow > dtstart)
                                {
                                    int datetomonth = ClsDataContact.dateDiff(dtstart, dtnow);
                                    DataTable dt44 = DBOperate.GetDataTableBySql("select PR,APR from  operationrate where state=0 and APRtype=2 and PRtype=2 and startdate<='" + dtend + "' order by startdate desc");
                                    double iskh = 0;
                                    try
                                    {
                                        // A missing row leaves the daily rate at 0 through the
                                        // empty catch, so the tail adds nothing.
                                        iskh = double.Parse(dt44.Rows[0]["APR"].ToString()) / 360;
                                    }
                                    catch
                                    {
                                    }
                                    DateTime mydatetime = dtstart;
                                    double tRateday3 = iskh;
                                    double rateresult = 0;
                                    DateTime enddatetime = dtnow;
                                    int days = ClsDataContact.dateDiff(mydatetime, enddatetime);
                                    double rate3 = principal1 * tRateday3 * days;
                                    rateresult = rateresult + rate3;
                                    // The tail adds to fllx only; fllx1 keeps just the per-period
                                    // PR amounts.
                                    fllx += rate3;


                                    ListViewItem dd = new ListViewItem();
                                    dd.SubItems[0].Text = mydatetime.ToShortDateString();
                                    dd.SubItems.Add(enddatetime.ToShortDateString());
                                    dd.SubItems.Add(days.ToString());
                                    // The daily rate is multiplied back by 360 for display, so the
                                    // example above shows 0.36%(年).
                                    dd.SubItems.Add(System.Math.Round(tRateday3 * 100 * 360, 4) + "%(年)");
                                    dd.SubItems.Add(System.Math.Round(rate3, 2) + "");
                                    listView1.Items.Add(dd);

                                    tRateday3 = tRateday3 / 360;
                                }
                            }
                            else
                            {
                                // Before maturity the whole span from start to today is priced at
                                // the daily rate from rows with APRtype and PRtype 2 effective
                                // today, and no PR amount accrues, so HL shows 0.
                                DataTable dt44 = DBOperate.GetDataTableBySql("select PR,APR from  operationrate where state=0 and APRtype=2 and PRtype=2 and startdate<='" + dtnow + "' order by startdate desc");
                                double iskh = 0;
                                try
                                {
                                    iskh = double.Parse(dt44.Rows[0]["APR"].ToString()) / 360;
                                }
                                catch
                                {
                                }
                                DateTime mydatetime = dtstart;
                                double tRateday3 = iskh;
                                double rateresult = 0;
                                DateTime enddatetime = dtnow;
                                int days = ClsDataContact.dateDiff(mydatetime, enddatetime);
                                double rate3 = principal1 * tRateday3 * days;


                                ListViewItem dd = new ListViewItem();
                                dd.SubItems[0].Text = mydatetime.ToShortDateString();
                                dd.SubItems.Add(enddatetime.ToShortDateString());
                                dd.SubItems.Add(days.ToString());
                                dd.SubItems.Add(System.Math.Round(tRateday3 * 360 * 100, 4) + "%(年)");
                                dd.SubItems.Add(System.Math.Round(rate3, 2) + "");
                                listView1.Items.Add(dd);

                                rateresult += rate3;
                                // fllx is replaced rather than added to, since this branch is its
                                // only source.
                                fllx = rateresult;
                            }
                            // JSZF is principal plus both accruals at this point; the fee and
                            // subsidy adjustments are applied after the product branches.
                            LX.Text = (System.Math.Round(fllx, 2)).ToString();
                            HL.Text = (System.Math.Round(fllx1, 2)).ToString();
                            double sum1 = principal1 + fllx + fllx1;
                            JSZF.Text = (System.Math.Round(sum1, 2)).ToString();
                            #endregion
                            principal.Text = principal1 + "";
                            // IR and PR show the original voucher's rates, not the ones used in
                            // the ledger rows.
                            IR.Text = tRatePercent1+ "";
                            PR.Text = tRatePercent2 + "";
                            text.Text = dtc.Rows[0]["text"].ToString();
                        }
                        #endregion
                    }
                    else if (ClsOverallVar.getjsfs() == 1)
                    {
                        #region 2
                        // This mode also reads the database server's current date as datenow.
                        DataTable dtc = DBOperate.GetDataTableBySql("select getdate() datenow,(select vterm from operationType where operationlogo=C.operationID) as vtermtype, officelogo,dealinglogo,operationID,Vouchdate,bankAccount,creditoperationID,creditVouchID,principal,IR,PR,toperationterm,(case when toperationtermtype=1 then '年' when  toperationtermtype=3 then '月' end) as  toperationtermtype,Startdate,Endate,principal,text,(Select name from tbuser where userlogo=c.userid) as  userlogo from creditVouch  C where creditoperationID='" + stroldVouchID + "'");
                        if (dtc.Rows.Count > 0)
                        {

                            toperationterm.Text = dtc.Rows[0]["toperationterm"].ToString();
                            toperationtermtype.Text = dtc.Rows[0]["toperationtermtype"].ToString();
                            userlogo.Text = ClsOverallVar.GetUserName();
                            orderDate.Text = ClsOverallVar.GetDateNow().ToShortDateString();
                            s_dealinguserlogo = dtc.Rows[0]["dealinglogo"].ToString();
                            s_fzjg = dtc.Rows[0]["officelogo"].ToString();
                            showDeal(dtc.Rows[0]["dealinglogo"].ToString());
                            showoperationlogo(dtc.Rows[0]["operationID"].ToString());
                            bankAccount.Text = dtc.Rows[0]["bankAccount"].ToString();
                            creditoperationID.Text = ClsDataContact.getId(s_Title_Start);
                            DBOperate.DoSqlString("Insert into maxnum Values('" + ClsOverallVar.GetUserOfficelogo() + "','2031','" + creditoperationID.Text + "')");
                            double principal1 = double.Parse(dtc.Rows[0]["principal"].ToString());

                            DateTime dtstart = DateTime.Parse(dtc.Rows[0]["Startdate"].ToString());
                            DateTime dtend = new DateTime();
                            // dtend is the server date without its time for that product kind,
                            // otherwise the original voucher's Endate; the span from dtstart to
                            // dtend is what gets priced.
                            if (cboxz.Text == "不定期限理财")
                            {
                                dtend = Convert.ToDateTime(DateTime.Parse(dtc.Rows[0]["datenow"].ToString()).ToShortDateString());
                            }
                            else
                            {
                                dtend = DateTime.Parse(dtc.Rows[0]["Endate"].ToString());
                            }
                            Startdate.Text = dtstart.ToShortDateString();
                            Endate.Text = dtend.ToShortDateString();
                            double result = 0;
                            double result1 = 0;
                            // Fixed-term rate rows (prtype 1) of active types with vtermtype 3,
                            // each with its term in months (termtype 3 as is, termtype 1 times 12)
                            // and an end equal to the next rate change of the same product or the
                            // server's current time; longest terms first, then older rates first.
                            DataTable dt1 = DBOperate.GetDataTableBySql("select (case termtype when 3 then term when 1 then term*12 else term end) months,startdate,isnull(dateadd(dd,0,(select top 1 startdate from operationrate oa1 where oa1.operationlogo=oa.operationlogo and oa1.startdate>oa.startdate order by startdate)),getdate()) enddate, oa.apr,oa.pr from operationtype ot,operationrate oa where ot.operationlogo=oa.operationlogo and vtermtype=3 and ot.state=0 and prtype=1 order by (case termtype when 3 then term when 1 then term*12 else term end) desc,oa.startdate ");
                            DateTime mydatetime = dtstart;
                            // Greedy pricing: each pass looks at the first row, prices one step
                            // from mydatetime when a full term still fits before dtend, and
                            // removes the row unless it can price another full term. Rows with a
                            // zero term are dropped at once so the loop cannot stall on them.
                            while (dt1.Rows.Count > 0)
                            {
                                DateTime mydatetime1 = Convert.ToDateTime(dt1.Rows[0]["enddate"]);
                                int times = Convert.ToInt32(dt1.Rows[0]["months"]);
                                if (times == 0)
                                {
                                    dt1.Rows.RemoveAt(0);
                                    continue;
                                }
                                // A term that would run past dtend is not priced with this row;
                                // that stretch is left for shorter terms or the demand rates
                                // below.
                                if (mydatetime.AddMonths(times) <= dtend)
                                {
                                    double apr = Convert.ToDouble(dt1.Rows[0]["apr"]);
                                    double pr = Convert.ToDouble(dt1.Rows[0]["pr"]);
                                    // Only a rate still in force at mydatetime applies; if
                                    // mydatetime is already past the rate's end, the row prices
                                    // nothing and is removed.
                                    if (mydatetime <= mydatetime1)
                                    {
                                        // When the rate changes inside the term, interest runs
                                        // only up to the change at the daily rate, e.g. 10000 ×
                                        // 0.03 × 100 ÷ 360 = 83.33 for 100 days, and mydatetime
                                        // moves to the change date so the next rate row continues
                                        // from there.
                                        if (mydatetime.AddMonths(times) > mydatetime1)
                                        {
                                            TimeSpan dff = mydatetime1 - mydatetime;
                                            result += principal1 * apr * (dff.Days) / 360;
                                            result1 += principal1 * pr * (dff.Days) / 360;
                                            ListViewItem dd = new ListViewItem();
                                            dd.Text = mydatetime.ToShortDateString();
                                            dd.SubItems.Add(mydatetime1.ToShortDateString());
                                            dd.SubItems.Add((mydatetime1 - mydatetime).Days + "");
                                            dd.SubItems.Add((apr * 100).ToString("f2") + "%");
                                            dd.SubItems.Add((principal1 * apr * (dff.Days) / 360).ToString("f2"));
                                            this.listView1.Items.Add(dd);
                                            // listView2 gets a row only when the PR rate is not
                                            // zero; listView1 always gets the APR row.
                                            if (pr != 0)
                                            {
                                                ListViewItem dd1 = new ListViewItem();
                                                dd1.Text = mydatetime.ToShortDateString();
                                                dd1.SubItems.Add(mydatetime1.ToShortDateString());
                                                dd1.SubItems.Add((mydatetime1 - mydatetime).Days + "");
                                                dd1.SubItems.Add((pr * 100).ToString("f2") + "%");
                                                dd1.SubItems.Add((principal1 * pr * (dff.Days) / 360).ToString("f2"));
                                                this.listView2.Items.Add(dd1);
                                            }
                                            mydatetime = mydatetime1;
                                        }
                                        else
                                        {
                                            // A whole term inside one rate period is priced by
                                            // months: 10000 × 0.03 × 12 ÷ 12 = 300 for a
                                            // twelve-month term.
                                            result += principal1 * apr * times / 12;
                                            result1 += principal1 * pr * times / 12;
                                            ListViewItem dd = new ListViewItem();
                                            dd.Text = mydatetime.ToShortDateString();
                                            dd.SubItems.Add(mydatetime.AddMonths(times).ToShortDateString());
                                            dd.SubItems.Add((mydatetime.AddMonths(times) - mydatetime).Days + "");
                                            dd.SubItems.Add((apr * 100).ToString("f2") + "%");
                                            dd.SubItems.Add((principal1 * apr * times / 12).ToString("f2"));
                                            this.listView1.Items.Add(dd);
                                            if (pr != 0)
                                            {
                                                ListViewItem dd1 = new ListViewItem();
                                                dd1.Text = mydatetime.ToShortDateString();
                                                dd1.SubItems.Add(mydatetime.AddMonths(times).ToShortDateString());
                                                dd1.SubItems.Add((mydatetime.AddMonths(times) - mydatetime).Days + "");
                                                dd1.SubItems.Add((pr * 100).ToString("f2") + "%");
                                                dd1.SubItems.Add((principal1 * pr * times / 12).ToString("f2"));
                                                this.listView2.Items.Add(dd1);
                                            }
                                            mydatetime = mydatetime.AddMonths(times);
                                        }
                                    }
                                }
                                // The row stays for another pass only while one more full term
                                // fits before the rate's end and that end falls on the same date
                                // as dtend; otherwise it is removed. Each kept pass moves
                                // mydatetime on by a full term, so the condition fails in the end
                                // and the loop finishes.
                                if (!(mydatetime.AddMonths(times) <= mydatetime1 && mydatetime1.ToShortDateString() == dtend.ToShortDateString()))
                                {
                                    dt1.Rows.RemoveAt(0);
                                }

                            }
                            // Whatever span the fixed terms left is priced with demand rates
                            // (prtype 2) in chronological order, each period clipped to dtend.
                            DataTable dt2 = DBOperate.GetDataTableBySql("select startdate,isnull((select top 1 startdate from operationrate oa1 where oa1.operationlogo=oa.operationlogo and oa1.startdate>oa.startdate order by startdate),getdate()) enddate,apr,pr from operationrate oa where prtype=2 and state=0 order by startdate ");
                            while (dt2.Rows.Count > 0)
                            {
                                DateTime mydatetime1 = Convert.ToDateTime(dt2.Rows[0]["enddate"]);
                                // Rate periods that ended before mydatetime are skipped, and once
                                // mydatetime reaches dtend every remaining row is skipped; both
                                // cases still remove the row at the bottom of the loop.
                                if (mydatetime > mydatetime1 || mydatetime >= dtend)
                                {
                                }
                                else
                                {
                                    // Clipping makes the last period stop at dtend: with 40 days
                                    // left and APR 0.0036 it adds 10000 × 0.0036 × 40 ÷ 360 = 4.
                                    if (mydatetime1 > dtend) mydatetime1 = dtend;
                                    double apr = Convert.ToDouble(dt2.Rows[0]["apr"]);
                                    double pr = Convert.ToDouble(dt2.Rows[0]["pr"]);
                                    TimeSpan dff = mydatetime1 - mydatetime;
                                    result += principal1 * apr * (dff.Days) / 360;
                                    result1 += principal1 * pr * (dff.Days) / 360;
                                    ListViewItem dd = new ListViewItem();
                                    dd.Text = mydatetime.ToShortDateString();
                                    dd.SubItems.Add(mydatetime1.ToShortDateString());
                                    dd.SubItems.Add((mydatetime1 - mydatetime).Days + "");
                                    dd.SubItems.Add((apr * 100).ToString("f2") + "%");
                                    dd.SubItems.Add((principal1 * apr * (dff.Days) / 360).ToString("f2"));
                                    this.listView1.Items.Add(dd);

                                    // Moving mydatetime to the period end makes the next row start
                                    // where this one stopped, so no day is counted twice.
                                    mydatetime = mydatetime1;
                                }
                                dt2.Rows.RemoveAt(0);
                            }
                            // Unlike mode 0, this mode leaves the IR and PR boxes as they were.
                            LX.Text = Math.Round(result, 2) + "";
                            HL.Text = Math.Round(result1, 2) + "";
                            double sum = principal1 + result + result1;
                            JSZF.Text = Math.Round(sum, 2) + "";
                            principal.Text = principal1 + "";
                            text.Text = dtc.Rows[0]["text"].ToString();
                        }
                        #endregion
                    }
                    else if (ClsOverallVar.getjsfs() == 2)
                    {
                        #region 3
                        DataTable dtc = DBOperate.GetDataTableBySql("select getdate() datenow,(select vterm from operationType where operationlogo=C.operationID) as vtermtype, officelogo,dealinglogo,operationID,Vouchdate,bankAccount,creditoperationID,creditVouchID,principal,IR,PR,toperationterm,(case when toperationtermtype=1 then '年' when  toperationtermtype=3 then '月' end) as  toperationtermtype,Startdate,Endate,principal,text,(Select name from tbuser where userlogo=c.userid) as  userlogo from creditVouch  C where creditoperationID='" + stroldVouchID + "'");
                        if (dtc.Rows.Count > 0)
                        {

                            toperationterm.Text = dtc.Rows[0]["toperationterm"].ToString();
                            toperationtermtype.Text = dtc.Rows[0]["toperationtermtype"].ToString();
                            userlogo.Text = ClsOverallVar.GetUserName();
                            orderDate.Text = ClsOverallVar.GetDateNow().ToShortDateString();
                            s_dealinguserlogo = dtc.Rows[0]["dealinglogo"].ToString();
                            s_fzjg = dtc.Rows[0]["officelogo"].ToString();
                            showDeal(dtc.Rows[0]["dealinglogo"].ToString());
                            showoperationlogo(dtc.Rows[0]["operationID"].ToString());
                            bankAccount.Text = dtc.Rows[0]["bankAccount"].ToString();
                            creditoperationID.Text = ClsDataContact.getId(s_Title_Start);
                            DBOperate.DoSqlString("Insert into maxnum Values('" + ClsOverallVar.GetUserOfficelogo() + "','2031','" + creditoperationID.Text + "')");
                            double principal1 = double.Parse(dtc.Rows[0]["principal"].ToString());

                            DateTime dtstart = DateTime.Parse(dtc.Rows[0]["Startdate"].ToString());
                            // Here dtend is always today's server date without time, whatever end
                            // date the voucher recorded.
                            DateTime dtend = Convert.ToDateTime(DateTime.Parse(dtc.Rows[0]["datenow"].ToString()).ToShortDateString());
                            Startdate.Text = dtstart.ToShortDateString();
                            Endate.Text = dtend.ToShortDateString();
                            double result = 0;
                            double result1 = 0;

                            DateTime mydatetime = dtstart;
                            // times is the count of whole months elapsed: the calendar month
                            // difference, minus one when the end day of month is earlier than the
                            // start day. Example: start on the 20th and end 14 calendar months
                            // later on the 10th gives 14 − 1 = 13.
                            int times = dtend.Year * 12 + dtend.Month - dtstart.Month - dtstart.Year * 12;
                            if (dtend.Day - dtstart.Day < 0) times--;
                            #region 判断时间

                            // Picks fixed-term rates whose term fits inside the elapsed months;
                            // the first row is the longest such term with the latest end date, and
                            // only that row is used.
                            DataTable dt1sd = DBOperate.GetDataTableBySql("select (case termtype when 3 then term when 1 then term*12 else term end) months,startdate,isnull(dateadd(dd,0,(select top 1 startdate from operationrate oa1 where oa1.operationlogo=oa.operationlogo and oa1.startdate>oa.startdate order by startdate)),getdate()) enddate, oa.apr,oa.pr from operationtype ot,operationrate oa where ot.operationlogo=oa.operationlogo and vtermtype=3 and ot.state=0 and prtype=1 and (case termtype when 3 then term when 1 then term*12 else term end)<=" + times + " order by (case termtype when 3 then term when 1 then term*12 else term end) desc,enddate desc");
                            if (dt1sd.Rows.Count > 0)
                            {
                                #region 一个月以上
                                // Whole years earn the annual rate once each: with times 13,
                                // yearcomputer is 1 and 10000 × 0.03 × 1 = 300; the days left
                                // after start plus one year earn apr ÷ 360 per day, e.g. 40 days
                                // add 33.33.
                                int yearcomputer = times / 12;
                                double apr = Convert.ToDouble(dt1sd.Rows[0]["apr"]);
                                double pr = Convert.ToDouble(dt1sd.Rows[0]["pr"]);
                                result += principal1 * apr * yearcomputer;
                                result1 += principal1 * pr * yearcomputer;
                                ListViewItem dd = null;
                                if (yearcomputer > 0)
                                {
                                    dd = new ListViewItem();
                                    dd.Text = dtstart.ToShortDateString();
                                    dd.SubItems.Add(mydatetime.AddYears(Convert.ToInt32(yearcomputer)).ToShortDateString());
                                    dd.SubItems.Add((mydatetime.AddYears(Convert.ToInt32(yearcomputer)) - dtstart).Days + "");
                                    dd.SubItems.Add((apr * 100).ToString("f2") + "%");
                                    // result holds only the whole-year part at this point, so this
                                    // row shows that portion alone.
                                    dd.SubItems.Add(result.ToString("f2"));
                                    this.listView1.Items.Add(dd);
                                }
                                TimeSpan dff = dtend - mydatetime.AddYears(Convert.ToInt32(yearcomputer));
                                result += principal1 * apr * dff.Days / 360;
                                result1 += principal1 * pr * dff.Days / 360;
                                dd = new ListViewItem();
                                dd.Text = mydatetime.AddYears(Convert.ToInt32(yearcomputer)).ToShortDateString();
                                dd.SubItems.Add(dtend.ToShortDateString());
                                dd.SubItems.Add(dff.Days + "");
                                dd.SubItems.Add((apr * 100).ToString("f2") + "%");
                                dd.SubItems.Add((principal1 * apr * dff.Days / 360).ToString("f2"));
                                this.listView1.Items.Add(dd);
                                // The PR row covers the whole span in one line and shows the full
                                // result1 total.
                                if (pr != 0)
                                {
                                    ListViewItem dd1 = new ListViewItem();
                                    dd1.Text = dtstart.ToShortDateString();
                                    dd1.SubItems.Add(dtend.ToShortDateString());
                                    dd1.SubItems.Add((dtend - dtstart).Days + "");
                                    dd1.SubItems.Add((pr * 100).ToString("f2") + "%");
                                    dd1.SubItems.Add(result1.ToString("f2"));
                                    this.listView2.Items.Add(dd1);
                                }
                                #endregion
                            }
                            else
                            {
                                #region 6个月以内
                                // With no fixed term short enough, the newest demand rate row
                                // (startdate descending) prices the span by the same
                                // years-plus-days formula, shown as one ledger row with the total.
                                DataTable dt2 = DBOperate.GetDataTableBySql("select startdate,isnull((select top 1 startdate from operationrate oa1 where oa1.operationlogo=oa.operationlogo and oa1.startdate>oa.startdate order by startdate),getdate()) enddate,apr,pr from operationrate oa where prtype=2 and state=0 order by startdate desc");
                                if (dt2.Rows.Count > 0)
                                {
                                    int yearcomputer = times / 12;
                                    double apr = Convert.ToDouble(dt2.Rows[0]["apr"]);
                                    double pr = Convert.ToDouble(dt2.Rows[0]["pr"]);
                                    result += principal1 * apr * yearcomputer;
                                    result1 += principal1 * pr * yearcomputer;
                                    TimeSpan dff = dtend - mydatetime.AddMonths(12 * yearcomputer);
                                    result += principal1 * apr * dff.Days / 360;
                                    result1 += principal1 * pr * dff.Days / 360;
                                    ListViewItem dd = new ListViewItem();
                                    dd.Text = dtstart.ToShortDateString();
                                    dd.SubItems.Add(dtend.ToShortDateString());
                                    dd.SubItems.Add((dtend - dtstart).Days + "");
                                    dd.SubItems.Add((apr * 100).ToString("f2") + "%");
                                    dd.SubItems.Add(result.ToString("f2"));
                                    this.listView1.Items.Add(dd);
                                    if (pr != 0)
                                    {
                                        ListViewItem dd1 = new ListViewItem();
                                        dd1.Text = dtstart.ToShortDateString();
                                        dd1.SubItems.Add(dtend.ToShortDateString());
                                        dd1.SubItems.Add((dtend - dtstart).Days + "");
                                        dd1.SubItems.Add((pr * 100).ToString("f2") + "%");
                                        dd1.SubItems.Add(result1.ToString("f2"));
                                        this.listView2.Items.Add(dd1);
                                    }
                                }
                                #endregion
                            }
                            #endregion


                            // With no rate rows in either branch, result and result1 stay 0 and LX
                            // and HL show 0.00.
                            LX.Text = result.ToString("f2");
                            HL.Text = result1.ToString("f2");


                            double sum = principal1 + result + result1;
                            JSZF.Text = Math.Round(sum, 2) + "";
                            principal.Text = principal1 + "";
                            text.Text = dtc.Rows[0]["text"].ToString();
                        }
                        #endregion
                    }
                    else if (ClsOverallVar.getjsfs() == 3)
                    {
                        #region 4
                        DataTable dtc = DBOperate.GetDataTableBySql("select getdate() datenow,(select vterm from operationType where operationlogo=C.operationID) as vtermtype, officelogo,dealinglogo,operationID,Vouchdate,bankAccount,creditoperationID,creditVouchID,principal,IR,PR,toperationterm,(case when toperationtermtype=1 then '年' when  toperationtermtype=3 then '月' end) as  toperationtermtype,Startdate,Endate,principal,text,(Select name from tbuser where userlogo=c.userid) as  userlogo from creditVouch  C where creditoperationID='" + stroldVouchID + "'");
                        if (dtc.Rows.Count > 0)
                        {

                            toperationterm.Text = dtc.Rows[0]["toperationterm"].ToString();
                            toperationtermtype.Text = dtc.Rows[0]["toperationtermtype"].ToString();
                            userlogo.Text = ClsOverallVar.GetUserName();
                            orderDate.Text = ClsOverallVar.GetDateNow().ToShortDateString();
                            s_dealinguserlogo = dtc.Rows[0]["dealinglogo"].ToString();
                            s_fzjg = dtc.Rows[0]["officelogo"].ToString();
                            showDeal(dtc.Rows[0]["dealinglogo"].ToString());
                            showoperationlogo(dtc.Rows[0]["operationID"].ToString());
                            bankAccount.Text = dtc.Rows[0]["bankAccount"].ToString();
                            creditoperationID.Text = ClsDataContact.getId(s_Title_Start);
                            DBOperate.DoSqlString("Insert into maxnum Values('" + ClsOverallVar.GetUserOfficelogo() + "','2031','" + creditoperationID.Text + "')");
                            double principal1 = double.Parse(dtc.Rows[0]["principal"].ToString());

                            DateTime dtstart = DateTime.Parse(dtc.Rows[0]["Startdate"].ToString());
                            DateTime dtend = Convert.ToDateTime(DateTime.Parse(dtc.Rows[0]["datenow"].ToString()).ToShortDateString());
                            Startdate.Text = dtstart.ToShortDateString();
                            Endate.Text = dtend.ToShortDateString();
                            double result = 0;
                            double result1 = 0;

                            // Like mode 1, but only fixed terms longer than six months take part
                            // in the greedy pass.
                            DataTable dt1 = DBOperate.GetDataTableBySql("select (case termtype when 3 then term when 1 then term*12 else term end) months,startdate,isnull(dateadd(dd,0,(select top 1 startdate from operationrate oa1 where oa1.operationlogo=oa.operationlogo and oa1.startdate>oa.startdate order by startdate)),getdate()) enddate, oa.apr,oa.pr from operationtype ot,operationrate oa where ot.operationlogo=oa.operationlogo and vtermtype=3 and ot.state=0 and prtype=1 and (case termtype when 3 then term when 1 then term*12 else term end)>6  order by (case termtype when 3 then term when 1 then term*12 else term end) desc,oa.startdate ");
                            DateTime mydatetime = dtstart;
                            while (dt1.Rows.Count > 0)
                            {
                                DateTime mydatetime1 = Convert.ToDateTime(dt1.Rows[0]["enddate"]);
                                int times = Convert.ToInt32(dt1.Rows[0]["months"]);
                                if (times == 0)
                                {
                                    dt1.Rows.RemoveAt(0);
                                    continue;
                                }
                                if (mydatetime.AddMonths(times) <= dtend)
                                {
                                    double apr = Convert.ToDouble(dt1.Rows[0]["apr"]);
                                    double pr = Convert.ToDouble(dt1.Rows[0]["pr"]);
                                    if (mydatetime <= mydatetime1)
                                    {
                                        if (mydatetime.AddMonths(times) > mydatetime1)
                                        {
                                            TimeSpan dff = mydatetime1 - mydatetime;
                                            result += principal1 * apr * (dff.Days) / 360;
                                            result1 += principal1 * pr * (dff.Days) / 360;
                                            ListViewItem dd = new ListViewItem();
                                            dd.Text = mydatetime.ToShortDateString();
                                            dd.SubItems.Add(mydatetime1.ToShortDateString());
                                            dd.SubItems.Add((mydatetime1 - mydatetime).Days + "");
                                            dd.SubItems.Add((apr * 100).ToString("f2") + "%");
                                            dd.SubItems.Add((principal1 * apr * (dff.Days) / 360).ToString("f2"));
                                            this.listView1.Items.Add(dd);
                                            if (pr != 0)
                                            {
                                                ListViewItem dd1 = new ListViewItem();
                                                dd1.Text = mydatetime.ToShortDateString();
                                                dd1.SubItems.Add(mydatetime1.ToShortDateString());
                                                dd1.SubItems.Add((mydatetime1 - mydatetime).Days + "");
                                                dd1.SubItems.Add((pr * 100).ToString("f2") + "%");
                                                dd1.SubItems.Add((principal1 * pr * (dff.Days) / 360).ToString("f2"));
                                                this.listView2.Items.Add(dd1);
                                            }
                                            mydatetime = mydatetime1;
                                        }
                                        else
                                        {
                                            result += principal1 * apr * times / 12;
                                            result1 += principal1 * pr * times / 12;
                                            ListViewItem dd = new ListViewItem();
                                            dd.Text = mydatetime.ToShortDateString();
                                            dd.SubItems.Add(mydatetime.AddMonths(times).ToShortDateString());
                                            dd.SubItems.Add((mydatetime.AddMonths(times) - mydatetime).Days + "");
                                            dd.SubItems.Add((apr * 100).ToString("f2") + "%");
                                            dd.SubItems.Add((principal1 * apr * times / 12).ToString("f2"));
                                            this.listView1.Items.Add(dd);
                                            if (pr != 0)
                                            {
                                                ListViewItem dd1 = new ListViewItem();
                                                dd1.Text = mydatetime.ToShortDateString();
                                                dd1.SubItems.Add(mydatetime.AddMonths(times).ToShortDateString());
                                                dd1.SubItems.Add((mydatetime.AddMonths(times) - mydatetime).Days + "");
                                                dd1.SubItems.Add((pr * 100).ToString("f2") + "%");
                                                dd1.SubItems.Add((principal1 * pr * times / 12).ToString("f2"));
                                                this.listView2.Items.Add(dd1);
                                            }
                                            mydatetime = mydatetime.AddMonths(times);
                                        }
                                    }
                                }
                                if (!(mydatetime.AddMonths(times) <= mydatetime1 && mydatetime1.ToShortDateString() == dtend.ToShortDateString()))
                                {
                                    dt1.Rows.RemoveAt(0);
                                }

                            }
                            DataTable dt2 = null;
                            // What the long terms left is priced by demand rates when mydatetime
                            // plus six months is later than the client's current date, otherwise
                            // by fixed terms of six months or less; both result sets supply
                            // enddate, apr and pr, which is all the loop below reads.
                            if (mydatetime.AddMonths(6) > ClsOverallVar.GetDateNow()) dt2 = DBOperate.GetDataTableBySql("select startdate,isnull((select top 1 startdate from operationrate oa1 where oa1.operationlogo=oa.operationlogo and oa1.startdate>oa.startdate order by startdate),getdate()) enddate,apr,pr from operationrate oa where prtype=2 and state=0 order by startdate ");
                            else dt2 = DBOperate.GetDataTableBySql("select (case termtype when 3 then term when 1 then term*12 else term end) months,startdate,isnull(dateadd(dd,0,(select top 1 startdate from operationrate oa1 where oa1.operationlogo=oa.operationlogo and oa1.startdate>oa.startdate order by startdate)),getdate()) enddate, oa.apr,oa.pr from operationtype ot,operationrate oa where ot.operationlogo=oa.operationlogo and vtermtype=3 and ot.state=0 and prtype=1 and (case termtype when 3 then term when 1 then term*12 else term end)<=6  order by (case termtype when 3 then term when 1 then term*12 else term end) desc,oa.startdate ");
                            // Same clipped, chronological pricing as mode 1's demand loop, over
                            // whichever row set was chosen above.
                            while (dt2.Rows.Count > 0)
                            {
                                DateTime mydatetime1 = Convert.ToDateTime(dt2.Rows[0]["enddate"]);
                                if (mydatetime > mydatetime1 || mydatetime >= dtend)
                                {
                                }
                                else
                                {
                                    if (mydatetime1 > dtend) mydatetime1 = dtend;
                                    double apr = Convert.ToDouble(dt2.Rows[0]["apr"]);
                                    double pr = Convert.ToDouble(dt2.Rows[0]["pr"]);
                                    TimeSpan dff = mydatetime1 - mydatetime;
                                    result += principal1 * apr * (dff.Days) / 360;
                                    result1 += principal1 * pr * (dff.Days) / 360;
                                    ListViewItem dd = new ListViewItem();
                                    dd.Text = mydatetime.ToShortDateString();
                                    dd.SubItems.Add(mydatetime1.ToShortDateString());
                                    dd.SubItems.Add((mydatetime1 - mydatetime).Days + "");
                                    dd.SubItems.Add((apr * 100).ToString("f2") + "%");
                                    dd.SubItems.Add((principal1 * apr * (dff.Days) / 360).ToString("f2"));
                                    this.listView1.Items.Add(dd);

                                    mydatetime = mydatetime1;
                                }
                                dt2.Rows.RemoveAt(0);
                            }
                            LX.Text = Math.Round(result, 2) + "";
                            HL.Text = Math.Round(result1, 2) + "";
                            double sum = principal1 + result + result1;
                            JSZF.Text = Math.Round(sum, 2) + "";
                            principal.Text = principal1 + "";
                            text.Text = dtc.Rows[0]["text"].ToString();
                        }
                        #endregion
                    }
                }

                
                else if (cboxz.Text == "不定期限理财")
                {
                    // This kind prices the span from the voucher's start date to the database
                    // server's date as a single ledger row.
                    DataTable dtf = DBOperate.GetDataTableBySql("select getdate() datadate,* from creditvouch where creditoperationID='" + stroldVouchID + "'");
                    if (dtf.Rows.Count != 0)
                    {
                        // The voucher's LR column is compared with the elapsed days below, so it
                        // has to convert to an integer or the conversion throws.
                        int clatime = Convert.ToInt32(dtf.Rows[0]["LR"]);

                        DateTime dt1 = Convert.ToDateTime(dtf.Rows[0]["startdate"]);
                        DateTime dt2 = Convert.ToDateTime(dtf.Rows[0]["datadate"]);
                        DataTable dtc = DBOperate.GetDataTableBySql("select (select vterm from operationType where operationlogo=C.operationID) as vtermtype, officelogo,dealinglogo,operationID,Vouchdate,bankAccount,creditoperationID,creditVouchID,principal,IR,PR,toperationterm,(case when toperationtermtype=1 then '年' when  toperationtermtype=3 then '月' end) as  toperationtermtype,Startdate,Endate,principal,text,(Select name from tbuser where userlogo=c.userid) as  userlogo from creditVouch  C where creditoperationID='" + stroldVouchID + "'");
                        if (dtc.Rows.Count > 0)
                        {

                            toperationterm.Text = dtc.Rows[0]["toperationterm"].ToString();
                            toperationtermtype.Text = dtc.Rows[0]["toperationtermtype"].ToString();
                            userlogo.Text = ClsOverallVar.GetUserName();
                            orderDate.Text = ClsOverallVar.GetDateNow().ToShortDateString();
                            s_dealinguserlogo = dtc.Rows[0]["dealinglogo"].ToString();
                            s_fzjg = dtc.Rows[0]["officelogo"].ToString();
                            showDeal(dtc.Rows[0]["dealinglogo"].ToString());
                            showoperationlogo(dtc.Rows[0]["operationID"].ToString());
                            bankAccount.Text = dtc.Rows[0]["bankAccount"].ToString();
                            creditoperationID.Text = ClsDataContact.getId(s_Title_Start);
                            DBOperate.DoSqlString("Insert into maxnum Values('" + ClsOverallVar.GetUserOfficelogo() + "','2031','" + creditoperationID.Text + "')");
                            double principal1 = double.Parse(dtc.Rows[0]["principal"].ToString());
                            Startdate.Text = dt1.ToShortDateString();
                            Endate.Text = dt2.ToShortDateString();
                            double zf1 = 0;
                            double zf2 = 0;
                            // The rates start as the voucher's own IR and PR.
                            double irRate = Convert.ToDouble(dtf.Rows[0]["IR"]);
                            double prRate = Convert.ToDouble(dtf.Rows[0]["PR"]);
                            TimeSpan tsms = dt2 - dt1;
                            // When fewer days than clatime have passed, the rates switch to the
                            // newest row with APRtype and PRtype 2 effective on the start date, or
                            // to 0 when there is none.
                            if (tsms.Days < clatime)
                            {
                                DataTable tsds = DBOperate.GetDataTableBySql("select PR,APR from  operationrate where state=0 and APRtype=2 and PRtype=2 and startdate<='" + dt1.ToShortDateString() + "' order by startdate desc");
                                if (tsds.Rows.Count != 0)
                                {
                                    irRate = Convert.ToDouble(tsds.Rows[0]["APR"]);
                                    prRate = Convert.ToDouble(tsds.Rows[0]["PR"]);
                                }
                                else
                                {
                                    irRate = 0;
                                    prRate = 0;
                                }
                            }
                            // Interest is rate × days × principal ÷ 360, e.g. 0.02 × 90 × 10000 ÷
                            // 360 = 50.
                            zf1 = irRate * tsms.Days * principal1 / 360;
                            zf2 = prRate * tsms.Days * principal1 / 360;


                            LX.Text = Math.Round(zf1, 2) + "";
                            HL.Text = Math.Round(zf2, 2) + "";
                            double sum = principal1 + zf1 + zf2 ;
                            JSZF.Text = Math.Round(sum, 2) + "";
                            principal.Text = principal1 + "";
                            text.Text = dtc.Rows[0]["text"].ToString();
                            // IR and PR show the rates actually used, which may be the
                            // replacements chosen above.
                            IR.Text = irRate +"";
                            PR.Text = prRate + "";



                            ListViewItem dd = new ListViewItem();
                            dd.SubItems[0].Text = dt1.ToShortDateString();
                            dd.SubItems.Add(dt2.ToShortDateString());
                            dd.SubItems.Add(tsms.Days + "");
                            dd.SubItems.Add(Math.Round(irRate * 100, 4) + "%(年)");
                            dd.SubItems.Add(Math.Round(zf1, 2) + "");
                            listView1.Items.Add(dd);
                        }
                    }
                }
                else if (cboxz.Text == "保险互助金")
                {
                    ribbonMenuButton2.Visible = true;
                    DataTable dtf = DBOperate.GetDataTableBySql("select getdate() datadate,* from creditvouch where creditoperationID='" + stroldVouchID + "'");
                    if (dtf.Rows.Count != 0)
                    {
                        int clatime = Convert.ToInt32(dtf.Rows[0]["LR"]);

                        DateTime dt1 = Convert.ToDateTime(dtf.Rows[0]["startdate"]);
                        // enddate1 is the recorded end date and dt2 the server's current date;
                        // their order decides the branch below.
                        DateTime enddate1 = Convert.ToDateTime(dtf.Rows[0]["endate"]);
                        DateTime dt2 = Convert.ToDateTime(dtf.Rows[0]["datadate"]);
                        DataTable dtc = DBOperate.GetDataTableBySql("select (select vterm from operationType where operationlogo=C.operationID) as vtermtype, officelogo,dealinglogo,operationID,Vouchdate,bankAccount,creditoperationID,creditVouchID,principal,IR,PR,toperationterm,(case when toperationtermtype=1 then '年' when  toperationtermtype=3 then '月' end) as  toperationtermtype,Startdate,Endate,principal,text,(Select name from tbuser where userlogo=c.userid) as  userlogo from creditVouch  C where creditoperationID='" + stroldVouchID + "'");
                        if (dtc.Rows.Count > 0)
                        {

                            toperationterm.Text = dtc.Rows[0]["toperationterm"].ToString();
                            toperationtermtype.Text = dtc.Rows[0]["toperationtermtype"].ToString();
                            userlogo.Text = ClsOverallVar.GetUserName();
                            orderDate.Text = ClsOverallVar.GetDateNow().ToShortDateString();
                            s_dealinguserlogo = dtc.Rows[0]["dealinglogo"].ToString();
                            s_fzjg = dtc.Rows[0]["officelogo"].ToString();
                            showDeal(dtc.Rows[0]["dealinglogo"].ToString());
                            showoperationlogo(dtc.Rows[0]["operationID"].ToString());
                            bankAccount.Text = dtc.Rows[0]["bankAccount"].ToString();
                            creditoperationID.Text = ClsDataContact.getId(s_Title_Start);
                            DBOperate.DoSqlString("Insert into maxnum Values('" + ClsOverallVar.GetUserOfficelogo() + "','2031','" + creditoperationID.Text + "')");
                            double principal1 = double.Parse(dtc.Rows[0]["principal"].ToString());
                            Startdate.Text = dt1.ToShortDateString();
                            Endate.Text = enddate1.ToShortDateString();
                            double zf1 = 0;
                            double zf2 = 0;
                            double zf3 = 0;
                            double irRate = Convert.ToDouble(dtf.Rows[0]["IR"]);
                            double prRate = Convert.ToDouble(dtf.Rows[0]["PR"]);
                            // php is the voucher's PR times 100, read before prRate may be
                            // replaced; it is the amount deducted for each yljbtdate row below.
                            double php = Convert.ToDouble(dtf.Rows[0]["PR"])*100;
                            TimeSpan tsms = dt2 - dt1;
                            // Before the recorded end the span earns daily demand rates; at or
                            // after it the payout is the principal alone, and LX and HL keep their
                            // earlier text.
                            if (dt2 < enddate1)
                            {
                                DataTable tsds = DBOperate.GetDataTableBySql("select PR,APR from  operationrate where state=0 and APRtype=2 and PRtype=2 and startdate<='" + dt1.ToShortDateString() + "' order by startdate desc");
                                if (tsds.Rows.Count != 0)
                                {
                                    // The rates are stored already divided by 360, so the formulas
                                    // below have no ÷ 360 and the IR and PR boxes show daily
                                    // rates.
                                    irRate = Convert.ToDouble(tsds.Rows[0]["APR"]) / 360;
                                    prRate = Convert.ToDouble(tsds.Rows[0]["PR"]) / 360;
                                }
                                else
                                {
                                    irRate = 0;
                                    prRate = 0;
                                }
                                zf1 = irRate * tsms.Days * principal1;
                                zf2 = prRate * tsms.Days * principal1;

                                // Counts the original voucher's yljbtdate rows whose runningtime
                                // is on or before the order date; each one deducts php. Example:
                                // PR 0.5 gives php 50, and 3 rows deduct 150, shown in btjs as
                                // -150.
                                DataTable ddda = DBOperate.GetDataTableBySql("select state from yljbtdate where creditoperationid='" + stroldVouchID + "' and runningtime<='" + orderDate.Text + "'");
                                LX.Text = Math.Round(zf1, 2) + "";
                                HL.Text = Math.Round(zf2, 2) + "";
                                zf3 = php * ddda.Rows.Count;
                                btjs.Text = zf3 * -1 + "";
                                // The deduction is subtracted here; the subsidy step after the
                                // branches is skipped for this kind, so btjs keeps -zf3.
                                double sum = principal1 + zf1 + zf2 - zf3;
                                JSZF.Text = Math.Round(sum, 2) + "";
                                principal.Text = principal1 + "";
                                IR.Text = irRate + "";
                                PR.Text = prRate + "";




                                ListViewItem dd = new ListViewItem();
                                dd.SubItems[0].Text = dt1.ToShortDateString();
                                dd.SubItems.Add(dt2.ToShortDateString());
                                dd.SubItems.Add(tsms.Days + "");
                                dd.SubItems.Add(Math.Round(irRate * 100 * 360, 4) + "%(年)");
                                dd.SubItems.Add(Math.Round(zf1, 2) + "");
                                listView1.Items.Add(dd);
                            }
                            else
                            {
                                Endate.Text = enddate1.ToShortDateString();
                                double sum = principal1;
                                JSZF.Text = Math.Round(sum, 2) + "";
                                principal.Text = principal1 + "";
                            }
                            text.Text = dtc.Rows[0]["text"].ToString();
                        }
                    }
                }
                #region 处理逻辑相关数据
                // The order date set in the branch above decides whether the early-closing
                // adjustments apply.
                DateTime orderdatetime = DateTime.Parse(orderDate.Text);

                double allfee = 0;
                // Only a closing before the original Endate collects fees: the sum of
                // stockvoucherdetail amounts for the stockvouch linked through vouchold. A null
                // sum or a failed query makes the parse throw, and the empty catch keeps 0.
                if (orderdatetime < enddate)
                {
                    DataTable feesd = DBOperate.GetDataTableBySql("select sum(amount) from stockvoucherdetail where vouchid =(select vouchid from stockvouch where vouchold='" + stroldVouchID + "')");
                    try
                    {
                        allfee = double.Parse(feesd.Rows[0][0].ToString());
                    }
                    catch
                    {
                    }
                }
                LXS.Text = allfee.ToString("f2");

                #region 变更
                double bgAllfee = 0;
                // Before maturity and for every kind except 保险互助金, btjs shows the negated sum of
                // subsidydetail amounts with payid 1 paid up to today; isnull makes that sum 0
                // when there are none.
                if (orderdatetime < enddate && cboxz.Text != "保险互助金")
                {
                    DataTable feebg = DBOperate.GetDataTableBySql("select -(select isnull(sum(amount),0) from subsidydetail where payid=1 and subsidytime<='" + ClsOverallVar.GetDateNow().ToShortDateString() + "' and creditoperationid='" + stroldVouchID + "')");
                    if (feebg.Rows.Count != 0)
                    {
                        bgAllfee = System.Convert.ToDouble(feebg.Rows[0][0]);
                    }
                    btjs.Text = bgAllfee.ToString("f2");
                }
                #endregion 变更
                // Both adjustments lower the payout: JSZF 10300 with fees 20 and subsidies 50
                // gives bgAllfee -50, alllx -70 and a final 10230.00.
                double alllx = bgAllfee - allfee;

                // Adds the adjustment to the figure the product branch wrote into JSZF and formats
                // it to two decimals.
                JSZF.Text = (System.Convert.ToDouble(JSZF.Text) + alllx).ToString("f2");


                // When intTemp is 1 the save button appears and ribbonMenuButton1 is hidden;
                // otherwise btnOk keeps whatever visibility it already had.
                if (intTemp == 1)
                {
                    ribbonMenuButton1.Visible = false;
                    btnOk.Visible = true;
                }
                #endregion
            }
            else
            {
                // Reloads the saved 2031 voucher with names resolved by subqueries, including the
                // assessor from the Cashier column.
                DataTable dt = DBOperate.GetDataTableBySql("select  IRUSER,(select name from tbuser2 where userlogo=C.dealingcharacterid) as dby,Castate,pwd,(select officename from office where officelogo=C.officelogo) as officename2,(select officename from office where officelogo=C.Castate) as officename1,(select name from tbuser where userlogo=C.Cashier) as assessor,oldVouchID,BR,officelogo,dealinglogo,operationID,Vouchdate,bankAccount,creditoperationID,creditVouchID,principal,IR,PR,LR,toperationterm,(case when toperationtermtype=1 then '年' when  toperationtermtype=3 then '月' end) as  toperationtermtype,Startdate,Endate,principal,text,(Select name from tbuser where userlogo=c.userid) as  userlogo from creditVouch  C where creditoperationID='" + strcreditoperationID + "'");
                if (dt.Rows.Count > 0)
                {
                    cboxz.Text = dt.Rows[0]["IRUSER"].ToString();
                    txtDBY.Text = dt.Rows[0]["dby"].ToString();
                    // These mirror btnOk's storage: Castate goes back into s_kh_officelogo,
                    // officelogo into s_bl_officelogo, and oldVouchID restores stroldVouchID.
                    s_kh_officelogo = dt.Rows[0]["Castate"].ToString();
                    s_bl_officelogo = dt.Rows[0]["officelogo"].ToString();
                    officename1.Text = dt.Rows[0]["officename1"].ToString();
                    officename2.Text = dt.Rows[0]["officename2"].ToString();
                    stroldVouchID = dt.Rows[0]["oldVouchID"].ToString();
                    s_dealinguserlogo = dt.Rows[0]["dealinglogo"].ToString();
                    s_fzjg = dt.Rows[0]["officelogo"].ToString();
                    showDeal(dt.Rows[0]["dealinglogo"].ToString());
                    showoperationlogo(dt.Rows[0]["operationID"].ToString());
                    orderDate.Text = DateTime.Parse(dt.Rows[0]["Vouchdate"].ToString()).ToShortDateString();
                    bankAccount.Text = dt.Rows[0]["bankAccount"].ToString();
                    creditoperationID.Text = dt.Rows[0]["creditoperationID"].ToString();
                    creditVouchID.Text = dt.Rows[0]["creditVouchID"].ToString();
                    principal.Text = dt.Rows[0]["principal"].ToString();
                    pwd.Text = dt.Rows[0]["pwd"].ToString();
                    double nr1 = double.Parse(dt.Rows[0]["IR"].ToString());
                    double nr2 = double.Parse(dt.Rows[0]["PR"].ToString());
                    double nr3 = double.Parse(dt.Rows[0]["BR"].ToString());
                    double nr4 = double.Parse(dt.Rows[0]["LR"].ToString());
                    LX.Text = nr1 + "";
                    HL.Text = nr2 + "";
                    LXS.Text = nr3 + "";
                    btjs.Text = nr4 + "";
                    // The payout is rebuilt from the stored columns the same way the new path
                    // built it: principal + IR + PR − BR + LR, e.g. 10000 + 300 + 0 − 20 + (−50) =
                    // 10230, the value shown before saving.
                    double nr5 = double.Parse(dt.Rows[0]["principal"].ToString()) + nr1 - nr3 + nr2 + nr4;
                    JSZF.Text = nr5 + "";
                    toperationterm.Text = dt.Rows[0]["toperationterm"].ToString();
                    toperationtermtype.Text = dt.Rows[0]["toperationtermtype"].ToString();
                    Startdate.Text = DateTime.Parse(dt.Rows[0]["Startdate"].ToString()).ToShortDateString();
                    Endate.Text = DateTime.Parse(dt.Rows[0]["Endate"].ToString()).ToShortDateString();
                    principal.Text = dt.Rows[0]["principal"].ToString();
                    text.Text = dt.Rows[0]["text"].ToString();
                    userlogo.Text = dt.Rows[0]["userlogo"].ToString();
                    assessor.Text = dt.Rows[0]["assessor"].ToString();

                }
                //会计科目
                DataTable dtc = DBOperate.GetDataTableBySql("select * from  acvody  where creditoperationID='" + strcreditoperationID + "'");
                if (dtc.Rows.Count > 0)
                {
                    // Each combo is cleared and given only the stored value, then locked to
                    // DropDownList with that value selected, and the text boxes turn read-only, so
                    // the saved entry cannot be changed here.
                    jfkm1.Items.Clear();
                    dfkm1.Items.Clear();
                    jfkm2.Items.Clear();
                    dfkm2.Items.Clear();
                    jfkm3.Items.Clear();
                    dfkm3.Items.Clear();
                    pzz1.Items.Clear();
                    pzz1.Items.Add(dtc.Rows[0]["pzz"].ToString());
                    pzh1.Text = dtc.Rows[0]["pzh"].ToString();
                    jfkm1.Items.Add(dtc.Rows[0]["dtext"].ToString());
                    dfkm1.Items.Add(dtc.Rows[0]["ctext"].ToString());
                    jzy1.Text = dtc.Rows[0]["dzy"].ToString();
                    dzy1.Text = dtc.Rows[0]["czy"].ToString();
                    pzz1.SelectedIndex = 0;
                    pzh1.ReadOnly = true;
                    jzy1.ReadOnly = true;
                    dzy1.ReadOnly = true;
                    jfkm1.DropDownStyle = ComboBoxStyle.DropDownList;
                    dfkm1.DropDownStyle = ComboBoxStyle.DropDownList;
                    jfkm1.SelectedIndex = 0;
                    dfkm1.SelectedIndex = 0;
                }
                // The slot-two account combos were already cleared in the block above, which
                // always runs when a second row exists.
                if (dtc.Rows.Count > 1)
                {
                    pzz2.Items.Clear();
                    pzz2.Items.Add(dtc.Rows[1]["pzz"].ToString());
                    pzh2.Text = dtc.Rows[1]["pzh"].ToString();
                    jfkm2.Items.Add(dtc.Rows[1]["dtext"].ToString());
                    dfkm2.Items.Add(dtc.Rows[1]["ctext"].ToString());
                    jzy2.Text = dtc.Rows[1]["dzy"].ToString();
                    dzy2.Text = dtc.Rows[1]["czy"].ToString();
                    pzz2.SelectedIndex = 0;
                    pzh2.ReadOnly = true;
                    jzy2.ReadOnly = true;
                    dzy2.ReadOnly = true;
                    jfkm2.DropDownStyle = ComboBoxStyle.DropDownList;
                    dfkm2.DropDownStyle = ComboBoxStyle.DropDownList;
                    jfkm2.SelectedIndex = 0;
                    dfkm2.SelectedIndex = 0;
                }
                if (dtc.Rows.Count > 2)
                {
                    jfkm3.Items.Clear();
                    dfkm3.Items.Clear();
                    pzz3.Items.Clear();
                    pzz3.Items.Add(dtc.Rows[2]["pzz"].ToString());
                    pzh3.Text = dtc.Rows[2]["pzh"].ToString();
                    jfkm3.Items.Add(dtc.Rows[2]["dtext"].ToString());
                    dfkm3.Items.Add(dtc.Rows[2]["ctext"].ToString());
                    jzy3.Text = dtc.Rows[2]["dzy"].ToString();
                    dzy3.Text = dtc.Rows[2]["czy"].ToString();
                    pzz3.SelectedIndex = 0;
                    pzh3.ReadOnly = true;
                    jzy3.ReadOnly = true;
                    dzy3.ReadOnly = true;
                    jfkm3.DropDownStyle = ComboBoxStyle.DropDownList;
                    dfkm3.DropDownStyle = ComboBoxStyle.DropDownList;
                    jfkm3.SelectedIndex = 0;
                    dfkm3.SelectedIndex = 0;

                }
                // intTemp 0 and 1 lock the same fields and hide saving; they differ only in which
                // toolbar buttons appear, 4 and 5 versus 3 and 2.
                if (intTemp == 0)
                {
                    this.ribbonMenuButton1.Visible = false;
                    principal.ReadOnly = true;
                    operationlogo.Enabled = false;
                    text.ReadOnly = true;
                    btnOk.Visible = false;
                    toolStripButton4.Visible = true;
                    toolStripButton5.Visible = true;
                }
                if (intTemp == 1)
                {
                    this.ribbonMenuButton1.Visible = false;
                    principal.ReadOnly = true;
                    operationlogo.Enabled = false;
                    text.ReadOnly = true;
                    btnOk.Visible = false;
                    toolStripButton3.Visible = true;
                    toolStripButton2.Visible = true;
                }
            }
            // Runs after either path: for this product kind the term label and both term boxes are
            // hidden.
            if (cboxz.Text == "不定期限理财")
            {
                label21.Visible = false;
                toperationterm.Visible = false;
                toperationtermtype.Visible = false;
            }
        }
        #endregion
    }
}
