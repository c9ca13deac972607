// SQL Server stand-in: listens on a loopback port and serves the SQLite database made from the
// product's T-SQL schema script.
//   dotnet SqlServer.dll --port 14330 --db velvoTix.db --schema velvoTix/sql/velvoTix.sql
// A new database file is created from the script when --db does not exist yet. With
// --stdin exit it stops when its standard input closes (the tests' parent process ends).
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;

namespace SqlServerStandIn
{
    static class Program
    {
        static int Main(string[] args)
        {
            Encoding.RegisterProvider(CodePagesEncodingProvider.Instance);
            Dictionary<string, string> opt = new Dictionary<string, string>();
            for (int i = 0; i + 1 < args.Length; i += 2) opt[args[i].TrimStart('-')] = args[i + 1];
            if (!opt.ContainsKey("port") || !opt.ContainsKey("db"))
            {
                Console.Error.WriteLine("usage: SqlServer --port N --db FILE [--schema SCRIPT.sql]");
                return 2;
            }
            string db = Path.GetFullPath(opt["db"]);
            if (!File.Exists(db))
            {
                if (!opt.ContainsKey("schema")) { Console.Error.WriteLine("no database and no --schema"); return 2; }
                SqlEngine.CreateDatabase(db, opt["schema"]);
            }
            TcpListener listener = new TcpListener(IPAddress.Loopback, int.Parse(opt["port"]));
            listener.Start();
            Console.WriteLine("listening on 127.0.0.1," + opt["port"] + " (" + db + ")");
            if (opt.ContainsKey("stdin") && opt["stdin"] == "exit")
                new Thread(() => { Console.In.ReadToEnd(); Environment.Exit(0); }) { IsBackground = true }.Start();
            while (true)
            {
                TcpClient client = listener.AcceptTcpClient();
                client.NoDelay = true;
                Thread t = new Thread(() => { using (client) new TdsSession(client, db).Run(); });
                t.IsBackground = true;
                t.Start();
            }
        }
    }
}
