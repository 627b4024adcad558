/*
 * Category holds one row of the category table, and CategoryHelper replaces or reads that table as
 * a whole. SaveCategoryList empties the table and writes the given list back inside a single
 * transaction, reusing one command whose parameters are reset for each item. getCategory reads
 * every row back into new Category objects. Each method opens its own connection from
 * GlobalVariables.connString.
 */
using eDAL;
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Linq;

namespace eDAL
{
    public class Category
    {
        public string IsActive { get; set; }
        private int _Id;

        public int Id
        {
            get { return _Id; }
            set { _Id = value; }
        }
        private string _Name;

        public string Name
        {
            get { return _Name; }
            set { _Name = value; }
        }
    }
    public class CategoryHelper
    {
        /// <summary>
        /// The true/false result reflects only the last statement run: for a non-empty list that is
        /// the final MERGE, and for an empty list it is whatever the truncate returned. A null Name
        /// throws at the Replace call, which rolls back the truncate as well.
        /// </summary>
        public bool SaveCategoryList(List<Category> list)
        {
            SqlConnection cn = new SqlConnection(GlobalVariables.connString);
            SqlCommand cmd = cn.CreateCommand();
            int result = 0;
            SqlTransaction tx = null;
            try
            {
                cn.Open();
                tx = cn.BeginTransaction();
                cmd.Transaction = tx;
                // The table is emptied before the loop, so the MERGE below never finds a match and
                // always inserts; if a later insert fails, the whole save is rolled back.
                cmd.CommandText = "truncate table category ";
                result = cmd.ExecuteNonQuery();
                foreach (var li in list)
                {
                     // This changes the caller's object in place: single quotes are removed and
                     // double quotes become spaces, so abc'd"e is stored as abcd e.
                     li.Name = li.Name.Replace("'", "").Replace('"',' ');
                     string str = "MERGE INTO category a USING (select @Id as Id) b ON (a.Id=b.Id ) " +
                                " WHEN MATCHED THEN " +
                                " UPDATE SET name= NULLIF(@Name,'') " +
                                "WHEN NOT MATCHED THEN " +
                                " INSERT (Id,Name) " +
                                " values(@Id,@Name);";

                    cmd.CommandText = str;
                    // The same command is reused on every pass, so the previous item's @Id and
                    // @Name are removed before the new ones are added.
                    cmd.Parameters.Clear();
                    cmd.Parameters.AddWithValue("@Id", li.Id);
                    cmd.Parameters.AddWithValue("@Name", li.Name);
                    result = cmd.ExecuteNonQuery();
                }
                tx.Commit();
                cn.Close();
                if (result > 0)
                {
                    return true;
                }
                else
                {
                    return false;
                }
            }
            catch (Exception ex)
            {
                // tx is still null if Open or BeginTransaction failed, and a committed or
                // rolled-back transaction has no Connection, so Rollback runs only while the
                // transaction is still live.
                if (tx != null && tx.Connection != null)
                {
                    tx.Rollback();
                }
                throw ex;
            }
        }
        public List<Category> getCategory()
        {
            SqlConnection cn = new SqlConnection(GlobalVariables.connString);
            SqlCommand cmd = cn.CreateCommand();
            try
            {
                cn.Open();
                cmd.CommandText = "Select * from category";
                var reader = cmd.ExecuteReader();
                List<Category> result = new List<Category>();
                while (reader.Read())
                {
                    Category cat = new Category();
                    // The value goes through ToString before conversion, so a NULL Id becomes an
                    // empty string and Convert.ToInt32 throws a FormatException.
                    cat.Id = Convert.ToInt32( reader["Id"].ToString()); 
                    cat.Name = reader["Name"].ToString();
                    result.Add(cat);
                }
                cn.Close();
                return result;
            }
            catch (Exception ex)
            {
                throw ex;
            }

        }
    }
}
