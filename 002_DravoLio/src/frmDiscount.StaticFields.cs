/*
 * Adds a city list field shared by every frmDiscount instance.
 */
using System.Collections.Generic;
using System.Windows.Forms;
using eDAL;
namespace DravoLio
{
    public partial class frmDiscount : Form
    {
        #region objects
        /// <summary>
        /// Starts null, so readers must handle the unset case.
        /// </summary>
        static List<MtdCity> listMtdCities = null;
        #endregion
    }
}
