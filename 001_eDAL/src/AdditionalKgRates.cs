/*
 * Holds one rate row as plain get/set properties with no validation or behaviour: two long
 * identifiers, a decimal Rate, an int Geo_Area_Id, a string City_id and a long LUT. Each property
 * only reads or writes its private backing field, so any value is accepted, including null for
 * City_id.
 */
namespace eDAL
{
    public class AdditionalKgRates
    {
        private long add_Kg_Id;

        public long Add_Kg_Id
        {
            get { return add_Kg_Id; }
            set { add_Kg_Id = value; }
        } 
        private long client_Rate_Id;

        public long Client_Rate_Id
        {
            get { return client_Rate_Id; }
            set { client_Rate_Id = value; }
        }
        private decimal rate;

        public decimal Rate
        {
            get { return rate; }
            set { rate = value; }
        }
        private int geo_Area_Id;

        public int Geo_Area_Id
        {
            get { return geo_Area_Id; }
            set { geo_Area_Id = value; }
        }
        private string city_Id;

        public string City_id
        {
            get { return city_Id; }
            set { city_Id = value; }
        }
        private long lUT;

        public long LUT
        {
            get { return lUT; }
            set { lUT = value; }
        }
    }
}
