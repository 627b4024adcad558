namespace DravoLio
{
    /// <summary>Shipment ids frmCodElroliaCn names; express letters are not booked as COD.</summary>
    public enum ShipmentTypes
    {
        EXPRESS_LETTER = 18
    }
}
