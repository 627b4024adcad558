namespace DravoLio
{
    public static class enums
    {
        /// <summary>Shipment_Type_Id values the COD discount rules single out.</summary>
        public enum shipping_types
        {
            Documents = 1,
            Overland = 3
        }
    }
}
