using System.Collections.Generic;
using eDAL;

namespace DravoLio
{
    /// <summary>
    /// HBL Konnect bill payments: the 1Link counter (inquiry, payment, local logs, wrapper service)
    /// for the services of the HBL Konnect provider in the bb_service_* tables.
    /// </summary>
    public partial class frmHBL : frm1Link
    {
        public frmHBL()
        {
            InitializeComponent();
        }

        protected override List<FinServices> LoadServices() => clsHelper.getFinServicesByProvider("HBL");
    }
}
