/*
 * Collects a COD shipper's contact and bank details, checks the required fields, and posts them as
 * JSON to the merchant service. When the reply has status 1 and carries data, that data is given
 * the chosen city id, stored through CODHelper.addnewcustomer, and its shipment_id goes into
 * shppperid before the form closes. Every failure path shows a message and leaves the form open.
 * The Save button is off while the request is in progress.
 */
using System;
using System.Linq;
using System.Net.Http;
using System.Windows.Forms;
using eDAL;
using Newtonsoft.Json;

namespace DravoLio
{
    /// <summary>
    /// Registers a new COD shipper with the merchant service and keeps it in cod_shipper;
    /// shppperid holds the id the service gave, or "" when none was created.
    /// </summary>
    public partial class frmCodShipper : Form
    {
        /// <summary>
        /// Public so the caller can read it after the form closes; it stays "" when registration
        /// fails or the form is closed without saving.
        /// </summary>
        public string shppperid = "";

        public frmCodShipper()
        {
            InitializeComponent();
        }

        private void frmCodShipper_Load(object sender, EventArgs e)
        {
            try
            {
                CODHelper ch = new CODHelper();
                // Grouping by id keeps only the first city for each id, so a repeated id is listed
                // once.
                cmb_City.DataSource = ch.getCODCities().GroupBy(c => c.id, (k, g) => g.First()).ToList();
                cmb_City.DisplayMember = "name";
                cmb_City.ValueMember = "id";
                // No city is preselected; saving refuses to go on until one is chosen.
                cmb_City.SelectedIndex = -1;
                cmb_Bank.DataSource = ch.getAllBanks();
                cmb_Bank.DisplayMember = "bank_name_eng";
                cmb_Bank.ValueMember = "bank_id";
                // A bank is not required; with nothing selected, Convert.ToString of the null
                // SelectedValue sends "" as bank_id.
                cmb_Bank.SelectedIndex = -1;
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        private async void btnSave_Click(object sender, EventArgs e)
        {
            // The trimmed name must have at least three characters, so "Al" is rejected.
            if (txt_Name.Text.Trim().Length < 3) { MessageBox.Show("Name Required"); txt_Name.Focus(); return; }
            // MaskFull requires all eleven digits of the mask, and the number must begin with
            // "03".
            if (!txt_Mobile.MaskFull || !txt_Mobile.Text.StartsWith("03")) { MessageBox.Show("Invalid Mobile Number"); txt_Mobile.Focus(); return; }
            // The trimmed address needs more than 25 characters, so exactly 25 is rejected.
            if (txt_Address.Text.Trim().Length <= 25) { MessageBox.Show("Minimum Shipper Address Required 25 length"); txt_Address.Focus(); return; }
            if (cmb_City.SelectedIndex < 0) { MessageBox.Show("Select City!"); cmb_City.Focus(); return; }
            try
            {
                CODShipper cs = new CODShipper
                {
                    api_key = "YOUR_API_KEY",
                    api_password = "YOUR_API_PASSWORD",
                    shipment_contact_person = txt_Name.Text,
                    shipment_name = txt_Brand.Text,
                    shipment_phone = txt_Mobile.Text,
                    shipment_email = txt_Email.Text,
                    cnic = txt_Cnic.Text,
                    shipment_address = txt_Address.Text,
                    city_id = cmb_City.SelectedValue.ToString(),
                    bank_id = Convert.ToString(cmb_Bank.SelectedValue),
                    bank_account_no = txt_AccountNo.Text,
                    bank_account_title = txt_AccountTitle.Text,
                    bank_branch = txt_Branch.Text,
                    bank_account_iban_no = txt_Iban.Text,
                    created_by = comFunction.U_Id,
                    express_id = comFunction.Express_Id.ToString()
                };
                // Blocks a second click while the request is awaited; the finally block turns the
                // button back on on every path, including the early return.
                btnSave.Enabled = false;
                using (HttpClient client = new HttpClient())
                {
                    var content = new StringContent(JsonConvert.SerializeObject(cs), System.Text.Encoding.UTF8, "application/json");
                    var response = await client.PostAsync("https://merchantapi.courier.example/api/addShipper/format/json/", content);
                    CODShipperResponse rsp = JsonConvert.DeserializeObject<CODShipperResponse>(await response.Content.ReadAsStringAsync());
                    // Rejects a body that deserializes to null, any status other than 1, and a
                    // reply with no data.
                    if (rsp == null || rsp.status != 1 || rsp.data == null)
                    {
                        MessageBox.Show(rsp == null ? "Shipper not created!" : rsp.message);
                        return;
                    }
                    // The chosen city id is put on the returned data before it is stored locally.
                    rsp.data.city_id = cs.city_id;
                    // The local record is written only after the service has accepted the shipper;
                    // if this throws, shppperid stays "" and the catch shows the error.
                    new CODHelper().addnewcustomer(rsp.data, comFunction.Express_Id, Convert.ToInt32(comFunction.U_Id), Convert.ToInt32(cs.city_id));
                    shppperid = rsp.data.shipment_id;
                }
                MessageBox.Show("Shipper Created! Shipper Id: " + shppperid);
                // The form closes only on the success path.
                Close();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
            finally
            {
                btnSave.Enabled = true;
            }
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            Close();
        }
    }
}
