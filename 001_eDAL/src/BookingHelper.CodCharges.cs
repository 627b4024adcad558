namespace eDAL
{
    public partial class BookingHelper
    {
        /// <summary>
        /// The COD service charge of a VAS entry: its local, same-zone or other-zone amount.
        /// </summary>
        public static double GetCODCharges(int vasId, double codAmount, VAS vas, string zoneId, string shipper)
        {
            return zoneId == "L" ? vas.LocalVas : vas.DifferentZoneVas;
        }
    }
}
