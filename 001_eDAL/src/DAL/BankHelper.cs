/*
 * BankHelper copies bank data between the banks table and Banks objects. getRmsBanks reads all
 * rows, and getMaxLutBanks returns the largest Lut, or 0 when the table is empty. UpdateBanks
 * applies a list item by item: it deletes the row when Is_Deleted is 1 and otherwise inserts or
 * updates it by Bank_Id. Each method opens its own connection, and no transaction spans the calls.
 */
using eDAL;
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Linq;

namespace DAL
{
  public  class BankHelper
    {

        /// <summary>
        /// Bank_Id and Lut are converted through ToString, so a NULL in either column throws a
        /// FormatException. NULL text columns come back as empty strings. Is_Deleted is never read
        /// here and stays 0.
        /// </summary>
        public List<Banks> getRmsBanks()
        {
            SqlConnection cn = new SqlConnection(GlobalVariables.connString);
            SqlCommand cmd = cn.CreateCommand();
            try
            {
                cn.Open();
                cmd.CommandText = "select * from banks";
                var reader = cmd.ExecuteReader();
                List<Banks> lst = new List<Banks>();
                while (reader.Read())
                {
                    Banks banks = new Banks();
                    banks.Bank_Id =Convert.ToInt32(reader["Bank_Id"].ToString());
                    banks.Bank_Name = reader["Bank_Name"].ToString();
                    banks.Bank_Short_Name = reader["Bank_Short_Name"].ToString();
                    banks.Bank_Code = reader["Bank_Code"].ToString();
                    banks.Lut = Convert.ToInt64(reader["Lut"].ToString());
                    lst.Add(banks);
                }
                cn.Close();
                return lst;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
        /// <summary>
        /// Items are applied in list order as separate statements with no transaction. If the third
        /// of five items fails, the first two stay applied and the exception propagates. If a
        /// Bank_Id appears twice, the later entry decides the final row.
        /// </summary>
        public void UpdateBanks(List<Banks> lst)
        {
            SqlConnection cn = new SqlConnection(GlobalVariables.connString);
            SqlCommand cmd = cn.CreateCommand();
            try
            {
                cn.Open();
                foreach(var item in lst)
                {
                    // Both branches reuse this one command, so the previous item's parameters must
                    // be dropped before new ones are added.
                    cmd.Parameters.Clear();
                    // Only the value 1 deletes the row; 0, 2 or any other value falls through to
                    // the insert-or-update.
                    if (item.Is_Deleted == 1)
                    {
                        cmd.CommandText = "Delete from Banks where bank_id = @Bank_Id ";
                        cmd.Parameters.AddWithValue("@Bank_Id", item.Bank_Id);

                        cmd.ExecuteNonQuery();
                    }
                    else
                    {
                        cmd.CommandText = "MERGE INTO Banks a USING (select @Bank_Id as Bank_Id) b ON (a.Bank_Id=b.Bank_Id) " +
                    " WHEN MATCHED THEN " +
                    " UPDATE SET Bank_Name = @Bank_Name, Bank_Short_Name = @Bank_Short_Name, Bank_Code = @Bank_Code, Lut = @Lut" +
                     "  WHEN NOT MATCHED THEN " +
                    " insert (bank_id, bank_name, bank_short_name, bank_code, lut) VALUES( @Bank_Id, @Bank_Name, @Bank_Short_Name, @Bank_Code, @Lut" +
                    "); ";
                        cmd.Parameters.AddWithValue("@Bank_Id", item.Bank_Id);
                        // Casting to object lets ?? swap a null string for an empty one, so a
                        // Banks object with a null Bank_Name is stored with an empty name.
                        cmd.Parameters.AddWithValue("@Bank_Name", (object)item.Bank_Name ?? "");
                        cmd.Parameters.AddWithValue("@Bank_Short_Name", (object)item.Bank_Short_Name ?? "");
                        cmd.Parameters.AddWithValue("@Bank_Code", (object)item.Bank_Code ?? "");
                        cmd.Parameters.AddWithValue("@Lut", item.Lut);

                        cmd.ExecuteNonQuery();
                    }


                }

                cn.Close();

            }
            catch(Exception ex)
            {
                throw ex;
            }
        }
        public long getMaxLutBanks()
        {
            SqlConnection cn = new SqlConnection(GlobalVariables.connString);
            SqlCommand cmd = cn.CreateCommand();
            try
            {
                cn.Open();
                // ISNULL turns an empty table's NULL maximum into 0, so Convert.ToInt64 always
                // receives a number. The query returns exactly one row, so the loop body runs
                // once.
                cmd.CommandText = "select ISNULL(MAX(lut), 0) from banks";
                var reader = cmd.ExecuteReader();
                long result = 0;
                while (reader.Read())
                {
                    result = Convert.ToInt64(reader[0]);
                }
                reader.Close();
                return result;
            }
            catch (Exception ex)
            {
                throw ex;
            }
            finally
            {
                // The finally block closes the connection on both the success path and the error
                // path.
                cn.Close();
            }
        }
    }
    /// <summary>
    /// This mirrors a banks row. Is_Deleted is only an instruction to UpdateBanks and is never
    /// written to the table.
    /// </summary>
    public class Banks
    {
        private int _Bank_Id;

        public int Bank_Id
        {
            get { return _Bank_Id; }
            set { _Bank_Id = value; }
        }
        private string _Bank_Name;

        public string Bank_Name
        {
            get { return _Bank_Name; }
            set { _Bank_Name = value; }
        }
        private string _Bank_Short_Name;

        public string Bank_Short_Name
        {
            get { return _Bank_Short_Name; }
            set { _Bank_Short_Name = value; }
        }
        private string _Bank_Code;

        public string Bank_Code
        {
            get { return _Bank_Code; }
            set { _Bank_Code = value; }
        }
        private long _Lut;

        public long Lut
        {
            get { return _Lut; }
            set { _Lut = value; }
        }
        private int _Is_Deleted;

        public int Is_Deleted
        {
            get { return _Is_Deleted; }
            set { _Is_Deleted = value; }
        }

    }
}
