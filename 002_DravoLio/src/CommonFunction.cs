using eDAL;

namespace DravoLio
{
    /// <summary>
    /// The logged-in express centre and city as an object, with the booking switches the single-CN
    /// save (frmCodElroliaCnDiscount.Add) reads: CN series are the downloaded local ranges (no web
    /// series), VAS rows are saved, no fuel charge is posted.
    /// </summary>
    public class CommonFunction
    {
        public int Express_Id = comFunction.Express_Id;
        public int Franchise_Id = comFunction.Express_Id;
        public string d_City_code;

        public void PostCityInformation()
        {
            d_City_code = comFunction.d_City_code;
        }

        public string Get_Ws_Value() => "0";

        public string Get_VAS_Status() => "1";

        public bool IsFuelCharged(int routeId, int areaId) => false;

        public void Mark_COD_Refference(int type, string source, string cn)
        {
            new DiscountHelper().TempUsedCodCN(cn);
        }
    }
}
