/*
 * Holds one return client row; GetCodReturnClients fills only the id and name, while
 * AddReturnClients writes four fields.
 */
namespace eDAL
{
    public class CODReturnClient
    {
        public long Client_Id { get; set; }
        public string Client_Name { get; set; }

        public long company_id { get; set; }
        public string brand_name { get; set; }

        public int Is_Deleted { get; set; }
        public long Lut { get; set; }
    }
}
