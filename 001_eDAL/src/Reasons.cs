namespace eDAL
{
    /// <summary>A reason from the central list (/api/rms), kept in the local Reasons table.</summary>
    public class Reasons
    {
        public int Reason_Id { get; set; }
        public string Reason_Name { get; set; }
        public string Reason_Type { get; set; }
    }
}
