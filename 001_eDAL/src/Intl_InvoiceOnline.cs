/*
 * Holds a customs invoice for one consignment number: header fields plus a list of line items. The
 * loading constructor sends one batch of two SELECT statements over a caller-supplied MySQL
 * connection. A data adapter fills a DataSet with one table per result set. The first header row
 * is copied into the properties, and each item row becomes an Intl_Items added to ItemList. The
 * parameterless constructor leaves every member at its default, ItemList included as null.
 */
using System;
using System.Collections.Generic;
using System.Data;
using MySql.Data.MySqlClient;

namespace eDAL
{
    public class Intl_InvoiceOnline
    {

        string _CN;

        public string CN
        {
            get { return _CN; }
            set { _CN = value; }
        }
        string _Custom_Invoice_Type;

        public string Custom_Invoice_Type
        {
            get { return _Custom_Invoice_Type; }
            set { _Custom_Invoice_Type = value; }
        }
        string _Invoice_No;

        public string Invoice_No
        {
            get { return _Invoice_No; }
            set { _Invoice_No = value; }
        }
        string _Term_Of_Payment;

        public string Term_Of_Payment
        {
            get { return _Term_Of_Payment; }
            set { _Term_Of_Payment = value; }
        }
        string _Package_Remarks;

        public string Package_Remarks
        {
            get { return _Package_Remarks; }
            set { _Package_Remarks = value; }
        }
        DateTime _Invoice_Date;

        public DateTime Invoice_Date
        {
            get { return _Invoice_Date; }
            set { _Invoice_Date = value; }
        }
        string _Named_Destination_Port;

        public string Named_Destination_Port
        {
            get { return _Named_Destination_Port; }
            set { _Named_Destination_Port = value; }
        }
        string _Type_Of_Export;

        public string Type_Of_Export
        {
            get { return _Type_Of_Export; }
            set { _Type_Of_Export = value; }
        }
        string _IncoTerm;

        public string IncoTerm
        {
            get { return _IncoTerm; }
            set { _IncoTerm = value; }
        }
        string _Reason_For_Export;

        public string Reason_For_Export
        {
            get { return _Reason_For_Export; }
            set { _Reason_For_Export = value; }
        }
        string _Comments;

        public string Comments
        {
            get { return _Comments; }
            set { _Comments = value; }
        }
        string _Currency;

        public string Currency
        {
            get { return _Currency; }
            set { _Currency = value; }
        }

        /// <summary>
        /// Null unless the loading constructor found a header row; it is then a new list, which
        /// stays empty when no item rows exist.
        /// </summary>
        List<Intl_Items> _ItemList;

        public List<Intl_Items> ItemList
        {
            get { return _ItemList; }
            set { _ItemList = value; }
        }

