/*
 * Fills a checked list from the product's non-core documents when the form loads, and appends " *"
 * to the required ones. Checked list index i always stands for docs[i], because the items are
 * added in docs order. On OK the form checks that every required document is ticked. It then
 * passes the full list, the ticked Doc_Ids and a flag to the owning attestation form, and closes.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using eDAL;

namespace DravoLio
{
    /// <summary>
    /// Document check list of an attestation product: OK passes only when every required document is
    /// ticked, and then tells the attestation form (its owner) which documents were handed in.
    /// </summary>
    public partial class frmNonCoreDocs : Form
    {
        private readonly int prodId;
        /// <summary>
        /// Stays null if loading throws, and OK then returns without doing anything.
        /// </summary>
        private List<NonCoreDocs> docs;

        public frmNonCoreDocs(int prod_id, int vendor_id)
        {
            InitializeComponent();
            prodId = prod_id;
        }

        private void frmNonCoreDocs_Load(object sender, EventArgs e)
        {
            try
            {
                docs = new NonCoreHelper().getAllNonCoreDocs(prodId);
                // Items must keep the docs order, because sorting or filtering them would break
                // the index match used on OK.
                foreach (NonCoreDocs d in docs)
                    chkDocs.Items.Add(d.Doc_Name + (d.Is_Required == 1 ? " *" : ""));
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        private void btnOk_Click(object sender, EventArgs e)
        {
            if (docs == null)
                return;
            List<int> ticked = chkDocs.CheckedIndices.Cast<int>().ToList();
            // Where's index overload pairs each doc with its list position, so docs [A required, B
            // optional] with ticked {1} finds A missing and warns.
            if (docs.Where((d, i) => d.Is_Required == 1 && !ticked.Contains(i)).Any())
            {
                MessageBox.Show("Please select all required documents.");
                return;
            }
            // If the form has no owner, or the owner is another type, nothing is handed back and
            // the form just closes.
            frmNonCoreAttest attest = Owner as frmNonCoreAttest;
            if (attest != null)
            {
                attest.listDocs = docs;
                // Ids come out in ticked-index order.
                attest.checkk_lst = ticked.Select(i => docs[i].Doc_Id).ToList();
                attest.Is_Required_Doc = true;
            }
            Close();
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            Close();
        }
    }
}
