namespace eDAL
{
    /// <summary>An active client of a city, as listed for selection.</summary>
    public class Client
    {
        public string Clnt_Id { get; set; }
        public string Clnt_Name { get; set; }
    }
}
