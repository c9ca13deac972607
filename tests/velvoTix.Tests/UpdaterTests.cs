/*
 * Runs the online-update form against a test database and checks what it leaves behind. The
 * constructor puts the counter program beside the updater and writes its DataOperate.ini at
 * version 1.0. It seeds rows that lead the program to post a masterdetail row with endstate -4
 * once its main window opens, and writes Temp.Ini with Base64-encoded connection values. Each test
 * runs the updater, and MainWindowCameUp polls for that row as proof that the program was started.
 * Dispose kills the started process and deletes the copied and unpacked files.
 */
using System;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using ICSharpCode.SharpZipLib.Zip;
using Xunit;

namespace velvoTix.Tests
{
    public class UpdaterTests : IDisposable
    {
        private readonly TestDb db = new TestDb();
        /// <summary>
        /// The updater's own folder, where the program, its ini and the unpacked release all land,
        /// so Dispose must clean it.
        /// </summary>
        private readonly string bin = Application.StartupPath;
        // the updater reads Environment.SystemDirectory + "\Temp.Ini", which Mono (MONO_IOMAP=all) places at /Temp.Ini
        private const string TempIni = "/Temp.Ini";
        private static readonly string[] Program = { "velvoTix.exe", "Controls.dll" };

        public UpdaterTests()
        {
            // the counter program and the controls its main window needs, beside the updater, logged in to the
            // test's database; a due insurance subsidy is posted once its main window is shown
            foreach (string f in Program)
                File.Copy(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, f), Path.Combine(bin, f), true);
            // Appends the Name line and a [Type] section to the test database's ini text. The
            // error test expects Version 1.0 to survive and the success test expects 2.0.
            // Procedures matches the Procedures value of the release row.
            File.WriteAllText(Path.Combine(bin, "DataOperate.ini"), File.ReadAllText(db.IniFile) + "Name=velvoTix.exe\n[Type]\nVersion=1.0\nProcedures=velvoTix\n");
            db.Exec("insert into ACCT(AClogo,ACID,ACName,HAC,proj,DC,Detail,state) values(1,'1001','现金','0','0','1','1','1'),(3,'200101','个人股金','0','0','2','1','1')");
            db.Exec("insert into acctdefault(frmname,aclogo) values('FrmYLCKz',1),('FrmYLCKj',1),('FrmYLCKd',3)");
            db.Exec("insert into creditVouch(creditoperationID,vouchtypeid,IRUSER,dealinglogo,officelogo,bankAccount,PR,state) values('B1','1000','保险互助金',1,11,'A1',0.5,9)");
            // Dated today with state 0, which makes B1's subsidy due on the day the test runs.
            db.Exec("insert into yljbtdate(creditoperationid,bankaccount,runningtime,state) values('B1','A1',@p0,0)", DateTime.Today);
            Func<string, string> enc = s => Convert.ToBase64String(Encoding.UTF8.GetBytes(s));
            // Each value is Base64 of UTF-8, the form that ClsDataContact.decode reverses; IP
            // holds the host and the port joined by a comma.
            File.WriteAllText(TempIni, "[DATA]\nIP=" + enc("127.0.0.1," + db.Port) + "\nID=" + enc("sa") + "\nPWD=" + enc("velvoTix") + "\nNAME=" + enc("velvoTix") + "\nPattern=" + enc("1") + "\n");
        }

        public void Dispose()
        {
            // pkill -f matches the full command line, so only the program started from this folder
            // is killed; waiting lets pkill finish before its files are deleted.
            System.Diagnostics.Process.Start("pkill", "-f \"" + Path.Combine(bin, "velvoTix.exe") + "\"").WaitForExit();
            foreach (string f in Program.Concat(new[] { "upd_a.txt", "upd/b.txt", "DataOperate.ini" }))
                File.Delete(Path.Combine(bin, f));
            File.Delete(TempIni);
            db.Dispose();
        }

        /// <summary>Whether the counter program's main window came up from the updater's folder.</summary>
        private bool MainWindowCameUp()
        {
            // Checks up to 300 times with a 100 ms sleep after each miss, about 30 seconds in all,
            // and only a count of exactly 1 passes.
            for (int i = 0; i < 300; i++, System.Threading.Thread.Sleep(100))
                if (Convert.ToInt32(db.Scalar("select count(*) from masterdetail where endstate=-4")) == 1)
                    return true;
            return false;
        }

        private string RunUpdater()
        {
            在线升级.Form1 form = new 在线升级.Form1();
            // Shows the form inside Dialogs.Run and pumps for at most 100 rounds until the updater
            // disposes itself; the list Dialogs.Run returns is joined with '|'.
            string text = string.Join("|", Dialogs.Run(() =>
            {
                form.Show();
                for (int i = 0; i < 100 && !form.IsDisposed; i++) Dialogs.Pump(100);
            }));
            // The updater must close itself when done, on the success path and on the error path
            // alike.
            Assert.True(form.IsDisposed);
            return text;
        }

        [Fact]
        public void Downloads_unzips_writes_the_version_and_brings_the_program_up_again()
        {
            string src = Path.Combine(db.Folder, "release");
            Directory.CreateDirectory(Path.Combine(src, "upd"));
            File.WriteAllText(Path.Combine(src, "upd_a.txt"), "A");
            File.WriteAllText(Path.Combine(src, "upd", "b.txt"), "B");
            string zip = Path.Combine(db.Folder, "release.zip");
            // A recursive zip with no filter, so b.txt keeps its upd subfolder; the archive's
            // bytes become the OnLineFile of a version 2.0 row.
            new FastZip().CreateZip(zip, src, true, null);
            byte[] bytes = File.ReadAllBytes(zip);
            db.Exec("insert into ProceduresInfo(Procedures,Version,FileName,OnLineFile) values('velvoTix','2.0','release.zip',@p0)", bytes);

            Assert.Equal("升级成功,软件版本号:2.0", RunUpdater());
            Assert.Equal("A", File.ReadAllText(Path.Combine(bin, "upd_a.txt")));
            Assert.Equal("B", File.ReadAllText(Path.Combine(bin, "upd", "b.txt")));
            Assert.False(File.Exists(Path.Combine(bin, "release.zip")));
            Assert.Equal("2.0", new ClsOperateIni(Path.Combine(bin, "DataOperate.ini")).IniReadValue("Type", "Version"));
            Assert.True(MainWindowCameUp());
            Assert.False(File.Exists(TempIni));
        }

        [Fact]
        public void Without_a_release_row_it_reports_the_error_and_still_starts_the_program()
        {
            // With no ProceduresInfo row the error text is reported, yet the version stays 1.0 and
            // the program is still started.
            Assert.Contains("Exception", RunUpdater());
            Assert.True(MainWindowCameUp());
            Assert.Equal("1.0", new ClsOperateIni(Path.Combine(bin, "DataOperate.ini")).IniReadValue("Type", "Version"));
        }


        [Fact]
        public void Escape_starts_the_program_and_closes()
        {
            // The form is never shown here, so readDBInfo is called on its own before the private
            // key handler is invoked by reflection.
            在线升级.Form1.readDBInfo();
            在线升级.Form1 form = new 在线升级.Form1();
            form.GetType().GetMethod("Form1_KeyDown", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).Invoke(form, new object[] { form, new KeyEventArgs(Keys.Escape) });
            Assert.True(form.IsDisposed);
            Assert.True(MainWindowCameUp());
        }
    }
}
