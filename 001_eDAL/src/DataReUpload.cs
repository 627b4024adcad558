/*
 * Runs one-off maintenance SQL against the database named by GlobalVariables.connString.
 * ReUpoadData first rebuilds the activity value of unsynced mtd_booking_detail rows from their
 * booking date and time. It then clears the sync flag on rows of several booking, invoice and
 * shipment tables that fall in one fixed date range. DropAllTables removes a fixed list of tables,
 * skipping any that do not exist. Each method opens its own connection, runs its statements in
 * order on one command, and closes the connection on success or failure before passing the
 * exception on.
 */
using System;
using System.Data.SqlClient;
using System.Linq;

namespace eDAL
{
    public class DataReUpload
    {
        /// <summary>
        /// Statements run one at a time with no transaction, so if one fails, the earlier updates
        /// stay committed and the remaining ones never run; rowsaffected is overwritten by each
        /// call.
        /// </summary>
        public static void ReUpoadData()
        {
            SqlConnection connection = new SqlConnection(GlobalVariables.connString);
            SqlCommand command = connection.CreateCommand();

            try
            {
                int rowsaffected = 0;
                connection.Open();

                //Activity Time ReUpdate
                command.CommandText = @"Update m  
                                        set m.activity = concat(b.Book_date,' ',b.Book_Time)
                                        from mtd_booking_detail m
                                        INNER JOIN booking_info b ON m.CN_Number = b.CN_NUMBER
                                        where m.sync = 0;";
                // This runs before the sync resets, so activity is rebuilt only for rows already
                // at sync = 0; for example, Book_date '2021-12-15' and Book_Time '10:30' give
                // '2021-12-15 10:30'. Rows with another sync value keep their old activity, even
                // though the Mtd_Booking_Detail reset below selects rows by Activity.
                rowsaffected = command.ExecuteNonQuery();

                // Setting sync = 0 marks a row for re-sync. Every update below uses the same
                // fixed date range, and this one is further limited to bookings with
                // status RC or CL.
                command.CommandText = @"update booking_info set sync=0 where book_date between '2021-12-14' and '2021-12-17' and status in ('RC','CL');";
                rowsaffected = command.ExecuteNonQuery();

                // Activity filters use a half-open range ending before '2021-12-18', so a value at
                // any time on the 17th is included, while the BETWEEN filters end at '2021-12-17'
                // itself.
                command.CommandText = @"update Discount_Booking_Detail set sync=0 where Activity >= '2021-12-14' and Activity < '2021-12-18';";
                rowsaffected = command.ExecuteNonQuery();

                command.CommandText = @"update Mtd_Booking_Detail set sync=0 where Activity >= '2021-12-14' and Activity < '2021-12-18';";
                rowsaffected = command.ExecuteNonQuery();

                command.CommandText = @"update Service_Attest_Booking set sync=0 where book_date between '2021-12-14' and '2021-12-17';";
                rowsaffected = command.ExecuteNonQuery();

                command.CommandText = @"update NonCore_Booking set sync=0 where sale_date between '2021-12-14' and '2021-12-17';";
                rowsaffected = command.ExecuteNonQuery();

                command.CommandText = @"update VAS_Booking_Detail set sync=0 where Activity >= '2021-12-14' and Activity < '2021-12-18';";
                rowsaffected = command.ExecuteNonQuery();

                command.CommandText = @"update intl_shipmentdetail set sync=0 where shipment_date between '2021-12-14' and '2021-12-17';";
                rowsaffected = command.ExecuteNonQuery();

                command.CommandText = @"update Intl_Invoice set sync=0 where Invoice_Date between '2021-12-14' and '2021-12-17';";
                rowsaffected = command.ExecuteNonQuery();

                // Items have no date of their own here, so they are chosen through the invoice
                // with the same cn; because the WHERE tests i.invoice_date, items with no matching
                // invoice are left out, as with an inner join.
                command.CommandText = @"update t set t.sync = 0 
                                        from intl_invoice_items t
                                        left join intl_invoice i on i.cn = t.cn
                                        where i.invoice_date between '2021-12-14' and '2021-12-17';";
                rowsaffected = command.ExecuteNonQuery();

                connection.Close();

            }
            catch (Exception ex)
            {
                // Closing here, as well as after the last statement, releases the connection on
                // failure; throw ex then rethrows the same exception with its stack trace
                // restarted at this line.
                connection.Close();
                throw ex;
            }
        }

