/*
 * Plain data classes for eDAL, made only of public get/set properties with no behaviour of their
 * own. They describe rate types, issue lists, an API response envelope, and Mtd records with their
 * rates. Most of them carry an int id or value alongside text fields.
 */
using System;
using System.Collections.Generic;
using System.Data.OleDb;

using System.Data.SqlClient;

namespace eDAL
{
    public class IntOSA
    {
        public int type_id { get; set; }
        public string type_name { get; set; }
        public float type_rate_kg { get; set; }
        public float type_minimum_rate { get; set; }
        public string updated_date { get; set; }
        public string updated_by { get; set; }
    }

    /// <summary>
    /// Issuenature and Issuetypes have the same shape: an int value, a display Text and an isActive
    /// flag.
    /// </summary>
    public class Issuenature
    {
        public int value { get; set; }
        public string Text { get; set; }
        public bool isActive { get; set; }
    }

    public class Issuetypes
    {
        public int value { get; set; }
        public string Text { get; set; }
        public bool isActive { get; set; }
    }

    /// <summary>
    /// A response envelope with int status and error codes, a totalrecords count and a list of
    /// DataClass entries.
    /// </summary>
    public class LFSApiResponse
    {
        public int status { get; set; }
        public int error { get; set; }
        public int totalrecords { get; set; }
        public List<DataClass> data { get; set; }
    }

    /// <summary>
    /// Each entry pairs an int Value with its Text and a free-form Remarks string.
    /// </summary>
    public class DataClass
    {
        public int Value { get; set; }
        public string Text { get; set; }
        public string Remarks { get; set; }
    }

    public class Mtd
    {
        public int Id { get; set; }
        public string Delivery_Date { get; set; }
        public string Delivery_Time { get; set; }
        public string Mtd_Type { get; set; }
        public string Mtd_Code { get; set; }
        public string Mtd_Date { get; set; }
        public string Mtd_Days { get; set; }
        public int Is_Deleted { get; set; }
        public Int64 Lut { get; set; }
    }

    /// <summary>
    /// All rate and range fields here are ints, and Effective_At is a DateTime, unlike the string
    /// dates in Mtd.
    /// </summary>
    public class MtdRates
    {
        public DateTime Effective_At { get; set; }
        public int Is_Online { get; set; }
        public int Mtd_Id { get; set; }
        public int Status { get; set; }
        public int Weight { get; set; }
        public int Id { get; set; }
        public string Rate_Type { get; set; }
        public int Min_Value { get; set; }
        public int Max_Value { get; set; }
        public int Local_Rate { get; set; }
        public int Same_Zone_Rate { get; set; }
        public int Diff_Zone_Rate { get; set; }
        public int AddKg_Rate { get; set; }
        public string Calculation_Type { get; set; }
        public string Vas_Type { get; set; }
        public int Is_Deleted { get; set; }
        public long Lut { get; set; }
    }
}
