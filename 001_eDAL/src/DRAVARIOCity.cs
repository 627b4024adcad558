/*
 * Plain record holding a city's name and code alongside its country, state, and short and long
 * postal codes, all as strings.
 */
namespace eDAL
{
    public class DRAVARIOCity
    {
        public string Country_Code { get; set; }
        public string Country_Name { get; set; }
        public string State_Code { get; set; }
        public string State { get; set; }
        public string City_Name { get; set; }
        public string City_Code { get; set; }
        public string Short_Zip { get; set; }
        public string Long_Zip { get; set; }
    }
}
