/*
 * Loads the client and destination-city lists when the form opens. Save validates the entry,
 * rejects a CN that `CODReturnHelper.checkCN` reports as already present, and copies the fields
 * into a `DropCNDetailsResponseData` for `addReturnCNtoDatabase`. It then adds a row to the
 * read-only grid. Every CN saved through one form instance carries the same `loadSheetId`.
 */
using System;
using System.Windows.Forms;
using eDAL;

namespace DravoLio
{
    /// <summary>
    /// Receives a returned COD consignment for a client and keeps it in cod_booking_dropship (RETURN).
    /// </summary>
    public partial class frmCODReturn : Form
    {
        /// <summary>
        /// Read once when the form is built, as 14 digits from year to second. Two forms opened in
        /// the same second get the same id.
        /// </summary>
        private readonly string loadSheetId = DateTime.Now.ToString("yyyyMMddHHmmss");

        public frmCODReturn()
        {
            InitializeComponent();
        }

        private void frmCODReturn_Load(object sender, EventArgs e)
        {
            try
            {
                cmb_Client.DataSource = new DropOffHelper().GetCodReturnClients_Local();
                cmb_Client.DisplayMember = "Client_Name";
                cmb_Client.ValueMember = "Client_Id";
                // Clearing the selection after binding means no client is chosen by default, so
                // the check in save makes the user pick one.
                cmb_Client.SelectedIndex = -1;
                cmb_City.DataSource = new CityHelper().getAllClients(true);
                cmb_City.DisplayMember = "CITY_NAME";
                cmb_City.ValueMember = "CITY_ID";
                cmb_City.SelectedIndex = -1;
                dt_Booked.Value = DateTime.Now;
            }
            catch (Exception ex)
            {
                // If either list fails to load, the combo can stay empty and save can never pass
                // validation.
                MessageBox.Show(ex.Message);
            }
        }

        private void btnSave_Click(object sender, EventArgs e)
        {
            string cn = txt_CN.Text.Trim();
            // A whitespace-only CN is rejected, and the trimmed value is the one saved. The other
            // text fields are stored untrimmed.
            if (cn == "") { MessageBox.Show("Please enter CN"); txt_CN.Focus(); return; }
            if (cmb_Client.SelectedIndex < 0) { MessageBox.Show("Please select client"); cmb_Client.Focus(); return; }
            if (cmb_City.SelectedIndex < 0) { MessageBox.Show("Please select destination city"); cmb_City.Focus(); return; }
            if (txt_ShipperName.Text.Trim() == "" || txt_ConsigneeName.Text.Trim() == "") { MessageBox.Show("Please enter shipper and consignee name"); return; }
            try
            {
                CODReturnHelper helper = new CODReturnHelper();
                // The duplicate check runs before the record is built, so a repeated CN leaves the
                // grid and fields untouched.
                if (helper.checkCN(cn))
                {
                    MessageBox.Show("CN " + cn + " already entered");
                    return;
                }
                // Pieces, weight and COD amount are passed as raw text, not parsed here. The
                // instruction text fills both the instruction and comment fields.
                DropCNDetailsResponseData d = new DropCNDetailsResponseData
                {
                    booked_packet_cn = cn,
                    accountNumber = cmb_Client.SelectedValue.ToString(),
                    shipperID = txt_ShipperId.Text,
                    shipment_name_eng = txt_ShipperName.Text,
                    shipment_phone = txt_ShipperPhone.Text,
                    shipment_address = txt_ShipperAddress.Text,
                    consignment_name_eng = txt_ConsigneeName.Text,
                    consignment_phone = txt_ConsigneePhone.Text,
                    consignment_address = txt_ConsigneeAddress.Text,
                    booked_packet_collect_amount = txt_CodAmount.Text,
                    booked_packet_no_piece = txt_Pcs.Text,
                    booked_packet_weight = txt_Weight.Text,
                    booked_packet_date = dt_Booked.Value.ToString("yyyy-MM-dd"),
                    destination_city_id = cmb_City.SelectedValue.ToString(),
                    origin_city_id = comFunction.d_city_id,
                    special_instruction = txt_Instruction.Text,
                    booked_packet_comments = txt_Instruction.Text
                };
                helper.addReturnCNtoDatabase(d, comFunction.Express_Id.ToString(), comFunction.U_Id, comFunction.d_city_id, true, DateTime.Now.ToString("yyyy-MM-dd"), loadSheetId, comFunction.U_Name);
                // The grid row is added only after the database call returns without throwing.
                dg_cns.Rows.Add(cn, d.shipment_name_eng, d.consignment_name_eng, d.booked_packet_no_piece, d.booked_packet_weight);
                MessageBox.Show("CN " + cn + " saved");
                // Only CN, consignee and COD amount are cleared. Client, city, date, shipper,
                // pieces, weight and instructions stay filled for the next entry.
                txt_CN.Text = txt_ConsigneeName.Text = txt_ConsigneePhone.Text = txt_ConsigneeAddress.Text = txt_CodAmount.Text = "";
                txt_CN.Focus();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            Close();
        }
    }
}
