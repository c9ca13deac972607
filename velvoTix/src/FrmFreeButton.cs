/*
 * Lets the current user choose which main-menu items become shortcut buttons. On load it lists the
 * menu items one level under each top menu and pre-checks those whose Name appears in this user's
 * type-1 freebutton rows. On save it replaces those rows with the checked items inside one
 * transaction, then has the main window rebuild its buttons. Items are matched by Name, while the
 * stored label comes from Text.
 */
using System;
using System.Data.SqlClient;
using System.Windows.Forms;
using velvoTix.DBOperation;

namespace velvoTix
{
    //自由按钮设置: 从主菜单中选择快捷按钮
    public class FrmFreeButton : Form
    {
        private MenuStrip menu;
        private FrmMainN frmMain;
        private CheckedListBox checkedListBox1;
        private Button btnOk;

        public FrmFreeButton(MenuStrip menuStrip, FrmMainN main)
        {
            menu = menuStrip;
            frmMain = main;
            InitializeComponent();
        }

        private void FrmFreeButton_Load(object sender, EventArgs e)
        {
            // The user's saved names are loaded once, so each menu item is checked against them in
            // memory.
            System.Data.DataTable dt = DBOperate.GetDataTableBySql("select fbname from freebutton where fbtype=1 and userlogo=" + ClsOverallVar.GetUserID());
            foreach (ToolStripItem top in menu.Items)
            {
                ToolStripMenuItem group = top as ToolStripMenuItem;
                if (group == null)
                    continue;
                foreach (ToolStripItem item in group.DropDownItems)
                {
                    // Only direct drop-down items are listed, so children of nested submenus never
                    // appear.
                    if (!(item is ToolStripMenuItem))
                        continue;
                    // Quotes are doubled so the filter expression stays valid: a name O'K becomes
                    // 'O''K'.
                    bool chosen = dt.Select("fbname='" + item.Name.Replace("'", "''") + "'").Length > 0;
                    checkedListBox1.Items.Add(new MenuChoice(item), chosen);
                }
            }
        }

        private void btnOk_Click(object sender, EventArgs e)
        {
            using (SqlConnection conn = new SqlConnection(DBOperate.GetConnectionString()))
            {
                conn.Open();
                // The delete and the inserts share one transaction, so the old selection is
                // replaced only when Commit runs.
                SqlTransaction tran = conn.BeginTransaction();
                SqlCommand cmd = conn.CreateCommand();
                cmd.Transaction = tran;
                cmd.CommandText = "delete from freebutton where fbtype=1 and userlogo=@userlogo";
                cmd.Parameters.AddWithValue("@userlogo", ClsOverallVar.GetUserID());
                cmd.ExecuteNonQuery();
                cmd.CommandText = "insert into freebutton(fbtype,userlogo,fbtext,fbname) values(1,@userlogo,@fbtext,@fbname)";
                foreach (MenuChoice c in checkedListBox1.CheckedItems)
                {
                    // The same command is reused for every insert, so its parameters are cleared
                    // and added again on each pass.
                    cmd.Parameters.Clear();
                    cmd.Parameters.AddWithValue("@userlogo", ClsOverallVar.GetUserID());
                    cmd.Parameters.AddWithValue("@fbtext", c.Item.Text);
                    cmd.Parameters.AddWithValue("@fbname", c.Item.Name);
                    cmd.ExecuteNonQuery();
                }
                tran.Commit();
            }
            // This is called after Commit, so the main window is refreshed only once the new
            // selection is stored.
            frmMain.BindButtons();
            MessageBox.Show("保存成功");
            this.Close();
        }

        /// <summary>
        /// Wraps a menu item so the checked list shows its Text while keeping the item itself for
        /// saving its Name and Text.
        /// </summary>
        private class MenuChoice
        {
            public readonly ToolStripItem Item;
            public MenuChoice(ToolStripItem item) { Item = item; }
            public override string ToString() { return Item.Text; }
        }

        private void InitializeComponent()
        {
            this.checkedListBox1 = new System.Windows.Forms.CheckedListBox();
            this.btnOk = new System.Windows.Forms.Button();
            this.SuspendLayout();
            this.checkedListBox1.CheckOnClick = true;
            this.checkedListBox1.Location = new System.Drawing.Point(12, 12);
            this.checkedListBox1.Name = "checkedListBox1";
            this.checkedListBox1.Size = new System.Drawing.Size(260, 340);
            this.btnOk.Location = new System.Drawing.Point(192, 360);
            this.btnOk.Name = "btnOk";
            this.btnOk.Size = new System.Drawing.Size(80, 26);
            this.btnOk.Text = "保存";
            this.btnOk.Click += new System.EventHandler(this.btnOk_Click);
            this.ClientSize = new System.Drawing.Size(284, 396);
            this.Controls.Add(this.checkedListBox1);
            this.Controls.Add(this.btnOk);
            this.Name = "FrmFreeButton";
            this.Text = "自由按钮设置";
            this.Load += new System.EventHandler(this.FrmFreeButton_Load);
            this.ResumeLayout(false);
        }
    }
}
