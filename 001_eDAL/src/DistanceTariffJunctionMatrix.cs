/*
 * Groups the codes that pair with a set of rates: division, product, service, service category,
 * shipment code and payment type.
 */
namespace eDAL
{
    public class DistanceTariffJunctionMatrix
    {
        private string _Division_code;
        private string _Product_Code;
        private string _Service_Code;
        private string _Service_Category;
        /// <summary>
        /// An int that reads 0 when never set, whereas the download record carries this value as
        /// the string Shipment_Code_id.
        /// </summary>
        private int _Shipment_Code_ID;
        private string _PaymentType;

        public string Division_code { get => _Division_code; set => _Division_code = value; }
        public string Product_Code { get => _Product_Code; set => _Product_Code = value; }
        public string Service_Code { get => _Service_Code; set => _Service_Code = value; }
        public string Service_Category { get => _Service_Category; set => _Service_Category = value; }
        public int Shipment_Code_ID { get => _Shipment_Code_ID; set => _Shipment_Code_ID = value; }
        public string PaymentType { get => _PaymentType; set => _PaymentType = value; }
    }
}
