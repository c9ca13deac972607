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
        private readonly string bin = Application.StartupPath;
        private readonly string marker;
        // the updater reads Environment.SystemDirectory + "\Temp.Ini", which Mono (MONO_IOMAP=all) places at /Temp.Ini
        private const string TempIni = "/Temp.Ini";

        public UpdaterTests()
        {
            marker = Path.Combine(db.Folder, "started");
            File.WriteAllText(Path.Combine(bin, "restart"), "#!/bin/sh\necho started > '" + marker + "'\n");
            System.Diagnostics.Process.Start("chmod", "+x \"" + Path.Combine(bin, "restart") + "\"").WaitForExit();
            File.WriteAllText(Path.Combine(bin, "DataOperate.ini"), "[Type]\nVersion=1.0\nProcedures=velvoTix\n[Sys]\nName=restart\n");
            Func<string, string> enc = s => Convert.ToBase64String(Encoding.UTF8.GetBytes(s));
            File.WriteAllText(TempIni, "[DATA]\nIP=" + enc("127.0.0.1," + db.Port) + "\nID=" + enc("sa") + "\nPWD=" + enc("velvoTix") + "\nNAME=" + enc("velvoTix") + "\nPattern=" + enc("1") + "\n");
        }

        public void Dispose()
        {
            foreach (string f in new[] { "restart", "upd_a.txt", "upd/b.txt", "DataOperate.ini" })
                File.Delete(Path.Combine(bin, f));
            File.Delete(TempIni);
            db.Dispose();
        }

        private string RunUpdater()
        {
            在线升级.Form1 form = new 在线升级.Form1();
            string text = string.Join("|", Dialogs.Run(() =>
            {
                form.Show();
                for (int i = 0; i < 100 && !form.IsDisposed; i++) Dialogs.Pump(100);
            }));
            Assert.True(form.IsDisposed);
            return text;
        }

        [Fact]
        public void Downloads_unzips_writes_the_version_and_restarts_the_program()
        {
            string src = Path.Combine(db.Folder, "release");
            Directory.CreateDirectory(Path.Combine(src, "upd"));
            File.WriteAllText(Path.Combine(src, "upd_a.txt"), "A");
            File.WriteAllText(Path.Combine(src, "upd", "b.txt"), "B");
            string zip = Path.Combine(db.Folder, "release.zip");
            new FastZip().CreateZip(zip, src, true, null);
            byte[] bytes = File.ReadAllBytes(zip);
            db.Exec("insert into ProceduresInfo(Procedures,Version,FileName,OnLineFile) values('velvoTix','2.0','release.zip',@p0)", bytes);

            Assert.Equal("升级成功,软件版本号:2.0", RunUpdater());
            Assert.Equal("A", File.ReadAllText(Path.Combine(bin, "upd_a.txt")));
            Assert.Equal("B", File.ReadAllText(Path.Combine(bin, "upd", "b.txt")));
            Assert.False(File.Exists(Path.Combine(bin, "release.zip")));
            Assert.Equal("2.0", new ClsOperateIni(Path.Combine(bin, "DataOperate.ini")).IniReadValue("Type", "Version"));
            Assert.True(File.Exists(marker));
            Assert.False(File.Exists(TempIni));
        }

        [Fact]
        public void Without_a_release_row_it_reports_the_error_and_still_starts_the_program()
        {
            Assert.Contains("Exception", RunUpdater());
            Assert.True(File.Exists(marker));
            Assert.Equal("1.0", new ClsOperateIni(Path.Combine(bin, "DataOperate.ini")).IniReadValue("Type", "Version"));
        }


        [Fact]
        public void Escape_starts_the_program_and_closes()
        {
            在线升级.Form1.readDBInfo();
            在线升级.Form1 form = new 在线升级.Form1();
            form.GetType().GetMethod("Form1_KeyDown", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).Invoke(form, new object[] { form, new KeyEventArgs(Keys.Escape) });
            Assert.True(form.IsDisposed);
            for (int i = 0; i < 50 && !File.Exists(marker); i++) System.Threading.Thread.Sleep(100);
            Assert.True(File.Exists(marker));
        }
    }
}
