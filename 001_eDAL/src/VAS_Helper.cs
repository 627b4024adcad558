using System.Collections.Generic;

namespace eDAL
{
    /// <summary>
    /// The VAS list of VASHelper, each entry tagged with the consignment it is assigned to.
    /// </summary>
    public class VAS_Helper
    {
        public List<VAS> GetAll(string cn)
        {
            List<VAS> list = new VASHelper().getAllVas();
            foreach (VAS v in list)
            {
                v.Consignment_No = cn;
            }
            return list;
        }
    }
}