        /// <summary>
        /// All DROP statements go in a single batch on one round trip; each is guarded by a name
        /// lookup in sys.tables, so a database missing some of these tables has them skipped
        /// instead of failing on that statement.
        /// </summary>
        public static void DropAllTables()
        {
            SqlConnection connection = new SqlConnection(GlobalVariables.connString);
            SqlCommand command = connection.CreateCommand();

            try
            {
                int rowsaffected = 0;
                connection.Open();

                command.CommandText = @"
IF EXISTS(SELECT [name] FROM sys.tables where [name] = 'users') BEGIN Drop table users; END;
IF EXISTS(SELECT [name] FROM sys.tables where [name] = 'additional_kg_rates') BEGIN Drop table additional_kg_rates; END;
IF EXISTS(SELECT [name] FROM sys.tables where [name] = 'shipment_weight_ranges') BEGIN Drop table shipment_weight_ranges; END;
IF EXISTS(SELECT [name] FROM sys.tables where [name] = 'booking_info') BEGIN Drop table booking_info; END;
IF EXISTS(SELECT [name] FROM sys.tables where [name] = 'city') BEGIN Drop table city; END;
IF EXISTS(SELECT [name] FROM sys.tables where [name] = 'client_rate_details') BEGIN Drop table client_rate_details; END;
IF EXISTS(SELECT [name] FROM sys.tables where [name] = 'client_rate') BEGIN Drop table client_rate; END;
IF EXISTS(SELECT [name] FROM sys.tables where [name] = 'client') BEGIN Drop table client; END;
IF EXISTS(SELECT [name] FROM sys.tables where [name] = 'shipment_codes') BEGIN Drop table shipment_codes; END;
IF EXISTS(SELECT [name] FROM sys.tables where [name] = 'intl_shipmentdetail') BEGIN Drop table intl_shipmentdetail; END;
IF EXISTS(SELECT [name] FROM sys.tables where [name] = 'country') BEGIN Drop table country; END;
IF EXISTS(SELECT [name] FROM sys.tables where [name] = 'country_dravario') BEGIN Drop table country_dravario; END;
IF EXISTS(SELECT [name] FROM sys.tables where [name] = 'discount') BEGIN Drop table discount; END;
IF EXISTS(SELECT [name] FROM sys.tables where [name] = 'dollar_rates') BEGIN Drop table dollar_rates; END;
IF EXISTS(SELECT [name] FROM sys.tables where [name] = 'NorroBexProducts') BEGIN Drop table NorroBexProducts; END;
IF EXISTS(SELECT [name] FROM sys.tables where [name] = 'Mtd_City') BEGIN Drop table Mtd_City; END;
IF EXISTS(SELECT [name] FROM sys.tables where [name] = 'Mtd_Times') BEGIN Drop table Mtd_Times; END;
IF EXISTS(SELECT [name] FROM sys.tables where [name] = 'NonCore_Vendors') BEGIN Drop table NonCore_Vendors; END;
IF EXISTS(SELECT [name] FROM sys.tables where [name] = 'Service_Attest_Booking') BEGIN Drop table Service_Attest_Booking; END;
IF EXISTS(SELECT [name] FROM sys.tables where [name] = 'zone_color') BEGIN Drop table zone_color; END;
IF EXISTS(SELECT [name] FROM sys.tables where [name] = 'NonCore_Docs') BEGIN Drop table NonCore_Docs; END;
IF EXISTS(SELECT [name] FROM sys.tables where [name] = 'NonCore_Rates') BEGIN Drop table NonCore_Rates; END;
IF EXISTS(SELECT [name] FROM sys.tables where [name] = 'vas') BEGIN Drop table vas; END;
IF EXISTS(SELECT [name] FROM sys.tables where [name] = 'geo_area') BEGIN Drop table geo_area; END;
IF EXISTS(SELECT [name] FROM sys.tables where [name] = 'Mtd_Refund') BEGIN Drop table Mtd_Refund; END;
IF EXISTS(SELECT [name] FROM sys.tables where [name] = 'app_settings') BEGIN Drop table app_settings; END;";

                rowsaffected = command.ExecuteNonQuery();

                connection.Close();

            }
            catch (Exception ex)
            {
                connection.Close();
                throw ex;
            }
        }
    }
}
