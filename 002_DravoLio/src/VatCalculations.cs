namespace DravoLio
{
    /// <summary>
    /// Marks a price-list name as tax inclusive (the booking amounts include GST).
    /// </summary>
    public static class VatCalculations
    {
        public static string AddTax(string name)
        {
            return name + " (Incl. GST)";
        }
    }
}
