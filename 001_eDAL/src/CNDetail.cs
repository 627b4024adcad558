namespace eDAL
{
    /// <summary>
    /// The consignment a COD booking received; track stays empty when the booking failed.
    /// </summary>
    public class CNDetail
    {
        public string track { get; set; } = "";
    }
}
