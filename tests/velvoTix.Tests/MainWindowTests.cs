/*
 * Tests the main window FrmMainN: loading the operator from the settings file, menu permission
 * codes, one child window per menu item, and saved quick buttons. Each test gets a fresh database
 * from WindowTest, and the constructor shows the main window. The static Click helper, also used
 * by the other test classes, finds a menu item by name and clicks it inside Dialogs.Run, returning
 * the message box texts.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace velvoTix.Tests
{
    public class MainWindowTests : WindowTest
    {

        public MainWindowTests()
        {
            main = ShowMain();
        }


        /// <summary>
        /// Searches the drop-down items of each top-level menu recursively by Name, not the
        /// top-level items themselves. Assert.Single fails when the name is missing or found under
        /// two menus.
        /// </summary>
        internal static List<string> Click(FrmMainN f, string item, DialogResult answer = DialogResult.Yes, Func<Form, bool> onForm = null)
        {
            ToolStripItem[] found = f.MainMenuStrip.Items.Cast<ToolStripMenuItem>().SelectMany(m => m.DropDownItems.Find(item, true)).ToArray();
            Assert.Single(found);
            return Dialogs.Run(() => found[0].PerformClick(), answer, onForm);
        }

        [Fact]
        public void Start_loads_the_operator_and_office_from_the_settings()
        {
            Assert.Equal("管理员", ClsOverallVar.GetUserName());
            Assert.Equal("11", ClsOverallVar.GetUserOfficelogo());
            Assert.Equal("总社营业部", ClsOverallVar.GetUserOfficeName());
            Assert.Equal(DateTime.Now.Year.ToString(), ClsOverallVar.GetYear());
            // A missing settings file makes Login return a message starting with 未找到设置文件; an empty
            // string means success.
            Assert.StartsWith("未找到设置文件", Program.Login(Path.Combine(db.Folder, "none.ini")));
            db.Exec("insert into tbuser (userlogo, name, officelogo, userlevel) values (2, N'李出纳', 11, '1')");
            // Changing UserLogo to 2 in the ini file logs in the newly inserted operator.
            // UserLogo=9 matches no tbuser row, so Login returns the error naming the setting.
            File.WriteAllText(db.IniFile, File.ReadAllText(db.IniFile).Replace("UserLogo=1", "UserLogo=2"));
            Assert.Equal("", Program.Login(db.IniFile));
            Assert.Equal("2", ClsOverallVar.GetUserID());
            File.WriteAllText(db.IniFile, File.ReadAllText(db.IniFile).Replace("UserLogo=2", "UserLogo=9"));
            Assert.Equal("设置文件中的操作员 [Sys] UserLogo 不存在", Program.Login(db.IniFile));
        }

        [Fact]
        public void A_menu_needs_its_permission_code()
        {
            // Removing permission code 209500 alone blocks the 冻挂处理 item, and no child window
            // opens.
            db.Exec("delete from userqx where qxcode='209500'");
            Assert.Equal(new[] { "您没有权限执行此操作" }, Click(main, "冻挂处理ToolStripMenuItem"));
            Assert.Empty(main.MdiChildren);
        }

        [Fact]
        public void A_menu_opens_its_window_once()
        {
            // The second click adds no second FrmKHLS.
            Click(main, "客户往来明细ToolStripMenuItem");
            Click(main, "客户往来明细ToolStripMenuItem");
            Assert.Single(main.MdiChildren.OfType<FrmKHLS>());
        }

        [Fact]
        public void Saved_quick_buttons_appear_and_run_their_menu_item()
        {
            // toolStripMenuItem13 opens FrmFreeButton. Checking 客户往来明细 and saving stores that menu
            // item's Name in freebutton for user 1, and panel2 then shows one CommandLink with the
            // item's text as header.
            Click(main, "toolStripMenuItem13");
            FrmFreeButton f = main.MdiChildren.OfType<FrmFreeButton>().Single();
            CheckedListBox list = f.Controls.OfType<CheckedListBox>().Single();
            list.SetItemChecked(list.Items.Cast<object>().ToList().FindIndex(o => o.ToString() == "客户往来明细"), true);
            Assert.Equal(new[] { "保存成功" }, Dialogs.Run(() => f.Controls.OfType<Button>().Single().PerformClick()));
            Assert.Equal("客户往来明细ToolStripMenuItem", db.Scalar("select fbname from freebutton where userlogo=1"));
            Control panel2 = main.Controls.Find("panel2", true).Single();
            CommandLink quick = panel2.Controls.OfType<CommandLink>().Single();
            Assert.Equal("客户往来明细", quick.HeaderText);
            // the home panel is hidden while a window is open, so the click is raised directly
            typeof(Control).GetMethod("OnClick", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).Invoke(quick, new object[] { EventArgs.Empty });
            Assert.Single(main.MdiChildren.OfType<FrmKHLS>());
        }
    }
}
