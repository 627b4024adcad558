/*
 * Declares three plain data classes with no logic. Pral is an invoice header holding buyer
 * details, totals, payment and invoice type, and a list of PralItem lines. PralItem is one invoice
 * line with its quantity, tax rate and amounts, and it carries its own InvoiceType and RefUSIN.
 * PralBooking repeats the invoice fields and adds transaction and consignment identifiers, booking
 * and creation times stored as strings, and fields that hold a returned code, response and errors.
 */
using System;
using System.Collections.Generic;

namespace eDAL
{
    public class Pral
    {
        public string InvoiceNumber { get; set; }
        public long POSID { get; set; }
        public string USIN { get; set; }
        /// <summary>
        /// Inside this class the simple name DateTime refers to this string property, so code added
        /// here must write System.DateTime to mean the type.
        /// </summary>
        public string DateTime { get; set; }
        public string BuyerPNTN { get; set; }
        public string BuyerCNIC { get; set; }
        public string BuyerName { get; set; }
        public string BuyerPhoneNumber { get; set; }
        public double TotalBillAmount { get; set; }
        public double TotalQuantity { get; set; }
        public double TotalSaleValue { get; set; }
        public double TotalTaxCharged { get; set; }
        public double Discount { get; set; }
        public double FurtherTax { get; set; }
        public int PaymentMode { get; set; }
        public string RefUSIN { get; set; }
        public int InvoiceType { get; set; }
        /// <summary>
        /// Items has no initializer, so it stays null until a caller assigns a list.
        /// </summary>
        public List<PralItem> Items { get; set; }
       
    }
    public class PralItem
    {
        public string ItemCode { get; set; }
        public string ItemName { get; set; }
        public double Quantity { get; set; }
        public string PCTCode { get; set; }
        public double TaxRate { get; set; }
        public double SaleValue { get; set; }
        public double TotalAmount { get; set; }
        public double TaxCharged { get; set; }
        public double Discount { get; set; }
        public double FurtherTax { get; set; }
        /// <summary>
        /// A line's InvoiceType and RefUSIN are separate from the header's and are not filled from
        /// it by anything in these classes.
        /// </summary>
        public int InvoiceType { get; set; }
        public String RefUSIN { get; set; }
    }

    public class PralBooking
    {
        public int Trans_Id { get; set; }
        public string CN_Number { get; set; }
        public int Express_Id { get; set; }
        public long POSID { get; set; }
        public string Access_Code { get; set; }
        public string PCTCode { get; set; }
        public string USIN { get; set; }
        public string Book_Date { get; set; }
        public string Book_Time { get; set; }
        public string DateTime { get; set; }
        public string BuyerPNTN { get; set; }
        public string BuyerCNIC { get; set; }
        public string BuyerName { get; set; }
        public string BuyerPhoneNumber { get; set; }
        public double TotalBillAmount { get; set; }
        public double TotalQuantity { get; set; }
        public double TotalSaleValue { get; set; }
        public double TotalTaxCharged { get; set; }
        public double Discount { get; set; }
        public double FurtherTax { get; set; }
        public int PaymentMode { get; set; }
        public string RefUSIN { get; set; }
        public int InvoiceType { get; set; }
        /// <summary>
        /// PralBooking keeps an Items list alongside its own single ItemCode, ItemName and PCTCode
        /// fields, and nothing here keeps the two in step.
        /// </summary>
        public List<PralItem> Items { get; set; }
        public string Created_Date { get; set; }
        public string ItemCode { get; set; }
        public string ItemName { get; set; }
        public string InvoiceNumber { get; set; }
        /// <summary>
        /// Code, Response and Errors are plain strings, and they stay null until something sets
        /// them.
        /// </summary>
        public string Code { get; set; }
        public string Response { get; set; }
        public string Errors { get; set; }
    }
}
