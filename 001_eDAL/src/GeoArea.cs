/*
 * Row shape of geo_area, filled from downloaded areas and written by GeoAreaHelper.UpdateGeoArea.
 */
namespace eDAL
{
    public class GeoArea
    {
        public int Geo_Area_Id { get; set; }
        public string Area_Code { get; set; }
        public string Area_Name { get; set; }
        public string Is_Zone { get; set; }
    }
}
