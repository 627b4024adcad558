/*
 * Plain record of one account posting with no logic of its own. Its property names match the
 * columns and parameters that Financial_TransactionHelper.Add binds by name.
 */
using System;

namespace eDAL
{
    /// <summary>One credit or debit posted to an express centre's account.</summary>
    public class Financial_Transaction
    {
        public int Account_Id { get; set; }
        public int Franchise_Id { get; set; }
        public int Express_Id { get; set; }
        public string Description { get; set; }
        /// <summary>
        /// Held as decimal, so the amount is stored without binary rounding.
        /// </summary>
        public decimal Credit_Amount { get; set; }
        public string Source { get; set; }
        public int Book_Code { get; set; }
        public string Voucher_No { get; set; }
        public int Transaction_Type { get; set; }
        public DateTime R_Date { get; set; }
        public bool A_Status { get; set; }
    }
}
