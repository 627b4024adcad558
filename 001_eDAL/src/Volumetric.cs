/*
 * One consignment parcel's size and weight, with the parcel count and booked parcels beside it;
 * these are plain properties with no checks or unit conversion.
 */
namespace eDAL
{
    /// <summary>One parcel's dimensions for the VolWeight table.</summary>
    public class Volumetric
    {
        public string CN { get; set; }
        public int Count { get; set; }
        public int Booked_Parcels { get; set; }
        public double Length { get; set; }
        public double Width { get; set; }
        public double Height { get; set; }
        public double Weight { get; set; }
    }
}
