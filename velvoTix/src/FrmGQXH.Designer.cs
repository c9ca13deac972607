namespace velvoTix
{
    partial class FrmGQXH
    {
        /// <summary>
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 清理所有正在使用的资源。
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows 窗体设计器生成的代码

        private void InitializeComponent()
        {
            this.toolStrip1 = new System.Windows.Forms.ToolStrip();
            this.lblTitile = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.creditoperationID = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.orderDate = new System.Windows.Forms.TextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.bankAccount = new System.Windows.Forms.TextBox();
            this.label4 = new System.Windows.Forms.Label();
            this.creditVouchID = new System.Windows.Forms.TextBox();
            this.label5 = new System.Windows.Forms.Label();
            this.pwd = new System.Windows.Forms.TextBox();
            this.label6 = new System.Windows.Forms.Label();
            this.dealusername = new System.Windows.Forms.TextBox();
            this.label7 = new System.Windows.Forms.Label();
            this.dealuserID = new System.Windows.Forms.TextBox();
            this.label8 = new System.Windows.Forms.Label();
            this.cboxz = new System.Windows.Forms.ComboBox();
            this.label9 = new System.Windows.Forms.Label();
            this.operationlogo = new System.Windows.Forms.ComboBox();
            this.label10 = new System.Windows.Forms.Label();
            this.txtDBY = new System.Windows.Forms.TextBox();
            this.label11 = new System.Windows.Forms.Label();
            this.officename1 = new System.Windows.Forms.TextBox();
            this.label12 = new System.Windows.Forms.Label();
            this.officename2 = new System.Windows.Forms.TextBox();
            this.label13 = new System.Windows.Forms.Label();
            this.principal = new CSUST.Data.TNumEditBox();
            this.label21 = new System.Windows.Forms.Label();
            this.toperationterm = new System.Windows.Forms.TextBox();
            this.label15 = new System.Windows.Forms.Label();
            this.toperationtermtype = new System.Windows.Forms.TextBox();
            this.label16 = new System.Windows.Forms.Label();
            this.Startdate = new System.Windows.Forms.TextBox();
            this.label17 = new System.Windows.Forms.Label();
            this.Endate = new System.Windows.Forms.TextBox();
            this.label18 = new System.Windows.Forms.Label();
            this.IR = new System.Windows.Forms.TextBox();
            this.label19 = new System.Windows.Forms.Label();
            this.PR = new System.Windows.Forms.TextBox();
            this.label20 = new System.Windows.Forms.Label();
            this.LX = new System.Windows.Forms.TextBox();
            this.label22 = new System.Windows.Forms.Label();
            this.HL = new System.Windows.Forms.TextBox();
            this.label23 = new System.Windows.Forms.Label();
            this.LXS = new System.Windows.Forms.TextBox();
            this.label24 = new System.Windows.Forms.Label();
            this.btjs = new System.Windows.Forms.TextBox();
            this.label25 = new System.Windows.Forms.Label();
            this.JSZF = new System.Windows.Forms.TextBox();
            this.label26 = new System.Windows.Forms.Label();
            this.text = new System.Windows.Forms.TextBox();
            this.label27 = new System.Windows.Forms.Label();
            this.userlogo = new System.Windows.Forms.TextBox();
            this.label28 = new System.Windows.Forms.Label();
            this.assessor = new System.Windows.Forms.TextBox();
            this.pzz1 = new System.Windows.Forms.ComboBox();
            this.pzh1 = new System.Windows.Forms.TextBox();
            this.jzy1 = new System.Windows.Forms.TextBox();
            this.jfkm1 = new System.Windows.Forms.ComboBox();
            this.dzy1 = new System.Windows.Forms.TextBox();
            this.dfkm1 = new System.Windows.Forms.ComboBox();
            this.pzz2 = new System.Windows.Forms.ComboBox();
            this.pzh2 = new System.Windows.Forms.TextBox();
            this.jzy2 = new System.Windows.Forms.TextBox();
            this.jfkm2 = new System.Windows.Forms.ComboBox();
            this.dzy2 = new System.Windows.Forms.TextBox();
            this.dfkm2 = new System.Windows.Forms.ComboBox();
            this.pzz3 = new System.Windows.Forms.ComboBox();
            this.pzh3 = new System.Windows.Forms.TextBox();
            this.jzy3 = new System.Windows.Forms.TextBox();
            this.jfkm3 = new System.Windows.Forms.ComboBox();
            this.dzy3 = new System.Windows.Forms.TextBox();
            this.dfkm3 = new System.Windows.Forms.ComboBox();
            this.listView1 = new System.Windows.Forms.ListView();
            this.listView2 = new System.Windows.Forms.ListView();
            this.ribbonMenuButton1 = new RibbonStyle.RibbonMenuButton();
            this.ribbonMenuButton2 = new RibbonStyle.RibbonMenuButton();
            this.btnOk = new System.Windows.Forms.Button();
            this.toolStripButton2 = new System.Windows.Forms.ToolStripButton();
            this.toolStripButton3 = new System.Windows.Forms.ToolStripButton();
            this.toolStripButton4 = new System.Windows.Forms.ToolStripButton();
            this.toolStripButton5 = new System.Windows.Forms.ToolStripButton();
            this.toolStrip1.SuspendLayout();
            this.SuspendLayout();
            // 
            // toolStrip1
            // 
            this.toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripButton2,
            this.toolStripButton3,
            this.toolStripButton4,
            this.toolStripButton5});
            this.toolStrip1.Location = new System.Drawing.Point(0, 0);
            this.toolStrip1.Name = "toolStrip1";
            this.toolStrip1.Size = new System.Drawing.Size(1070, 25);
            // 
            // lblTitile
            // 
            this.lblTitile.Font = new System.Drawing.Font("黑体", 15.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblTitile.Location = new System.Drawing.Point(300, 8);
            this.lblTitile.Name = "lblTitile";
            this.lblTitile.Size = new System.Drawing.Size(300, 24);
            this.lblTitile.Text = "股权销户";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(10, 53);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(70, 17);
            this.label1.Text = "单据号:";
            // 
            // creditoperationID
            // 
            this.creditoperationID.Location = new System.Drawing.Point(85, 50);
            this.creditoperationID.Name = "creditoperationID";
            this.creditoperationID.Size = new System.Drawing.Size(160, 21);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(10, 81);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(70, 17);
            this.label2.Text = "单据日期:";
            // 
            // orderDate
            // 
            this.orderDate.Location = new System.Drawing.Point(85, 78);
            this.orderDate.Name = "orderDate";
            this.orderDate.Size = new System.Drawing.Size(160, 21);
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(10, 109);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(70, 17);
            this.label3.Text = "账号:";
            // 
            // bankAccount
            // 
            this.bankAccount.Location = new System.Drawing.Point(85, 106);
            this.bankAccount.Name = "bankAccount";
            this.bankAccount.Size = new System.Drawing.Size(160, 21);
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(10, 137);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(70, 17);
            this.label4.Text = "凭证号:";
            // 
            // creditVouchID
            // 
            this.creditVouchID.Location = new System.Drawing.Point(85, 134);
            this.creditVouchID.Name = "creditVouchID";
            this.creditVouchID.Size = new System.Drawing.Size(160, 21);
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(10, 165);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(70, 17);
            this.label5.Text = "密码:";
            // 
            // pwd
            // 
            this.pwd.Location = new System.Drawing.Point(85, 162);
            this.pwd.Name = "pwd";
            this.pwd.Size = new System.Drawing.Size(160, 21);
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(10, 193);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(70, 17);
            this.label6.Text = "储户姓名:";
            // 
            // dealusername
            // 
            this.dealusername.Location = new System.Drawing.Point(85, 190);
            this.dealusername.Name = "dealusername";
            this.dealusername.Size = new System.Drawing.Size(160, 21);
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(10, 221);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(70, 17);
            this.label7.Text = "储户卡号:";
            // 
            // dealuserID
            // 
            this.dealuserID.Location = new System.Drawing.Point(85, 218);
            this.dealuserID.Name = "dealuserID";
            this.dealuserID.Size = new System.Drawing.Size(160, 21);
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(10, 249);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(70, 17);
            this.label8.Text = "储种:";
            // 
            // cboxz
            // 
            this.cboxz.Location = new System.Drawing.Point(85, 246);
            this.cboxz.Name = "cboxz";
            this.cboxz.Size = new System.Drawing.Size(160, 21);
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Location = new System.Drawing.Point(10, 277);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(70, 17);
            this.label9.Text = "产品:";
            // 
            // operationlogo
            // 
            this.operationlogo.Location = new System.Drawing.Point(85, 274);
            this.operationlogo.Name = "operationlogo";
            this.operationlogo.Size = new System.Drawing.Size(160, 21);
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Location = new System.Drawing.Point(10, 305);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(70, 17);
            this.label10.Text = "代办员:";
            // 
            // txtDBY
            // 
            this.txtDBY.Location = new System.Drawing.Point(85, 302);
            this.txtDBY.Name = "txtDBY";
            this.txtDBY.Size = new System.Drawing.Size(160, 21);
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.Location = new System.Drawing.Point(10, 333);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(70, 17);
            this.label11.Text = "开户网点:";
            // 
            // officename1
            // 
            this.officename1.Location = new System.Drawing.Point(85, 330);
            this.officename1.Name = "officename1";
            this.officename1.Size = new System.Drawing.Size(160, 21);
            // 
            // label12
            // 
            this.label12.AutoSize = true;
            this.label12.Location = new System.Drawing.Point(10, 361);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(70, 17);
            this.label12.Text = "办理网点:";
            // 
            // officename2
            // 
            this.officename2.Location = new System.Drawing.Point(85, 358);
            this.officename2.Name = "officename2";
            this.officename2.Size = new System.Drawing.Size(160, 21);
            // 
            // label13
            // 
            this.label13.AutoSize = true;
            this.label13.Location = new System.Drawing.Point(270, 53);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(70, 17);
            this.label13.Text = "本金:";
            // 
            // principal
            // 
            this.principal.Location = new System.Drawing.Point(345, 50);
            this.principal.Name = "principal";
            this.principal.Size = new System.Drawing.Size(160, 21);
            this.principal.Text = "0";
            // 
            // label21
            // 
            this.label21.AutoSize = true;
            this.label21.Location = new System.Drawing.Point(270, 81);
            this.label21.Name = "label21";
            this.label21.Size = new System.Drawing.Size(70, 17);
            this.label21.Text = "存期:";
            // 
            // toperationterm
            // 
            this.toperationterm.Location = new System.Drawing.Point(345, 78);
            this.toperationterm.Name = "toperationterm";
            this.toperationterm.Size = new System.Drawing.Size(160, 21);
            // 
            // label15
            // 
            this.label15.AutoSize = true;
            this.label15.Location = new System.Drawing.Point(270, 109);
            this.label15.Name = "label15";
            this.label15.Size = new System.Drawing.Size(70, 17);
            this.label15.Text = "存期单位:";
            // 
            // toperationtermtype
            // 
            this.toperationtermtype.Location = new System.Drawing.Point(345, 106);
            this.toperationtermtype.Name = "toperationtermtype";
            this.toperationtermtype.Size = new System.Drawing.Size(160, 21);
            // 
            // label16
            // 
            this.label16.AutoSize = true;
            this.label16.Location = new System.Drawing.Point(270, 137);
            this.label16.Name = "label16";
            this.label16.Size = new System.Drawing.Size(70, 17);
            this.label16.Text = "起存日期:";
            // 
            // Startdate
            // 
            this.Startdate.Location = new System.Drawing.Point(345, 134);
            this.Startdate.Name = "Startdate";
            this.Startdate.Size = new System.Drawing.Size(160, 21);
            // 
            // label17
            // 
            this.label17.AutoSize = true;
            this.label17.Location = new System.Drawing.Point(270, 165);
            this.label17.Name = "label17";
            this.label17.Size = new System.Drawing.Size(70, 17);
            this.label17.Text = "到期日期:";
            // 
            // Endate
            // 
            this.Endate.Location = new System.Drawing.Point(345, 162);
            this.Endate.Name = "Endate";
            this.Endate.Size = new System.Drawing.Size(160, 21);
            // 
            // label18
            // 
            this.label18.AutoSize = true;
            this.label18.Location = new System.Drawing.Point(270, 193);
            this.label18.Name = "label18";
            this.label18.Size = new System.Drawing.Size(70, 17);
            this.label18.Text = "利率:";
            // 
            // IR
            // 
            this.IR.Location = new System.Drawing.Point(345, 190);
            this.IR.Name = "IR";
            this.IR.Size = new System.Drawing.Size(160, 21);
            // 
            // label19
            // 
            this.label19.AutoSize = true;
            this.label19.Location = new System.Drawing.Point(270, 221);
            this.label19.Name = "label19";
            this.label19.Size = new System.Drawing.Size(70, 17);
            this.label19.Text = "分红率:";
            // 
            // PR
            // 
            this.PR.Location = new System.Drawing.Point(345, 218);
            this.PR.Name = "PR";
            this.PR.Size = new System.Drawing.Size(160, 21);
            // 
            // label20
            // 
            this.label20.AutoSize = true;
            this.label20.Location = new System.Drawing.Point(270, 249);
            this.label20.Name = "label20";
            this.label20.Size = new System.Drawing.Size(70, 17);
            this.label20.Text = "利息:";
            // 
            // LX
            // 
            this.LX.Location = new System.Drawing.Point(345, 246);
            this.LX.Name = "LX";
            this.LX.Size = new System.Drawing.Size(160, 21);
            this.LX.Text = "0";
            // 
            // label22
            // 
            this.label22.AutoSize = true;
            this.label22.Location = new System.Drawing.Point(270, 277);
            this.label22.Name = "label22";
            this.label22.Size = new System.Drawing.Size(70, 17);
            this.label22.Text = "分红:";
            // 
            // HL
            // 
            this.HL.Location = new System.Drawing.Point(345, 274);
            this.HL.Name = "HL";
            this.HL.Size = new System.Drawing.Size(160, 21);
            this.HL.Text = "0";
            // 
            // label23
            // 
            this.label23.AutoSize = true;
            this.label23.Location = new System.Drawing.Point(270, 305);
            this.label23.Name = "label23";
            this.label23.Size = new System.Drawing.Size(70, 17);
            this.label23.Text = "利息税:";
            // 
            // LXS
            // 
            this.LXS.Location = new System.Drawing.Point(345, 302);
            this.LXS.Name = "LXS";
            this.LXS.Size = new System.Drawing.Size(160, 21);
            this.LXS.Text = "0";
            // 
            // label24
            // 
            this.label24.AutoSize = true;
            this.label24.Location = new System.Drawing.Point(270, 333);
            this.label24.Name = "label24";
            this.label24.Size = new System.Drawing.Size(70, 17);
            this.label24.Text = "补贴扣减:";
            // 
            // btjs
            // 
            this.btjs.Location = new System.Drawing.Point(345, 330);
            this.btjs.Name = "btjs";
            this.btjs.Size = new System.Drawing.Size(160, 21);
            this.btjs.Text = "0";
            // 
            // label25
            // 
            this.label25.AutoSize = true;
            this.label25.Location = new System.Drawing.Point(270, 361);
            this.label25.Name = "label25";
            this.label25.Size = new System.Drawing.Size(70, 17);
            this.label25.Text = "结算支付:";
            // 
            // JSZF
            // 
            this.JSZF.Location = new System.Drawing.Point(345, 358);
            this.JSZF.Name = "JSZF";
            this.JSZF.Size = new System.Drawing.Size(160, 21);
            this.JSZF.Text = "0";
            // 
            // label26
            // 
            this.label26.AutoSize = true;
            this.label26.Location = new System.Drawing.Point(10, 389);
            this.label26.Name = "label26";
            this.label26.Size = new System.Drawing.Size(70, 17);
            this.label26.Text = "备注:";
            // 
            // text
            // 
            this.text.Location = new System.Drawing.Point(85, 386);
            this.text.Name = "text";
            this.text.Size = new System.Drawing.Size(420, 21);
            // 
            // label27
            // 
            this.label27.AutoSize = true;
            this.label27.Location = new System.Drawing.Point(10, 417);
            this.label27.Name = "label27";
            this.label27.Size = new System.Drawing.Size(70, 17);
            this.label27.Text = "制单人:";
            // 
            // userlogo
            // 
            this.userlogo.Location = new System.Drawing.Point(85, 414);
            this.userlogo.Name = "userlogo";
            this.userlogo.Size = new System.Drawing.Size(160, 21);
            // 
            // label28
            // 
            this.label28.AutoSize = true;
            this.label28.Location = new System.Drawing.Point(270, 417);
            this.label28.Name = "label28";
            this.label28.Size = new System.Drawing.Size(70, 17);
            this.label28.Text = "复核人:";
            // 
            // assessor
            // 
            this.assessor.Location = new System.Drawing.Point(345, 414);
            this.assessor.Name = "assessor";
            this.assessor.Size = new System.Drawing.Size(160, 21);
            // 
            // pzz1
            // 
            this.pzz1.Location = new System.Drawing.Point(10, 446);
            this.pzz1.Name = "pzz1";
            this.pzz1.Size = new System.Drawing.Size(80, 21);
            this.pzz1.DropDown += new System.EventHandler(this.comboBoxACGroup_DropDown);
            // 
            // pzh1
            // 
            this.pzh1.Location = new System.Drawing.Point(95, 446);
            this.pzh1.Name = "pzh1";
            this.pzh1.Size = new System.Drawing.Size(60, 21);
            // 
            // jzy1
            // 
            this.jzy1.Location = new System.Drawing.Point(160, 446);
            this.jzy1.Name = "jzy1";
            this.jzy1.Size = new System.Drawing.Size(90, 21);
            // 
            // jfkm1
            // 
            this.jfkm1.Location = new System.Drawing.Point(255, 446);
            this.jfkm1.Name = "jfkm1";
            this.jfkm1.Size = new System.Drawing.Size(150, 21);
            this.jfkm1.DropDown += new System.EventHandler(this.comboBox1_DropDown);
            // 
            // dzy1
            // 
            this.dzy1.Location = new System.Drawing.Point(410, 446);
            this.dzy1.Name = "dzy1";
            this.dzy1.Size = new System.Drawing.Size(90, 21);
            // 
            // dfkm1
            // 
            this.dfkm1.Location = new System.Drawing.Point(505, 446);
            this.dfkm1.Name = "dfkm1";
            this.dfkm1.Size = new System.Drawing.Size(150, 21);
            this.dfkm1.DropDown += new System.EventHandler(this.comboBox2_DropDown);
            // 
            // pzz2
            // 
            this.pzz2.Location = new System.Drawing.Point(10, 474);
            this.pzz2.Name = "pzz2";
            this.pzz2.Size = new System.Drawing.Size(80, 21);
            this.pzz2.DropDown += new System.EventHandler(this.comboBoxACGroup_DropDown);
            // 
            // pzh2
            // 
            this.pzh2.Location = new System.Drawing.Point(95, 474);
            this.pzh2.Name = "pzh2";
            this.pzh2.Size = new System.Drawing.Size(60, 21);
            // 
            // jzy2
            // 
            this.jzy2.Location = new System.Drawing.Point(160, 474);
            this.jzy2.Name = "jzy2";
            this.jzy2.Size = new System.Drawing.Size(90, 21);
            // 
            // jfkm2
            // 
            this.jfkm2.Location = new System.Drawing.Point(255, 474);
            this.jfkm2.Name = "jfkm2";
            this.jfkm2.Size = new System.Drawing.Size(150, 21);
            this.jfkm2.DropDown += new System.EventHandler(this.comboBox1_DropDown);
            // 
            // dzy2
            // 
            this.dzy2.Location = new System.Drawing.Point(410, 474);
            this.dzy2.Name = "dzy2";
            this.dzy2.Size = new System.Drawing.Size(90, 21);
            // 
            // dfkm2
            // 
            this.dfkm2.Location = new System.Drawing.Point(505, 474);
            this.dfkm2.Name = "dfkm2";
            this.dfkm2.Size = new System.Drawing.Size(150, 21);
            this.dfkm2.DropDown += new System.EventHandler(this.comboBox2_DropDown);
            // 
            // pzz3
            // 
            this.pzz3.Location = new System.Drawing.Point(10, 502);
            this.pzz3.Name = "pzz3";
            this.pzz3.Size = new System.Drawing.Size(80, 21);
            this.pzz3.DropDown += new System.EventHandler(this.comboBoxACGroup_DropDown);
            // 
            // pzh3
            // 
            this.pzh3.Location = new System.Drawing.Point(95, 502);
            this.pzh3.Name = "pzh3";
            this.pzh3.Size = new System.Drawing.Size(60, 21);
            // 
            // jzy3
            // 
            this.jzy3.Location = new System.Drawing.Point(160, 502);
            this.jzy3.Name = "jzy3";
            this.jzy3.Size = new System.Drawing.Size(90, 21);
            // 
            // jfkm3
            // 
            this.jfkm3.Location = new System.Drawing.Point(255, 502);
            this.jfkm3.Name = "jfkm3";
            this.jfkm3.Size = new System.Drawing.Size(150, 21);
            this.jfkm3.DropDown += new System.EventHandler(this.comboBox1_DropDown);
            // 
            // dzy3
            // 
            this.dzy3.Location = new System.Drawing.Point(410, 502);
            this.dzy3.Name = "dzy3";
            this.dzy3.Size = new System.Drawing.Size(90, 21);
            // 
            // dfkm3
            // 
            this.dfkm3.Location = new System.Drawing.Point(505, 502);
            this.dfkm3.Name = "dfkm3";
            this.dfkm3.Size = new System.Drawing.Size(150, 21);
            this.dfkm3.DropDown += new System.EventHandler(this.comboBox2_DropDown);
            // 
            // listView1
            // 
            this.listView1.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            new System.Windows.Forms.ColumnHeader(),
            new System.Windows.Forms.ColumnHeader(),
            new System.Windows.Forms.ColumnHeader(),
            new System.Windows.Forms.ColumnHeader(),
            new System.Windows.Forms.ColumnHeader()});
            this.listView1.Columns[0].Text = "起始日期";
            this.listView1.Columns[0].Width = 75;
            this.listView1.Columns[1].Text = "截止日期";
            this.listView1.Columns[1].Width = 75;
            this.listView1.Columns[2].Text = "天数";
            this.listView1.Columns[2].Width = 75;
            this.listView1.Columns[3].Text = "利率";
            this.listView1.Columns[3].Width = 75;
            this.listView1.Columns[4].Text = "金额";
            this.listView1.Columns[4].Width = 75;
            this.listView1.FullRowSelect = true;
            this.listView1.GridLines = true;
            this.listView1.Location = new System.Drawing.Point(670, 50);
            this.listView1.Name = "listView1";
            this.listView1.Size = new System.Drawing.Size(390, 200);
            this.listView1.View = System.Windows.Forms.View.Details;
            // 
            // listView2
            // 
            this.listView2.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            new System.Windows.Forms.ColumnHeader(),
            new System.Windows.Forms.ColumnHeader(),
            new System.Windows.Forms.ColumnHeader(),
            new System.Windows.Forms.ColumnHeader(),
            new System.Windows.Forms.ColumnHeader()});
            this.listView2.Columns[0].Text = "起始日期";
            this.listView2.Columns[0].Width = 75;
            this.listView2.Columns[1].Text = "截止日期";
            this.listView2.Columns[1].Width = 75;
            this.listView2.Columns[2].Text = "天数";
            this.listView2.Columns[2].Width = 75;
            this.listView2.Columns[3].Text = "利率";
            this.listView2.Columns[3].Width = 75;
            this.listView2.Columns[4].Text = "金额";
            this.listView2.Columns[4].Width = 75;
            this.listView2.FullRowSelect = true;
            this.listView2.GridLines = true;
            this.listView2.Location = new System.Drawing.Point(670, 260);
            this.listView2.Name = "listView2";
            this.listView2.Size = new System.Drawing.Size(390, 200);
            this.listView2.View = System.Windows.Forms.View.Details;
            // 
            // ribbonMenuButton1
            // 
            this.ribbonMenuButton1.Location = new System.Drawing.Point(670, 480);
            this.ribbonMenuButton1.Name = "ribbonMenuButton1";
            this.ribbonMenuButton1.Size = new System.Drawing.Size(80, 30);
            this.ribbonMenuButton1.Text = "打印";
            // 
            // ribbonMenuButton2
            // 
            this.ribbonMenuButton2.Location = new System.Drawing.Point(760, 480);
            this.ribbonMenuButton2.Name = "ribbonMenuButton2";
            this.ribbonMenuButton2.Size = new System.Drawing.Size(80, 30);
            this.ribbonMenuButton2.Text = "计算";
            // 
            // btnOk
            // 
            this.btnOk.Location = new System.Drawing.Point(980, 480);
            this.btnOk.Name = "btnOk";
            this.btnOk.Size = new System.Drawing.Size(80, 30);
            this.btnOk.Text = "确定";
            this.btnOk.Click += new System.EventHandler(this.btnOk_Click);
            // 
            // toolStripButton2
            // 
            this.toolStripButton2.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.toolStripButton2.Name = "toolStripButton2";
            this.toolStripButton2.Text = "复核";
            // 
            // toolStripButton3
            // 
            this.toolStripButton3.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.toolStripButton3.Name = "toolStripButton3";
            this.toolStripButton3.Text = "打印";
            // 
            // toolStripButton4
            // 
            this.toolStripButton4.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.toolStripButton4.Name = "toolStripButton4";
            this.toolStripButton4.Text = "预览";
            // 
            // toolStripButton5
            // 
            this.toolStripButton5.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.toolStripButton5.Name = "toolStripButton5";
            this.toolStripButton5.Text = "退出";
            this.toolStripButton2.Click += new System.EventHandler(this.toolStripButton2_Click_1);
            // 
            // FrmGQXH
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1070, 520);
            this.Controls.Add(this.lblTitile);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.creditoperationID);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.orderDate);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.bankAccount);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.creditVouchID);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.pwd);
            this.Controls.Add(this.label6);
            this.Controls.Add(this.dealusername);
            this.Controls.Add(this.label7);
            this.Controls.Add(this.dealuserID);
            this.Controls.Add(this.label8);
            this.Controls.Add(this.cboxz);
            this.Controls.Add(this.label9);
            this.Controls.Add(this.operationlogo);
            this.Controls.Add(this.label10);
            this.Controls.Add(this.txtDBY);
            this.Controls.Add(this.label11);
            this.Controls.Add(this.officename1);
            this.Controls.Add(this.label12);
            this.Controls.Add(this.officename2);
            this.Controls.Add(this.label13);
            this.Controls.Add(this.principal);
            this.Controls.Add(this.label21);
            this.Controls.Add(this.toperationterm);
            this.Controls.Add(this.label15);
            this.Controls.Add(this.toperationtermtype);
            this.Controls.Add(this.label16);
            this.Controls.Add(this.Startdate);
            this.Controls.Add(this.label17);
            this.Controls.Add(this.Endate);
            this.Controls.Add(this.label18);
            this.Controls.Add(this.IR);
            this.Controls.Add(this.label19);
            this.Controls.Add(this.PR);
            this.Controls.Add(this.label20);
            this.Controls.Add(this.LX);
            this.Controls.Add(this.label22);
            this.Controls.Add(this.HL);
            this.Controls.Add(this.label23);
            this.Controls.Add(this.LXS);
            this.Controls.Add(this.label24);
            this.Controls.Add(this.btjs);
            this.Controls.Add(this.label25);
            this.Controls.Add(this.JSZF);
            this.Controls.Add(this.label26);
            this.Controls.Add(this.text);
            this.Controls.Add(this.label27);
            this.Controls.Add(this.userlogo);
            this.Controls.Add(this.label28);
            this.Controls.Add(this.assessor);
            this.Controls.Add(this.pzz1);
            this.Controls.Add(this.pzh1);
            this.Controls.Add(this.jzy1);
            this.Controls.Add(this.jfkm1);
            this.Controls.Add(this.dzy1);
            this.Controls.Add(this.dfkm1);
            this.Controls.Add(this.pzz2);
            this.Controls.Add(this.pzh2);
            this.Controls.Add(this.jzy2);
            this.Controls.Add(this.jfkm2);
            this.Controls.Add(this.dzy2);
            this.Controls.Add(this.dfkm2);
            this.Controls.Add(this.pzz3);
            this.Controls.Add(this.pzh3);
            this.Controls.Add(this.jzy3);
            this.Controls.Add(this.jfkm3);
            this.Controls.Add(this.dzy3);
            this.Controls.Add(this.dfkm3);
            this.Controls.Add(this.listView1);
            this.Controls.Add(this.listView2);
            this.Controls.Add(this.ribbonMenuButton1);
            this.Controls.Add(this.ribbonMenuButton2);
            this.Controls.Add(this.btnOk);
            this.Controls.Add(this.toolStrip1);
            this.Name = "FrmGQXH";
            this.Text = "股权销户";
            this.Load += new System.EventHandler(this.FrmGQXH_Load);
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label lblTitile;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TextBox creditoperationID;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.TextBox orderDate;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.TextBox bankAccount;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.TextBox creditVouchID;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.TextBox pwd;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.TextBox dealusername;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.TextBox dealuserID;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.ComboBox cboxz;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.ComboBox operationlogo;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.TextBox txtDBY;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.TextBox officename1;
        private System.Windows.Forms.Label label12;
        private System.Windows.Forms.TextBox officename2;
        private System.Windows.Forms.Label label13;
        private CSUST.Data.TNumEditBox principal;
        private System.Windows.Forms.Label label21;
        private System.Windows.Forms.TextBox toperationterm;
        private System.Windows.Forms.Label label15;
        private System.Windows.Forms.TextBox toperationtermtype;
        private System.Windows.Forms.Label label16;
        private System.Windows.Forms.TextBox Startdate;
        private System.Windows.Forms.Label label17;
        private System.Windows.Forms.TextBox Endate;
        private System.Windows.Forms.Label label18;
        private System.Windows.Forms.TextBox IR;
        private System.Windows.Forms.Label label19;
        private System.Windows.Forms.TextBox PR;
        private System.Windows.Forms.Label label20;
        private System.Windows.Forms.TextBox LX;
        private System.Windows.Forms.Label label22;
        private System.Windows.Forms.TextBox HL;
        private System.Windows.Forms.Label label23;
        private System.Windows.Forms.TextBox LXS;
        private System.Windows.Forms.Label label24;
        private System.Windows.Forms.TextBox btjs;
        private System.Windows.Forms.Label label25;
        private System.Windows.Forms.TextBox JSZF;
        private System.Windows.Forms.Label label26;
        private System.Windows.Forms.TextBox text;
        private System.Windows.Forms.Label label27;
        private System.Windows.Forms.TextBox userlogo;
        private System.Windows.Forms.Label label28;
        private System.Windows.Forms.TextBox assessor;
        private System.Windows.Forms.ComboBox pzz1;
        private System.Windows.Forms.TextBox pzh1;
        private System.Windows.Forms.TextBox jzy1;
        private System.Windows.Forms.ComboBox jfkm1;
        private System.Windows.Forms.TextBox dzy1;
        private System.Windows.Forms.ComboBox dfkm1;
        private System.Windows.Forms.ComboBox pzz2;
        private System.Windows.Forms.TextBox pzh2;
        private System.Windows.Forms.TextBox jzy2;
        private System.Windows.Forms.ComboBox jfkm2;
        private System.Windows.Forms.TextBox dzy2;
        private System.Windows.Forms.ComboBox dfkm2;
        private System.Windows.Forms.ComboBox pzz3;
        private System.Windows.Forms.TextBox pzh3;
        private System.Windows.Forms.TextBox jzy3;
        private System.Windows.Forms.ComboBox jfkm3;
        private System.Windows.Forms.TextBox dzy3;
        private System.Windows.Forms.ComboBox dfkm3;
        private System.Windows.Forms.ListView listView1;
        private System.Windows.Forms.ListView listView2;
        private RibbonStyle.RibbonMenuButton ribbonMenuButton1;
        private RibbonStyle.RibbonMenuButton ribbonMenuButton2;
        private System.Windows.Forms.Button btnOk;
        private System.Windows.Forms.ToolStrip toolStrip1;
        private System.Windows.Forms.ToolStripButton toolStripButton2;
        private System.Windows.Forms.ToolStripButton toolStripButton3;
        private System.Windows.Forms.ToolStripButton toolStripButton4;
        private System.Windows.Forms.ToolStripButton toolStripButton5;
    }
}
