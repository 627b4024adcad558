/*
 * Holds one international invoice header keyed by CN, together with its line items. getIntInvoices
 * fills each property from an intl_invoice row and sets ItemList from getIntInvoiceItems.
 */
using System;
using System.Collections.Generic;
using System.Data.SqlClient;

namespace eDAL.IntExport
{
    public class Intl_Invoice
    {
        /// <summary>
        /// The CN links the header to its intl_invoice_items rows. UpdateSyncStatus(cn) and
        /// UpdateInvoiceSyncStatus use it to flag both tables.
        /// </summary>
        string _cn;
        string _custominvoicetype;
        string _invoiceno;
        string _termofpayment;
        string _package;
        /// <summary>
        /// This is a value type, so an invoice built without loading keeps DateTime.MinValue rather
        /// than null.
        /// </summary>
        DateTime _invoicedate;
        string _destinationport;
        string _typeofexport;
        string _incoterms;
        string _reason;
        string _comments;
        string _currency;

        /// <summary>
        /// Stays null until assigned. After getIntInvoices it holds only items still at sync=0,
        /// possibly none.
        /// </summary>
        List<Intl_Items> _items;

        public string CN
        {
            get { return _cn; }
            set { _cn = value; }
        }

        public string Custom_Invoice_Type
        {
            get { return _custominvoicetype; }
            set { _custominvoicetype = value; }
        }

        public string Invoice_No
        {
            get { return _invoiceno; }
            set { _invoiceno = value; }
        }

        public string Term_Of_Payment
        {
            get { return _termofpayment; }
            set { _termofpayment = value; }
        }
        public string Package_Remarks
        {
            get { return _package; }
            set { _package = value; }
        }
        public DateTime Invoice_Date
        {
            get { return _invoicedate; }
            set { _invoicedate = value; }
        }
        public string Named_Destination_Port
        {
            get { return _destinationport; }
            set { _destinationport = value; }
        }
        public string Type_Of_Export
        {
            get { return _typeofexport; }
            set { _typeofexport = value; }
        }
        public string IncoTerm
        {
            get { return _incoterms; }
            set { _incoterms = value; }
        }
        public string Reason_For_Export
        {
            get { return _reason; }
            set { _reason = value; }
        }
        public string Comments
        {
            get { return _comments; }
            set { _comments = value; }
        }
        public string Currency
        {
            get { return _currency; }
            set { _currency = value; }
        }

        /// <summary>
        /// The getter returns the stored list itself, so changes made through it also change this
        /// invoice's items.
        /// </summary>
        public List<Intl_Items> ItemList
        {
            get { return _items; }
            set { _items = value; }
        }
    }
}