        /// <summary>
        /// The connection is only borrowed: the using block disposes the command, not the
        /// connection, so the caller keeps ownership of it and must close it.
        /// </summary>
        public Intl_InvoiceOnline(string cn_number, MySqlConnection _connection)
        {
            using (MySqlCommand cmd = _connection.CreateCommand())
            {
                System.Data.DataSet ds = new DataSet();
                cmd.Connection = _connection;
                // Both statements filter on this one parameter value, so the header and its items
                // are loaded for the same consignment number.
                cmd.Parameters.AddWithValue("@CN", cn_number);
                // The two result sets must stay in this order, because Fill adds one table per
                // result set in sequence and the code below reads the header from table 0 and the
                // items from table 1.
                cmd.CommandText = "SELECT  \r\n        Custom_Invoice_Type ,\r\n        Invoice_No ,\r\n        Term_Of_Payment ,\r\n        Package_Remarks ,\r\n        Invoice_Date ,\r\n        Named_Destination_Port ,\r\n        Type_Of_Export ,\r\n        IncoTerm ,\r\n        Reason_For_Export ,\r\n        Comments ,\r\n        Currency FROM Intl_Invoice\r\nWHERE CN=@cn;\r\n\r\nSELECT          \r\n        Description ,\r\n        Unit_Type ,\r\n        No_Of_Package ,\r\n        Quantity ,\r\n        Unit_Value ,\r\n        Net_Weight ,\r\n        Gross_Weight ,\r\n        Commodity_Code ,\r\n        Manufacture_Country ,\r\n        State_Of_Origin ,\r\n        Item_SubTotal FROM Intl_Invoice_Items\r\nWHERE CN=@CN";

                MySqlDataAdapter da = new MySqlDataAdapter(cmd);
                da.Fill(ds);

                DataTable dt_Invoice = ds.Tables[0];
                DataTable dt_Items = ds.Tables[1];

                // With no header row, the object keeps all its default values and item rows are
                // not read at all, even if some exist for this number.
                if (dt_Invoice != null && dt_Invoice.Rows.Count > 0)
                {
                    // CN comes from the argument, because the query does not select it.
                    this.CN = cn_number;
                    // A NULL column arrives as DBNull, whose ToString gives an empty string, so
                    // text properties end up as "" rather than null.
                    this.Comments = dt_Invoice.Rows[0]["Comments"].ToString();
                    this.Currency = dt_Invoice.Rows[0]["Currency"].ToString();
                    this.Custom_Invoice_Type = dt_Invoice.Rows[0]["Custom_Invoice_Type"].ToString();
                    this.IncoTerm = dt_Invoice.Rows[0]["IncoTerm"].ToString();
                    // The date goes through its text form and Convert.ToDateTime with the current
                    // culture; a NULL column becomes "", which Convert.ToDateTime rejects with a
                    // FormatException.
                    this.Invoice_Date = Convert.ToDateTime(dt_Invoice.Rows[0]["Invoice_Date"].ToString());
                    this.Invoice_No = dt_Invoice.Rows[0]["Invoice_No"].ToString();
                    this.Named_Destination_Port = dt_Invoice.Rows[0]["Named_Destination_Port"].ToString();
                    this.Package_Remarks = dt_Invoice.Rows[0]["Package_Remarks"].ToString();
                    this.Reason_For_Export = dt_Invoice.Rows[0]["Reason_For_Export"].ToString();
                    this.Term_Of_Payment = dt_Invoice.Rows[0]["Term_Of_Payment"].ToString();
                    this.Type_Of_Export = dt_Invoice.Rows[0]["Type_Of_Export"].ToString();
                    this.ItemList = new List<Intl_Items>();
                    Intl_Items item;
                    // Rows are taken in the order the database returns them; with no ORDER BY in
                    // the query, that order is not fixed.
                    foreach (DataRow dt_row in dt_Items.Rows)
                    {
                        item = new Intl_Items();
                        item.Commodity_Code = dt_row["Commodity_Code"].ToString();
                        item.Description = dt_row["Description"].ToString();
                        // Numbers round-trip through text in the current culture: a stored 12.50
                        // becomes "12.50" and then 12.5f. A NULL column gives "", and float.Parse
                        // throws on that, which aborts the whole load.
                        item.Gross_Weight = float.Parse(dt_row["Gross_Weight"].ToString());
                        item.Item_SubTotal = float.Parse(dt_row["Item_SubTotal"].ToString());
                        item.Manufacture_Country = dt_row["Manufacture_Country"].ToString();
                        item.Net_Weight = float.Parse(dt_row["Net_Weight"].ToString());
                        // int.Parse accepts only whole-number text, so "3" gives 3, while an empty
                        // string from NULL, or text with a fractional part, throws.
                        item.No_Of_Package = int.Parse(dt_row["No_Of_Package"].ToString());
                        item.Quantity = int.Parse(dt_row["Quantity"].ToString());
                        item.State_Of_Origin = dt_row["State_Of_Origin"].ToString();
                        item.Unit_Type = dt_row["Unit_Type"].ToString();
                        item.Unit_Value = float.Parse(dt_row["Unit_Value"].ToString());
                        this.ItemList.Add(item);
                    }
                }
            }
        }

        /// <summary>
        /// Leaves every string and list null and the date at DateTime.MinValue, for callers that
        /// set the properties themselves.
        /// </summary>
        public Intl_InvoiceOnline()
        {
        }
    }
}
