/*
 * Plain country record with a code, name, numeric id, zone, and a zip-code flag held as text.
 */
namespace eDAL
{
    public class DRAVARIOCountry
    {
        public string Country_Code { get; set; }
        public string Country_Name { get; set; }
        public string HasZipCode { get; set; }
        public int Country_Id { get; set; }
        public string Country_Zone { get; set; }
    }
}
