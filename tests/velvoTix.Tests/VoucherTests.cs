/*
 * Drives voucher entry in FrmACvouch through the main window that the base WindowTest shows, with
 * a cash account, a parent account 2001 with its child 200101, and an extra office 12. Private
 * controls are reached through Field and private handlers through Call by reflection. Amounts go
 * through the grid's own edit cycle, so the form's cell rules apply. One test builds, saves,
 * duplicates and previews a new voucher; the other reopens a stored voucher, moves one line to
 * another office and tries a number already used in the same group and period.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

namespace velvoTix.Tests
{
    public class VoucherTests : WindowTest
    {

        public VoucherTests()
        {
            db.Exec("insert into Functionstate(fsname,officelogo,costcalc) values('',11,0)");
            // Account 3 names AClogo 2 as its HAC, so it is a child of 2; of these two only the
            // child has Detail 1.
            db.Exec("insert into ACCT(AClogo,ACID,ACName,HAC,proj,DC,Detail,state) values(1,'1001','现金','0','0','1','1','1'),(2,'2001','股金','0','0','2','0','1'),(3,'200101','个人股金','2','0','2','1','1')");
            db.Exec("insert into office(officelogo,officeID,officeName,officecharacter,state) values(12,'0012','东村分社','0',0)");
            main = ShowMain();
        }

        public override void Dispose()
        {
            // Copied with ToList because disposing a form removes it from OpenForms while the loop
            // is still reading it; every voucher window is closed before the shared teardown.
            foreach (Form f in Application.OpenForms.OfType<FrmACvouch>().ToList()) f.Dispose();
            base.Dispose();
        }

        private static object Call(object o, string name, params object[] args)
        {
            // Looks up a non-public instance method by name alone, so an overloaded name makes
            // GetMethod throw AmbiguousMatchException.
            return o.GetType().GetMethod(name, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(o, args);
        }

        private FrmACvouch Open()
        {
            MainWindowTests.Click(main, "凭证录入ToolStripMenuItem");
            // Earlier voucher windows stay open, so the newest one is the last in OpenForms.
            return Application.OpenForms.OfType<FrmACvouch>().Last();
        }

        // types into a cell through the grid's editing, as a user does; false where the cell is locked
        private static bool Type(DataGridView grid, string column, int row, string text)
        {
            grid.CurrentCell = grid[column, row];
            // BeginEdit(true) returns false when the cell may not enter edit mode, and EndEdit
            // returns false when the commit is refused, so the result tells whether the form
            // accepted the value.
            if (!grid.BeginEdit(true)) return false;
            grid.EditingControl.Text = text;
            return grid.EndEdit();
        }

        // a line's account picked from the drop-down, then its amounts typed
        private void Line(FrmACvouch v, int row, string acid, string debit, string credit)
        {
            DataGridView grid = Field<DataGridView>(v, "dataGridView1");
            ComboBox acct = Field<ComboBox>(v, "comboBoxACCT");
            // The account cell must be current before the drop-down handler fills the combo; items
            // start with code and '|', and FindIndex gives -1, which clears the selection, when no
            // code matches.
            grid.CurrentCell = grid["Column2", row];
            Call(v, "comboBoxACCT_DropDown", acct, EventArgs.Empty);
            acct.SelectedIndex = acct.Items.Cast<object>().ToList().FindIndex(o => o.ToString().StartsWith(acid + "|"));
            // Set directly rather than typed; the preview later counts lines by this text.
            grid["Column1", row].Value = "收股金";
            Assert.True(Type(grid, "Debit", row, debit));
            Assert.True(Type(grid, "Credit", row, credit));
        }

        // two lines; a line takes no amount before its account
        private void TwoLines(FrmACvouch v, string debit, string credit)
        {
            DataGridView grid = Field<DataGridView>(v, "dataGridView1");
            // Before an account is picked, the debit cell refuses editing.
            Assert.False(Type(grid, "Debit", 0, debit));
            Line(v, 0, "1001", debit, "");
            Call(v, "dataGridView_Add");
            Line(v, 1, "200101", "", credit);
        }

        private List<string> Save(FrmACvouch v)
        {
            return Dialogs.Run(() => Field<ToolStripButton>(v, "toolStripButton1").PerformClick());
        }

        [Fact]
        public void Saves_a_balanced_voucher_with_the_next_number_and_previews_it()
        {
            FrmACvouch v = Open();
            Assert.Equal("1", Field<TextBox>(v, "textBox3").Text);
            // Other forms are left alone by returning false. The click is posted with BeginInvoke
            // so that it runs after this callback returns, inside the dialog's own loop.
            Dialogs.Run(() => Call(v, "officename_DoubleClick", null, EventArgs.Empty), onForm: f =>
            {
                if (!(f is FrmOfficeOper)) return false;
                f.Controls.OfType<ListView>().Single().Items.Cast<ListViewItem>().Single(i => i.Text == "12").Selected = true;
                f.BeginInvoke((Action)f.Controls.OfType<Button>().Single().PerformClick);
                return true;
            });
            Assert.Equal("东村分社", Field<TextBox>(v, "officename").Text);
            TwoLines(v, "1250.50", "1000.00");
            // 1250.50 against 1000.00 is refused, while the two labels already show both totals.
            Assert.Equal(new[] { "借方、贷方合计不相等，不能保存！" }, Save(v));
            Assert.Equal("1250.50|1000.00", Field<Label>(v, "label7").Text + "|" + Field<Label>(v, "label6").Text);
            // Raising the credit line to 1250.50 balances the voucher, so the second save
            // succeeds.
            Assert.True(Type(Field<DataGridView>(v, "dataGridView1"), "Credit", 1, "1250.50"));
            Assert.Equal(new[] { "保存成功！" }, Save(v));
            var head = db.Query("select VouchNum,EntryCount,DebitTotal,CreditTotal,officelogo from ACvouch").Rows[0];
            // Number 1, two entries, equal totals, and the office picked in the dialog.
            Assert.Equal("1|2|1250.50|1250.50|12", string.Join("|", head.ItemArray));
            // The debit line carries account 1 and the credit line carries account 3, the child
            // picked by code 200101.
            Assert.Equal(new[] { "1|1250.50|0.00", "3|0.00|1250.50" },
                db.Query("select AClogo,Debit,Credit from ACvouchD order by VouchEntry").Rows.Cast<System.Data.DataRow>().Select(r => string.Join("|", r.ItemArray)));

            // the next voucher: its account picked by F5 and FrmACCT, its number already taken
            FrmACvouch second = Open();
            // The next number is offered as 2; setting it back to 1 makes the save collide with
            // the stored voucher.
            Assert.Equal("2", Field<TextBox>(second, "textBox3").Text);
            Field<TextBox>(second, "textBox3").Text = "1";
            DataGridView grid = Field<DataGridView>(second, "dataGridView1");
            grid.CurrentCell = grid["Column2", 0];
            Dialogs.Run(() => Call(second, "FrmACvouch_KeyDown", null, new KeyEventArgs(Keys.F5)), onForm: f =>
            {
                if (!(f is FrmACCT)) return false;
                ListView list = f.Controls.OfType<ListView>().Single();
                list.Items.Cast<ListViewItem>().Single(i => i.SubItems[1].Text == "200101").Selected = true;
                f.BeginInvoke((Action)f.Controls.OfType<Button>().Single().PerformClick);
                return true;
            });
            // With the account cell current, F5 opens FrmACCT; picking the row whose second column
            // is 200101 puts the string "3" into the AClogo cell.
            Assert.Equal("3", grid["AClogo", 0].Value);
            Assert.Equal(new[] { "本期间内已经存在相同的凭证字和凭证号" }, Save(second));

            // the program reads its report layouts from its own folder, which under the test host is the host's
            string rpt = System.IO.Path.Combine(Application.StartupPath, "rpt_ACvouch.rpt");
            System.IO.File.Copy(System.IO.Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "rpt_ACvouch.rpt"), rpt, true);
            // type 2 with a Vouchlogo opens a stored voucher, as in the editing test.
            FrmACvouch saved = new FrmACvouch { type = 2, Vouchlogo = db.Scalar("select Vouchlogo from ACvouch").ToString() };
            string header = null;
            int lines = 0;
            var said = Dialogs.Run(() => { saved.Show(); Dialogs.Pump(); Field<ToolStripButton>(saved, "toolStripButton2").PerformClick(); }, onForm: f =>
            {
                if (!(f is Form5)) return false;
                header = f.Controls.OfType<TextBox>().Single().Text;
                // Rows are counted by the remark that Line wrote, so both saved lines must reach
                // the preview.
                lines = f.Controls.OfType<DataGridView>().Single().Rows.Cast<DataGridViewRow>().Count(r => Convert.ToString(r.Cells[0].Value) == "收股金");
                f.BeginInvoke((Action)f.Close);
                return true;
            });
            System.IO.File.Delete(rpt);
            Assert.Empty(said);
            // Both sides are reduced to yyyy-MM-dd, so the first line of the preview header must
            // hold the voucher's date.
            Assert.StartsWith(DateTime.Parse(Field<TextBox>(saved, "TimeBox").Text).ToString("yyyy-MM-dd"), DateTime.Parse(header.Split('\n')[0].Trim()).ToString("yyyy-MM-dd"));
            Assert.Contains("记", header);
            Assert.Equal(2, lines);
            saved.Dispose();
        }

        [Fact]
        public void Editing_keeps_the_number_and_each_line_office_and_refuses_a_taken_number()
        {
            db.Exec("insert into ACGroup(ACGroupID,ACGroupName,state) values(2,'收','1')");
            db.Exec("insert into ACCT(AClogo,ACID,ACName,HAC,proj,DC,Detail,state) values(4,'1002','银行存款','0','1','1','1','1')");
            // Numbers 7 and 8 in the current year, month and group 2. The test relies on the
            // second row having Vouchlogo 2, which the 8 shown on opening confirms.
            foreach (string num in new[] { "7", "8" })
                db.Exec("insert into ACvouch(AcYear,AcMonth,VouchDate,ACGroupID,VouchNum,sstate,EntryCount,CreditTotal,DebitTotal,filenum,officelogo,userlogo) values(@p0,@p1,@p2,2,@p3,'0',2,10,10,'0','11','1')", ClsOverallVar.GetYear(), ClsOverallVar.GetMonth(), DateTime.Today, num);
            // Voucher 2's lines: bank account 4, whose proj flag is 1, at office 11, then cash.
            db.Exec("insert into ACvouchD(Vouchlogo,AClogo,remark,Debit,Credit,projCharacter,projlogo) values(2,4,'存银行',10,0,'1','11'),(2,1,'存银行',0,10,'0','11')");

            FrmACvouch v = new FrmACvouch { type = 2, Vouchlogo = "2" };
            Dialogs.Run(() => { v.Show(); Dialogs.Pump(); });
            Assert.Equal("8", Field<TextBox>(v, "textBox3").Text);
            // the bank line's auxiliary office: 东村分社
            DataGridView grid = Field<DataGridView>(v, "dataGridView1");
            // With Column3 of row 0 current, the office combo's value 12 is meant for that line;
            // the saved projlogo checks it.
            grid.CurrentCell = grid["Column3", 0];
            Field<ComboBox>(v, "comboBoxoffice").SelectedValue = 12;
            Assert.Equal(new[] { "修改成功！" }, Save(v));
            Assert.Equal("8", db.Scalar("select VouchNum from ACvouch where Vouchlogo=2"));
            // Only the bank line moves to office 12; the cash line keeps 11, and the number stays
            // 8.
            Assert.Equal(new[] { "4|12", "1|11" }, db.Query("select AClogo,projlogo from ACvouchD order by VouchEntry").Rows.Cast<System.Data.DataRow>().Select(r => string.Join("|", r.ItemArray)));

            // the number of the other voucher of the group
            v = new FrmACvouch { type = 2, Vouchlogo = "2" };
            Dialogs.Run(() => { v.Show(); Dialogs.Pump(); });
            // 7 belongs to the other voucher of the same group and period.
            Field<TextBox>(v, "textBox3").Text = "7";
            Assert.Equal(new[] { "本期间内已经存在相同的凭证字和凭证号" }, Save(v));
        }
    }
}
