/*
 * Checks the data layer directly, without windows: the server clock read through ClsOverallVar,
 * commit and rollback on a raw SqlConnection, a T-SQL error surfacing as SqlException, and T-SQL
 * built by string concatenation the way the program writes it. Each test gets its own TestDb,
 * disposed afterwards.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using velvoTix.DBOperation;
using Xunit;

namespace velvoTix.Tests
{
    public class DatabaseTests : IDisposable
    {
        private readonly TestDb db = new TestDb();
        public void Dispose() { db.Dispose(); }

        [Fact]
        public void GetDateNow_reads_the_server_clock_through_DBOperate()
        {
            // Passes only when the server clock is within five seconds of the local one.
            Assert.InRange((ClsOverallVar.GetDateNow() - DateTime.Now).TotalSeconds, -5, 5);
        }

        [Fact]
        public void Transaction_commits_and_a_rolled_back_one_leaves_no_row()
        {
            using (SqlConnection c = new SqlConnection(DBOperate.GetConnectionString()))
            {
                c.Open();
                // The first insert is rolled back; the same command is then given a new
                // transaction before it runs again, with only @lfid changed, so only row 00000002
                // may remain.
                SqlTransaction t = c.BeginTransaction();
                SqlCommand cmd = new SqlCommand("Insert into lossfreeze values(@lfid,'','1','A1','0',@state,'1',@date,'11','1')", c, t);
                cmd.Parameters.AddWithValue("@lfid", "00000001");
                cmd.Parameters.AddWithValue("@state", "-3");
                cmd.Parameters.AddWithValue("@date", ClsOverallVar.GetDateNow());
                Assert.Equal(1, cmd.ExecuteNonQuery());
                t.Rollback();
                t = c.BeginTransaction();
                cmd.Transaction = t;
                cmd.Parameters["@lfid"].Value = "00000002";
                cmd.ExecuteNonQuery();
                t.Commit();
            }
            DataTable rows = DBOperate.GetDataTableBySql("select lfid,lftype,days from lossfreeze");
            Assert.Single(rows.Rows);
            Assert.Equal("00000002", rows.Rows[0]["lfid"]);
            Assert.Equal(-3, rows.Rows[0]["lftype"]);
        }

        [Fact]
        public void A_TSql_error_reaches_the_program_as_SqlException()
        {
            SqlException e = Assert.Throws<SqlException>(() => DBOperate.DoSqlString("update nosuchtable set a=1"));
            Assert.Contains("nosuchtable", e.Message);
        }

        [Fact]
        public void TSql_as_the_program_writes_it_runs_on_the_stand_in()
        {
            // culture-formatted dates, top in a subquery, substring from 0, dateadd, isnull, '+'
            DateTime d = new DateTime(2026, 3, 5, 14, 7, 9);
            // The first timestamp is concatenated as its current-culture text and the second row
            // falls one month later with date only, so only the first row is on or before the end
            // of 5 March.
            DBOperate.DoSqlString("insert into yljbtdate values('C1','A1','" + d + "',0);insert into yljbtdate values('C1','A1','" + d.AddMonths(1).ToShortDateString() + "',0)");
            DataTable t = DBOperate.GetDataTableBySql("select (select top 1 runningtime from dbo.yljbtdate where creditoperationid='C1' order by runningtime desc) last,"
                + "dateadd(mm,1,'" + d + "') next, substring('12345678',0,6) s, isnull(null,7) n, 'A'+'|'+creditoperationid j, year(runningtime) y, month(runningtime) m, count(*) c from yljbtdate where runningtime<='" + d.ToShortDateString() + " 23:59:59'");
            DataRow r = t.Rows[0];
            // The unfiltered subquery picks the later row, midnight of 5 April, while the outer
            // filter keeps only the 5 March row for year, month and count; substring from position
            // 0 with length 6 yields five characters.
            Assert.Equal(d.AddMonths(1).Date, r["last"]);
            Assert.Equal(d.AddMonths(1), r["next"]);
            Assert.Equal("12345", r["s"]);
            Assert.Equal(7, r["n"]);
            Assert.Equal("A|C1", r["j"]);
            Assert.Equal(2026, r["y"]);
            Assert.Equal(3, r["m"]);
            Assert.Equal(1, r["c"]);
        }
    }
}
