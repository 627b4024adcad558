/*
 * Loads an international customs invoice and its item lines from the database, and also provides a
 * date-range report of international shipments. The constructor that takes a connection runs one
 * batch of two SELECTs filtered by the consignment number. It copies the first header row into the
 * properties and turns every item row into an Intl_Items entry in ItemList. The parameterless
 * constructor leaves every property at its default. IntlSaleReport does not use the invoice state:
 * it opens its own connection and returns the matching rows as a DataTable.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Data.SqlClient;
using System.Data;
using System.Windows.Forms;

namespace eDAL
{
    public class Intl_Invoice
    {
        public string CN { get; set; }
        public string Custom_Invoice_Type { get; set; }
        public string Invoice_No { get; set; }
        public string Term_Of_Payment { get; set; }
        public string Package_Remarks { get; set; }
        public DateTime Invoice_Date { get; set; }
        public string Named_Destination_Port { get; set; }
        public string Type_Of_Export { get; set; }
        public string IncoTerm { get; set; }
        public string Reason_For_Export { get; set; }
        public string Comments { get; set; }
        public string Currency { get; set; }
        /// <summary>
        /// Stays null until the loading constructor finds a header row, and then becomes a new
        /// list, which may be empty.
        /// </summary>
        public List<Intl_Items> ItemList { get; set; }

        /// <summary>
        /// The caller owns _connection: Fill opens it for the query and closes it again if it was
        /// closed, or leaves it open if it was already open.
        /// </summary>
        public Intl_Invoice(string cn_number, SqlConnection _connection)
        {
            using (SqlCommand _command = _connection.CreateCommand())
            {
                DataSet _dt = new DataSet();
                _command.Connection = _connection;
                _command.Parameters.AddWithValue("@CN", cn_number);
                // Both queries share the one parameter, so the DataSet receives two tables in
                // order, with the header first and the items second.
                _command.CommandText = "SELECT  \r\n        Custom_Invoice_Type ,\r\n        Invoice_No ,\r\n        Term_Of_Payment ,\r\n        Package_Remarks ,\r\n        Invoice_Date ,\r\n        Named_Destination_Port ,\r\n        Type_Of_Export ,\r\n        IncoTerm ,\r\n        Reason_For_Export ,\r\n        Comments ,\r\n        Currency FROM dbo.Intl_Invoice\r\nWHERE CN=@cn;\r\n\r\nSELECT          \r\n        Description ,\r\n        Unit_Type ,\r\n        No_Of_Package ,\r\n        Quantity ,\r\n        Unit_Value ,\r\n        Net_Weight ,\r\n        Gross_Weight ,\r\n        Commodity_Code ,\r\n        Manufacture_Country ,\r\n        State_Of_Origin ,\r\n        Item_SubTotal FROM dbo.Intl_Invoice_Items\r\nWHERE CN=@CN";
                SqlDataAdapter _da = new SqlDataAdapter(_command);
                _da.Fill(_dt);
                DataTable _HeaderTable = _dt.Tables[0];
                DataTable _ItemsTable = _dt.Tables[1];

                // With no header row for cn_number no property is set, so CN and ItemList stay
                // null even if item rows exist.
                if (_HeaderTable != null && _HeaderTable.Rows.Count > 0)
                {
                    this.CN = cn_number;
                    this.Comments = _HeaderTable.Rows[0]["Comments"].ToString();
                    this.Currency = _HeaderTable.Rows[0]["Currency"].ToString();
                    this.Custom_Invoice_Type = _HeaderTable.Rows[0]["Custom_Invoice_Type"].ToString();
                    this.IncoTerm = _HeaderTable.Rows[0]["IncoTerm"].ToString();
                    // Date and numeric columns go through ToString and then a parse, so a database
                    // null becomes an empty string and the parse throws. The date text is read in
                    // the current culture.
                    this.Invoice_Date = Convert.ToDateTime(_HeaderTable.Rows[0]["Invoice_Date"].ToString());
                    this.Invoice_No = _HeaderTable.Rows[0]["Invoice_No"].ToString();
                    this.Named_Destination_Port = _HeaderTable.Rows[0]["Named_Destination_Port"].ToString();
                    this.Package_Remarks = _HeaderTable.Rows[0]["Package_Remarks"].ToString();
                    this.Reason_For_Export = _HeaderTable.Rows[0]["Reason_For_Export"].ToString();
                    this.Term_Of_Payment = _HeaderTable.Rows[0]["Term_Of_Payment"].ToString();
                    this.Type_Of_Export = _HeaderTable.Rows[0]["Type_Of_Export"].ToString();
                    this.ItemList = new List<Intl_Items>();
                    Intl_Items _item;
                    // Each item row becomes one Intl_Items in query order, and SNo and Invoice_No
                    // are not filled, so they stay 0 and null.
                    foreach (DataRow _itemrow in _ItemsTable.Rows)
                    {
                        _item = new Intl_Items();
                        _item.Commodity_Code = _itemrow["Commodity_Code"].ToString();
                        _item.Description = _itemrow["Description"].ToString();
                        _item.Gross_Weight = float.Parse(_itemrow["Gross_Weight"].ToString());
                        _item.Item_SubTotal = float.Parse(_itemrow["Item_SubTotal"].ToString());
                        _item.Manufacture_Country = _itemrow["Manufacture_Country"].ToString();
                        _item.Net_Weight = float.Parse(_itemrow["Net_Weight"].ToString());
                        _item.No_Of_Package = int.Parse(_itemrow["No_Of_Package"].ToString());
                        _item.Quantity = int.Parse(_itemrow["Quantity"].ToString());
                        _item.State_Of_Origin = _itemrow["State_Of_Origin"].ToString();
                        _item.Unit_Type = _itemrow["Unit_Type"].ToString();
                        _item.Unit_Value = float.Parse(_itemrow["Unit_Value"].ToString());
                        ItemList.Add(_item);
                    }
                }
            }
        }

        public Intl_Invoice()
        {
            
        }

        /// <summary>
        /// Returns one row per intl_shipmentdetail shipment whose shipment_date lies between the
        /// two dates, with both ends included.
        /// </summary>
        public DataTable IntlSaleReport(DateTime dFrom, DateTime dTo)
        {
            SqlConnection Connection = new SqlConnection(GlobalVariables.connString);
            SqlCommand Command = Connection.CreateCommand();
            try
            {

                Connection.Open();
                Command.CommandText = "select shipment_date,cn_number,awb_no,pieces,weight,vol_weight,product,rcv_country,shp_city ,shp_mobile  from intl_shipmentdetail where shipment_date between @from and @to";

                // .Date drops the time, so 5 March 14:30 becomes 5 March 00:00. If shipment_date
                // holds times, rows later in the day on dTo fall outside the range.
                Command.Parameters.AddWithValue("@from", dFrom.Date);
                Command.Parameters.AddWithValue("@to", dTo.Date);

                SqlDataReader dr = Command.ExecuteReader();


                DataTable dt = new DataTable("IntlSale");
                // Load reads the whole reader into the table, so the connection can be closed
                // before the table is returned.
                dt.Load(dr);
                Connection.Close();
                return dt;

            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

    }
}
