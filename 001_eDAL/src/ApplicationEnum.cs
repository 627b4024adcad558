namespace eDAL
{
    public static class ApplicationEnum
    {
        /// <summary>Shipment_Code_Id values the discount forms test by name.</summary>
        public enum ShipmentType
        {
            PAKET = 20,
            MF_PICKUP = 27,
            PAYBACK = 44,
            PAYBACK_AD = 45,
            DUTIABLE = 46
        }
    }
}
