/*
 * Holds one commission row: product and shipment type, a commission value with its calculation
 * kind, integer min and max bounds, a city, and int flags. It is plain settable data with no
 * logic.
 */
namespace eDAL
{
    public class MtdCommsion
    {
        int _id;
        string _productname;
        string _commissioncalculation;
        int _shipmenttypeid;
        string _commision;
        int _minvalue;
        int _maxvalue;
        int _cityid;
        int _isdeleted;
        int _isaddkg;
        int _iscod;
        string _shipmenttype;
        int _isInternational;
        int _isAttest;

        public int Id { get => _id; set => _id = value; }
        public string Product_name { get => _productname; set => _productname = value; }
        public string Commision_calculation { get => _commissioncalculation; set => _commissioncalculation = value; }
        public int Shipment_type_id { get => _shipmenttypeid; set => _shipmenttypeid = value; }
        /// <summary>
        /// Commision is a string while its bounds are ints, so using it in arithmetic needs a
        /// conversion first.
        /// </summary>
        public string Commision { get => _commision; set => _commision = value; }
        /// <summary>
        /// Nothing enforces Min_value ≤ Max_value; both default to zero.
        /// </summary>
        public int Min_value { get => _minvalue; set => _minvalue = value; }
        public int Max_value { get => _maxvalue; set => _maxvalue = value; }
        public int City_id { get => _cityid; set => _cityid = value; }
        /// <summary>
        /// The Is_ flags are ints, so any value, not only 0 or 1, is accepted.
        /// </summary>
        public int Is_deleted { get => _isdeleted; set => _isdeleted = value; }
        public int Is_addkg { get => _isaddkg; set => _isaddkg = value; }
        public int Is_cod { get => _iscod; set => _iscod = value; }
        public string Shipment_type { get => _shipmenttype; set => _shipmenttype = value; }
        public int Is_international { get => _isInternational; set => _isInternational = value; }
        public int Is_attest { get => _isAttest; set => _isAttest = value; }

    }

}
