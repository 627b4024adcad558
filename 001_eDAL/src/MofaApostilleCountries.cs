/*
 * Pairs an integer id with a country name as plain settable data, unvalidated.
 */
namespace eDAL
{
    public class MofaApostilleCountries
    {
        int _id;
        string _countryname;

        public int id { get => _id; set => _id = value; }
        public string country_name { get => _countryname; set => _countryname = value; }
    }
}
