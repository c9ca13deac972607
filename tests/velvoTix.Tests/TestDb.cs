using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using System.Windows.Forms;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace velvoTix.Tests
{
    /// <summary>
    /// A fresh database: the SQL Server stand-in on a free loopback port with a new file made from
    /// the schema script, and the program logged in to it through its own start (Program.Login).
    /// </summary>
    public sealed class TestDb : IDisposable
    {
        public static readonly string Root = FindRoot();
        public readonly string Folder = Path.Combine(Path.GetTempPath(), "velvoTix-" + Guid.NewGuid().ToString("N"));
        public readonly int Port;
        public readonly string IniFile;
        private readonly Process server;

        public TestDb()
        {
            Directory.CreateDirectory(Folder);
            TcpListener l = new TcpListener(IPAddress.Loopback, 0);
            l.Start();
            Port = ((IPEndPoint)l.LocalEndpoint).Port;
            l.Stop();
            server = Process.Start(new ProcessStartInfo("dotnet", "\"" + Path.Combine(Root, "stubs/SqlServer/bin/Debug/net10.0/SqlServer.dll") + "\" --port " + Port
                + " --db \"" + Path.Combine(Folder, "velvoTix.db") + "\" --schema \"" + Path.Combine(Root, "velvoTix/sql/velvoTix.sql") + "\" --stdin exit")
            { UseShellExecute = false, RedirectStandardOutput = true, RedirectStandardInput = true });
            server.StandardOutput.ReadLine();
            IniFile = Path.Combine(Folder, "DataOperate.ini");
            File.WriteAllText(IniFile, "[DATA]\nIP=127.0.0.1," + Port + "\nID=sa\nPWD=velvoTix\nNAME=velvoTix\nPattern=1\n[Sys]\nUserLogo=1\n");
            Assert.Equal("", Program.Login(IniFile));
            // the depositor loaded in the main window is kept in static fields
            FrmMainN.s_dealinglogo = "0";
            FrmMainN.s_bankaccount = "";
        }

        private static string FindRoot()
        {
            string dir = AppDomain.CurrentDomain.BaseDirectory;
            while (!Directory.Exists(Path.Combine(dir, "velvoTix", "sql")))
                dir = Path.GetDirectoryName(dir);
            return dir;
        }

        private SqlCommand Command(SqlConnection c, string sql, object[] args)
        {
            SqlCommand cmd = new SqlCommand(sql, c);
            for (int i = 0; i < args.Length; i++)
                cmd.Parameters.AddWithValue("@p" + i, args[i]);
            return cmd;
        }

        public void Exec(string sql, params object[] args)
        {
            using (SqlConnection c = new SqlConnection(DBOperation.DBOperate.GetConnectionString()))
            {
                c.Open();
                Command(c, sql, args).ExecuteNonQuery();
            }
        }

        public DataTable Query(string sql, params object[] args)
        {
            using (SqlConnection c = new SqlConnection(DBOperation.DBOperate.GetConnectionString()))
            {
                DataTable t = new DataTable();
                new SqlDataAdapter(Command(c, sql, args)).Fill(t);
                return t;
            }
        }

        public object Scalar(string sql, params object[] args)
        {
            DataTable t = Query(sql, args);
            return t.Rows.Count == 0 ? null : t.Rows[0][0];
        }

        public void Dispose()
        {
            SqlConnection.ClearAllPools();
            try { server.Kill(); server.WaitForExit(); } catch (InvalidOperationException) { }
            try { Directory.Delete(Folder, true); } catch (IOException) { }
        }
    }

    /// <summary>
    /// A test of the counter program's windows: a fresh database, and the main window once shown.
    /// </summary>
    public abstract class WindowTest : IDisposable
    {
        protected readonly TestDb db = new TestDb();
        protected FrmMainN main;

        /// <summary>Shows a new main window and lets its Load and Shown handlers run.</summary>
        protected static FrmMainN ShowMain()
        {
            FrmMainN f = new FrmMainN();
            Dialogs.Run(() => { f.Show(); Dialogs.Pump(); });
            return f;
        }

        protected static T Field<T>(object o, string name)
        {
            return (T)o.GetType().GetField(name, System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.Instance).GetValue(o);
        }

        public virtual void Dispose()
        {
            if (main != null) { main.Close(); main.Dispose(); }
            db.Dispose();
        }
    }

    /// <summary>
    /// Runs an action of the program and answers the modal windows it opens: each message box is
    /// answered and its text kept; any other new window is handed to onForm, which closes it.
    /// </summary>
    public static class Dialogs
    {
        public static List<string> Run(Action action, DialogResult answer = DialogResult.Yes, Func<Form, bool> onForm = null)
        {
            List<string> texts = new List<string>();
            HashSet<Form> before = new HashSet<Form>(Application.OpenForms.Cast<Form>());
            HashSet<Form> handled = new HashSet<Form>();
            Dictionary<Form, int> waiting = new Dictionary<Form, int>();
            System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer { Interval = 150 };
            timer.Tick += delegate
            {
                foreach (Form f in Application.OpenForms.Cast<Form>().ToList())
                {
                    if (before.Contains(f) || !f.Visible || handled.Contains(f))
                        continue;
                    if (f.GetType().Name == "MessageBoxForm")
                    {
                        handled.Add(f);
                        var field = f.GetType().GetField("msgbox_text", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance);
                        texts.Add(field != null ? (string)field.GetValue(f) : f.Text);
                        f.DialogResult = answer;
                    }
                    else if (onForm != null && onForm(f))
                        handled.Add(f);
                    else if (f.Modal && (waiting[f] = waiting.TryGetValue(f, out int n) ? n + 1 : 1) > 60)
                    {
                        // a window the test did not expect: closed, and named in the result
                        handled.Add(f);
                        texts.Add("unexpected window " + f.GetType().Name);
                        f.Close();
                    }
                }
            };
            timer.Start();
            try { action(); }
            finally { timer.Stop(); timer.Dispose(); }
            return texts;
        }

        /// <summary>Lets the window's events (Load, Shown, timers) run.</summary>
        public static void Pump(int ms = 300)
        {
            DateTime end = DateTime.Now.AddMilliseconds(ms);
            while (DateTime.Now < end) { Application.DoEvents(); Thread.Sleep(20); }
        }
    }
}
