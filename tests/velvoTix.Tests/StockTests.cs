/*
 * Tests the stock window FrmJSKC: listing with totals, narrowing by product, column sorting, Excel
 * export and picking a product with F5. The constructor seeds one office-11 warehouse and two
 * products with price id 3 and quantities 10 and 40. It then shows the main window and opens the
 * stock window through 物资库存. Field and Rows read the window's private controls by name, and Search
 * types a product into wareLogo and clicks btnSer inside Dialogs.Run.
 */
using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using NPOI.HSSF.UserModel;
using Xunit;

namespace velvoTix.Tests
{
    public class StockTests : WindowTest
    {
        private readonly FrmJSKC stock;

        public StockTests()
        {
            db.Exec("insert into whTab(whlogo,whId,whName,officelogo,state) values(1,'01','一号库',11,0)");
            db.Exec("insert into waresort(waresortlogo,waresortname) values(1,'粮油')");
            db.Exec("insert into unitab(unitID,unitname) values(1,'袋')");
            db.Exec("insert into ware(warelogo,wareID,wareName,specification,CommonUnit,waresortlogo,warecharacter,state) values(1,'W1','面粉','25kg',1,1,1,0),(2,'W2','大米','10kg',1,1,1,0)");
            db.Exec("insert into wareprice(warelogo,priceid,wareprice) values(1,3,60),(2,3,45.5)");
            db.Exec("insert into Stockbalreal(warelogo,whlogo,dealinglogo,num,LotNo,Period) values(1,1,0,10,'',@p0),(2,1,0,40,'',@p0)", new DateTime(1900, 1, 1));
            main = ShowMain();
            MainWindowTests.Click(main, "物资库存ToolStripMenuItem");
            stock = main.MdiChildren.OfType<FrmJSKC>().Single();
        }


        /// <summary>
        /// Hides the base Field, always reading from the stock window.
        /// </summary>
        private T Field<T>(string name)
        {
            return Field<T>(stock, name);
        }

        private string[] Rows()
        {
            // Joins each row's first column with columns 8, 9 and 10; the total row's empty price
            // cell leaves a double space.
            return Field<ListView>("listView1").Items.Cast<ListViewItem>().Select(i => i.Text + " " + i.SubItems[8].Text + " " + i.SubItems[9].Text + " " + i.SubItems[10].Text).ToArray();
        }

        private System.Collections.Generic.List<string> Search(string ware)
        {
            Field<ToolStripComboBox>("wareLogo").Text = ware;
            return Dialogs.Run(() => Field<ToolStripButton>("btnSer").PerformClick());
        }

        [Fact]
        public void Lists_narrows_sorts_and_exports_the_stock()
        {
            // An empty product lists both products and the total, with no message.
            Assert.Empty(Search(""));
            Assert.Equal(new[] { "W1 10 60.00 600.00", "W2 40 45.50 1820.00", "总计: 50  2420.00" }, Rows());
            Assert.Empty(Search("大米"));
            Assert.Equal(new[] { "W2 40 45.50 1820.00", "总计: 40  1820.00" }, Rows());
            // A name that matches no product gets 商品信息输入错误.
            Assert.Equal(new[] { "商品信息输入错误" }, Search("玉米"));

            // Back to the full list, so both products take part in the sorting.
            Search("");
            ListView list = Field<ListView>("listView1");
            MethodInfo columnClick = typeof(ListView).GetMethod("OnColumnClick", BindingFlags.NonPublic | BindingFlags.Instance);
            // 市场价 ascending, then 市场金额 descending and ascending (each click turns the order)
            Assert.Empty(Dialogs.Run(() => columnClick.Invoke(list, new object[] { new ColumnClickEventArgs(9) })));
            Assert.Equal("W2", list.Items[0].Text);
            // Descending on 市场金额 puts W2's 1820.00 above W1's 600.00, and the next click puts W1
            // first.
            Assert.Empty(Dialogs.Run(() => columnClick.Invoke(list, new object[] { new ColumnClickEventArgs(10) })));
            Assert.Equal("W2", list.Items[0].Text);
            Dialogs.Run(() => columnClick.Invoke(list, new object[] { new ColumnClickEventArgs(10) }));
            Assert.Equal("W1", list.Items[0].Text);

            string file = Path.Combine(db.Folder, "stock.xls");
            // toolStripButton1 opens FrmLoad; the callback calls its Export with a fixed path and
            // closes it afterwards through BeginInvoke.
            Dialogs.Run(() => Field<ToolStripButton>("toolStripButton1").PerformClick(), onForm: f =>
            {
                if (!(f is FrmLoad)) return false;
                ((FrmLoad)f).Export(file);
                f.BeginInvoke((Action)f.Close);
                return true;
            });
            using (FileStream fs = File.OpenRead(file))
            {
                var sheet = new HSSFWorkbook(fs).GetSheet("Sheet1");
                // Row 0 holds the window title and row 1 the column headers; list rows follow from
                // row 2, cell by cell as text.
                Assert.Equal(stock.Text, sheet.GetRow(0).GetCell(0).StringCellValue);
                Assert.Equal(list.Columns[1].Text, sheet.GetRow(1).GetCell(1).StringCellValue);
                for (int r = 0; r < list.Items.Count; r++)
                    for (int c = 0; c < list.Columns.Count; c++)
                        Assert.Equal(list.Items[r].SubItems[c].Text, sheet.GetRow(r + 2).GetCell(c).StringCellValue);
            }
        }

        [Fact]
        public void F5_in_the_product_box_picks_a_product()
        {
            // wareLogo_KeyDown is private, so it is invoked with a null sender and an F5 key
            // event. The FrmWare picker is answered by selecting the row whose third column is 大米
            // and pressing its only button, which puts that name into wareLogo.
            MethodInfo keyDown = typeof(FrmJSKC).GetMethod("wareLogo_KeyDown", BindingFlags.NonPublic | BindingFlags.Instance);
            Dialogs.Run(() => keyDown.Invoke(stock, new object[] { null, new KeyEventArgs(Keys.F5) }), onForm: f =>
            {
                if (!(f is FrmWare)) return false;
                ListView wares = f.Controls.OfType<ListView>().Single();
                wares.Items.Cast<ListViewItem>().Single(i => i.SubItems[2].Text == "大米").Selected = true;
                f.BeginInvoke((Action)f.Controls.OfType<Button>().Single().PerformClick);
                return true;
            });
            Assert.Equal("大米", Field<ToolStripComboBox>("wareLogo").Text);
        }
    }
}
