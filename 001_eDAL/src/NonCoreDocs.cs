/*
 * Holds one document record as plain get/set properties over private fields, with no validation or
 * logic; Document_name and Attestation_Product_Id are aliases that read and write Doc_Name and
 * Doc_Id.
 */
namespace eDAL
{
    public class NonCoreDocs
    {
        public string Document_name { get => Doc_Name; set => Doc_Name = value; }
        /// <summary>
        /// Reads and writes Doc_Id, so setting Attestation_Product_Id to 5 also makes Doc_Id read
        /// 5; it shares no storage with Prod_Id.
        /// </summary>
        public int Attestation_Product_Id { get => Doc_Id; set => Doc_Id = value; }
        private int Doc_Id_;
        private int Prod_Id_;
        private string Doc_Name_;
        private long Lut_;
        private int Is_Required_;

        public int Doc_Id
        {
            get { return Doc_Id_; }
            set { Doc_Id_ = value; }
        }

        public int Prod_Id
        {
            get { return Prod_Id_; }
            set { Prod_Id_ = value; }
        }

        public string Doc_Name
        {
            get { return Doc_Name_; }
            set { Doc_Name_ = value; }
        }

        public long Lut
        {
            get { return Lut_; }
            set { Lut_ = value; }
        }

        public int Is_Required
        {
            get { return Is_Required_; }
            set { Is_Required_ = value; }
        }
    }
}
