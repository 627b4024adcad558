/*
 * Carries four text values as a request body: a city id, an area zone, a product code and a table
 * name. Each stays null until set, and none is validated here.
 */
namespace eDAL
{
    public class DistanceTariffApiPostModel
    {
        private string _CityId;
        public string CityId { get => _CityId; set => _CityId = value; }
        private string _AreaZone;
        public string AreaZone { get => _AreaZone; set => _AreaZone = value; }
        private string _ProductCode;
        public string ProductCode { get => _ProductCode; set => _ProductCode = value; }
        private string _TableName;
        public string TableName { get => _TableName; set => _TableName = value; }
    }
}
