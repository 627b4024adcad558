/*
 * Carries one server address record between callers and the server_dns table.
 * ServerDNSHelper.AddNewDNS reads only Station_Id, which it binds as the city key, and
 * DNS_Local_Live, which it stores as the address. Id, DNS_Central and DNS_Local are plain values
 * that the shown helpers never read or fill.
 */
namespace eDAL
{
    public class ServerDNS
    {
        private int _id;
        private string _dns_central;
        private string _dns_local_live;
        private string _dns_local;
        private string _Station_Id;

        public int Id
        {
            set { _id = value; }
            get { return _id; }
        }
        public string DNS_Central
        {
            set { _dns_central = value; }
            get { return _dns_central; }
        }
        public string DNS_Local_Live
        {
            set { _dns_local_live = value; }
            get { return _dns_local_live; }
        }
        public string DNS_Local
        {
            set { _dns_local = value; }
            get { return _dns_local; }
        }
        public string Station_Id
        {
            set { _Station_Id = value; }
            get { return _Station_Id; }
        }
    }
}
