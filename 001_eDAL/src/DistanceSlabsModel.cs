/*
 * Plain holder for a distance slab: integer min and max, a range string, and zone and slab names,
 * unvalidated.
 */
namespace eDAL
{
    public class DistanceSlabsModel
    {
        public int min { get; set; }
        public int max { get; set; }
        public string range { get; set; }
        string _zoneName;
        string _slabName;
        public string ZoneName { get => _zoneName; set => _zoneName = value; }
        public string DistanceSlab { get => _slabName; set => _slabName = value; }
    }
}
