/*
 * Tests the data layer directly against the local database built by the collection fixture. It
 * covers saving and reading a booking through BookingHelper and a reasons merge that updates one
 * row and inserts another. It also covers a TRUNCATE undone by rolling back its transaction, a
 * second schema run, and a missing table surfacing as SqlException. Query is the shared read
 * helper and returns the first result table.
 */
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Linq;
using eDAL;
using Xunit;

namespace DravoLio.Tests
{
    [Collection("db")]
    public class LocalDatabaseTests
    {
        static DataTable Query(string sql) => SqlHelper.ExecuteDataset(GlobalVariables.connString, CommandType.Text, sql).Tables[0];

        [Fact]
        public void Booking_reserved_is_saved_and_read_back()
        {
            // A reserved booking with status CB. After reading it back by CN number, only status
            // and express id are checked.
            var bk = new Booking { CN_NUMBER = "90000000001", Status = "CB", LUT = 5, Book_Type_Code = "1", User_Id = "7", Station_Id = "1", Express_Id = 101, Express_Name = "KHI" };
            Assert.True(new BookingHelper().InsertBooking(bk));
            var row = Query("select cn_number, status, sync, express_id from booking_info where cn_number='90000000001'").Rows.Cast<DataRow>().Single();
            Assert.Equal("CB", row["status"].ToString());
            Assert.Equal("101", row["express_id"].ToString());
        }

        [Fact]
        public void Merge_updates_the_matching_row_then_inserts_a_new_one()
        {
            var helper = new BookingHelper();
            helper.UpdateReasons(new List<Reasons> { new Reasons { Reason_Id = 41, Reason_Name = "Old", Reason_Type = "VOID" } });
            helper.UpdateReasons(new List<Reasons> { new Reasons { Reason_Id = 41, Reason_Name = "New", Reason_Type = "VOID" },
                                                     new Reasons { Reason_Id = 42, Reason_Name = "Other", Reason_Type = "VOID" } });
            // Filtering to ids 41 and up keeps other rows in Reasons out of the check. After the
            // second call, 41 must read New and 42 must exist.
            var reasons = helper.getReasons().Where(r => r.Reason_Id >= 41).OrderBy(r => r.Reason_Id).ToList();
            Assert.Equal(new[] { "New", "Other" }, reasons.Select(r => r.Reason_Name));
        }

        [Fact]
        public void Truncate_inside_a_rolled_back_transaction_keeps_the_rows()
        {
            new BookingHelper().UpdateReasons(new List<Reasons> { new Reasons { Reason_Id = 51, Reason_Name = "Kept", Reason_Type = "X" } });
            using (var con = new SqlConnection(GlobalVariables.connString))
            {
                con.Open();
                var tran = con.BeginTransaction();
                // The TRUNCATE and the count run on the same transaction, so the count sees the
                // emptied table before anything is committed.
                SqlHelper.ExecuteNonQuery(tran, CommandType.Text, "TRUNCATE TABLE Reasons");
                Assert.Equal(0, (int)SqlHelper.ExecuteScalar(tran, CommandType.Text, "select count(*) from Reasons"));
                tran.Rollback();
            }
            // After Rollback, row 51 saved at the start is back, because SQL Server undoes
            // TRUNCATE along with its transaction.
            Assert.Equal(1, Query("select * from Reasons where Reason_Id = 51").Rows.Count);
        }

        [Fact]
        public void Schema_routines_run_again_change_nothing()
        {
            // Comparing the table count before and after a second run checks that SchemaSetup.Run
            // creates no table twice.
            int before = Query("select name from sys.tables").Rows.Count;
            SchemaSetup.Run();
            Assert.Equal(before, Query("select name from sys.tables").Rows.Count);
        }

        [Fact]
        public void A_missing_table_reaches_the_caller_as_SqlException()
        {
            // The error reaches the caller as SqlException; its Number and message are the ones
            // SQL Server raised.
            var ex = Assert.Throws<SqlException>(() => Query("select * from No_Such_Table"));
            Assert.Equal(208, ex.Number);
            Assert.Contains("Invalid object name 'No_Such_Table'", ex.Message);
        }
    }
}
