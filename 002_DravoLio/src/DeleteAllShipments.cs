/*
 * Clicking the form's one button runs a single SQL batch that first nulls the booking and address
 * columns of booking_info rows matched to intl_shipmentdetail, then empties four international
 * tables. On success it reports this and closes the form.
 */
using eDAL;
using System;
using System.Data;
using System.Data.SqlClient;
using System.Windows.Forms;

namespace DravoLio
{
    public partial class DeleteAllShipments : Form
    {
        public DeleteAllShipments()
        {
            InitializeComponent();
        }

        private void button1_Click(object sender, EventArgs e)
        {
            // The UPDATE must come before the TRUNCATE statements, because it joins on
            // intl_shipmentdetail and would match nothing once that table is empty.
            // SUBSTRING(shp.cn_number,3,9) is 1-based in T-SQL, so for "XY123456789" it yields
            // "123456789" to compare with b.CN_NUMBER.
            string query = "UPDATE  b\r\n" +
"SET Book_date=NULL,\r\n" +
"Book_Time=NULL,\r\n" +
          "name_to =NULL,\r\n          add_To =NULL,\r\n          " +
          "ph_To =NULL,\r\n          " +
          "mobile_To =NULL,\r\n          " +
          "name_from =NULL,\r\n          " +
          "add_From =NULL,\r\n          " +
          "ph_From =NULL,\r\n          " +
          "mobile_From =NULL,\r\n          " +
          "Item =NULL,\r\n          " +
          "dec_value =NULL,\r\n          " +
          "insurance_value =NULL,\r\n           " +
          "rate =NULL,\r\n          " +
          "extras =NULL,\r\n          " +
          "amount =NULL,\r\n          " +
          "client_id =NULL,\r\n          " +
          "shipment_type_id =NULL,\r\n          " +
          "area_id =NULL,\r\n          " +
          "dest_city_id =NULL\r\n" +
"FROM dbo.booking_info b INNER JOIN dbo.intl_shipmentdetail AS shp\r\n" +
"ON b.CN_NUMBER=SUBSTRING(shp.cn_number,3,9);\r\n" +
"TRUNCATE TABLE dbo.intl_shipmentdetail;\r\n" +
"TRUNCATE TABLE dbo.Intl_Invoice;\r\n" +
"TRUNCATE TABLE dbo.Intl_Invoice_Items;\r\n" +
"TRUNCATE TABLE dbo.DRAVARIO_Response;\r\n";

            SqlConnection con = CommonHelpers.GetConnection();
            // The finally block disposes the connection even if the batch throws. Any such
            // exception is not caught here, so the message and Close run only after the batch
            // succeeds.
            try
            {
                int res = SqlHelper.ExecuteNonQuery(con, CommandType.Text, query);
                MessageBox.Show("All rows deleted");
                this.Close();
            }
            finally
            {
                if (con != null)
                {
                    con.Dispose();
                }
            }
        }
    }
}
