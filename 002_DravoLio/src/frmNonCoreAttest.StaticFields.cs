/*
 * Holds static state shared by every frmNonCoreAttest instance for the process lifetime.
 */
using System.Collections.Generic;
using System.Windows.Forms;
using eDAL;

namespace DravoLio
{
    public partial class frmNonCoreAttest : Form
    {
        public static ShipmentHelper clsShipment = new ShipmentHelper();

        /// <summary>
        /// Starts null until assigned elsewhere.
        /// </summary>
        private static List<MtdCity> listMtdCities = null;
    }
}
