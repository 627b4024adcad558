/*
 * Holds one insurance rate record: a minimum declared value, three percentage-style amounts, the
 * date range it applies to, and an LUT number. InsuranceHelper saves records keyed on
 * Start_Effect_Date and loads the one whose range covers the current date.
 */
using System;

namespace eDAL
{
    public class Insurance
    {
        // Properties
        public Int64 Min_Declared_Value
        {
            get { return this.min_Declared_Value; }
            set { this.min_Declared_Value = value; }
        }

        public Int64 Insurance_Per
        {
            get { return this.insurance_Per; }
            set { this.insurance_Per = value; }
        }
        public Int64 Partial_Insurance
        {
            get { return this.partial_Insurance; }
            set { this.partial_Insurance = value; }
        }

        public Int64 Complete_Insurance
        {
            get { return this.complete_Insurance; }
            set { this.complete_Insurance = value; }
        }
        /// <summary>
        /// Works as the record's key: saving a record whose start date already exists replaces that
        /// row.
        /// </summary>
        public DateTime Start_Effect_Date
        {
            get { return this.start_Effect_Date; }
            set { this.start_Effect_Date = value; }
        }

        public DateTime End_Effect_Date
        {
            get { return this.end_Effect_Date; }
            set { this.end_Effect_Date = value; }
        }

        /// <summary>
        /// InsuranceHelper.getMaxLUT reads the largest stored value of this field.
        /// </summary>
        public Int64 LUT
        {
            get { return this.lUT; }
            set { this.lUT = value; }
        }

        // Essential Fields
        private Int64 min_Declared_Value;
        private Int64 insurance_Per;
        private Int64 partial_Insurance;
        private Int64 complete_Insurance;
        private DateTime start_Effect_Date;
        private DateTime end_Effect_Date;
        private Int64 lUT;
    }
}
