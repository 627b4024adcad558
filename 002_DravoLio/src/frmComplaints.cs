/*
 * Lets a user look up a booked consignment by its 11-character CN and save a complaint ticket for
 * it. The complaint nature, issue, service and priority are picked from lists served by
 * ComplaintTicketsHelper. The booking field links the steps: btnFetch_Click fills it from the
 * online tracking lookup, and btnSave_Click refuses to save until it holds a booking whose CN
 * matches the text box. The issue list depends on the chosen nature and is reloaded each time the
 * nature changes. Saving copies the form values and session ids from comFunction onto the booking,
 * then passes AddTicket a TicketsLogModel that carries the booking as JSON.
 */
using System;
using System.Windows.Forms;
using Newtonsoft.Json;
using eDAL;

namespace DravoLio
{
    /// <summary>
    /// Complaint ticket: a complaint about a booked CN, with the nature, issue, service and priority
    /// types that Update System downloads. The ticket is stored here and uploaded later.
    /// </summary>
    public partial class frmComplaints : Form
    {
        /// <summary>
        /// One helper instance serves every list lookup, the CN lookup and the final AddTicket
        /// call.
        /// </summary>
        private readonly ComplaintTicketsHelper helper = new ComplaintTicketsHelper();
        /// <summary>
        /// Set only by a successful fetch, and cleared at the start of each fetch and after each
        /// save; while it is null nothing can be saved.
        /// </summary>
        private ComplaintTicketBooking booking;

        public frmComplaints()
        {
            InitializeComponent();
        }

        private void frmComplaints_Load(object sender, EventArgs e)
        {
            try
            {
                // Display and value members are set before DataSource so the binding uses Name and
                // Id from the start; btnSave_Click casts SelectedValue to int, so Id must hold an
                // int.
                cmbService.DisplayMember = cmbPriority.DisplayMember = "Name";
                cmbService.ValueMember = cmbPriority.ValueMember = "Id";
                cmbService.DataSource = helper.GetServiceTypes();
                cmbPriority.DataSource = helper.GetPriorityTypes();
                cmbNature.DisplayMember = "Text";
                cmbNature.ValueMember = "value";
                cmbNature.DataSource = helper.Issuenaturelist();
                // An empty nature list leaves the form open, but saving is impossible because the
                // nature check in btnSave_Click fails.
                if (cmbNature.Items.Count == 0)
                    MessageBox.Show("No complaint types found. Please run Update System first.");
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        private void cmbNature_SelectedIndexChanged(object sender, EventArgs e)
        {
            // This also fires while the load handler binds the list; a selection that is not an
            // Issuenature, such as null, leaves the issue list unchanged.
            if (!(cmbNature.SelectedItem is Issuenature nature)) return;
            cmbIssue.DisplayMember = "Text";
            cmbIssue.ValueMember = "value";
            cmbIssue.DataSource = helper.GetIssueTypes(nature.value);
        }

        private void txtCN_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                // Suppressing the key press keeps Enter out of the text box, so Enter acts as a
                // click on Fetch.
                e.SuppressKeyPress = true;
                btnFetch.PerformClick();
            }
        }

        private void btnFetch_Click(object sender, EventArgs e)
        {
            // Clearing first means a rejected or failed lookup cannot leave behind a booking from
            // an earlier CN to be saved.
            booking = null;
            txtDetail.Text = "";
            if (txtCN.Text.Trim().Length != 11)
            {
                MessageBox.Show("Please enter a valid Consignment No");
                txtCN.Focus();
                return;
            }
            try
            {
                ComplaintTicketBooking b = helper.GetOnlineTrackingCnDetail(txtCN.Text.Trim());
                // A result with a null CN is treated as no booking found, and booking stays null.
                if (b.CN == null)
                {
                    MessageBox.Show("No booking found for this CN");
                    return;
                }
                booking = b;
                txtDetail.Text = "Booked: " + b.BookingDate + "   Weight: " + b.Weight + "   Pcs: " + b.Pieces + Environment.NewLine
                    + "Shipper: " + b.Shipper + "  " + b.ShipperContact + Environment.NewLine
                    + "Consignee: " + b.Consignee + "  " + b.ConsigneeContact + "  " + b.ConsigneeAddress;
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        private void btnSave_Click(object sender, EventArgs e)
        {
            // The CN comparison forces a new fetch if the box was edited after fetching: change
            // one digit after a fetch and booking.CN no longer matches, so the save is refused.
            if (booking == null || booking.CN != txtCN.Text.Trim())
            {
                MessageBox.Show("Please fetch the CN first");
                txtCN.Focus();
                return;
            }
            if (cmbNature.SelectedValue == null || cmbIssue.SelectedValue == null)
            {
                MessageBox.Show("Please select the nature and issue type");
                return;
            }
            if (txtName.Text.Trim().Length == 0 || txtContact.Text.Trim().Length == 0)
            {
                MessageBox.Show("Please enter complainant name and contact");
                txtName.Focus();
                return;
            }
            try
            {
                // TryParse leaves 0 when the session value is not a number, and the ticket is then
                // saved with city or user 0.
                int.TryParse(comFunction.d_city_id, out int cityId);
                int.TryParse(comFunction.U_Id, out int userId);
                booking.Nature = (int)cmbNature.SelectedValue;
                booking.IssueType = (int)cmbIssue.SelectedValue;
                // Service and priority are optional and fall back to 0 when nothing is selected;
                // the casts need int values.
                booking.Service = cmbService.SelectedValue == null ? 0 : (int)cmbService.SelectedValue;
                booking.Priority = cmbPriority.SelectedValue == null ? 0 : (int)cmbPriority.SelectedValue;
                booking.ComplaintName = txtName.Text.Trim();
                booking.ComplaintContact = txtContact.Text.Trim();
                booking.Content = txtContent.Text.Trim();
                booking.Comments = txtComments.Text.Trim();
                booking.cityid = cityId;
                booking.UserId = booking.CreatedBy = userId;
                booking.Express_Id = comFunction.Express_Id;
                // Every booking field must be set before this call, because Request_Body
                // serializes the whole booking as it stands at this point.
                int id = helper.AddTicket(new TicketsLogModel
                {
                    CN_Number = booking.CN,
                    Origin_id = booking.originId,
                    Destination_Id = booking.destinationId,
                    Complainant_Name = booking.ComplaintName,
                    Complainant_Contact = booking.ComplaintContact,
                    Content = booking.Content,
                    Comments = booking.Comments,
                    Priority = booking.Priority,
                    Service_Type = booking.Service,
                    Issue_Nature = booking.Nature,
                    Issue_Type = booking.IssueType,
                    Complaint_City_Id = cityId,
                    Express_Id = comFunction.Express_Id,
                    Request_Body = JsonConvert.SerializeObject(booking)
                });
                MessageBox.Show("Complaint ticket " + id + " saved");
                // Resets the form for the next ticket; the combo selections are kept.
                booking = null;
                txtCN.Text = txtDetail.Text = txtName.Text = txtContact.Text = txtContent.Text = txtComments.Text = "";
                txtCN.Focus();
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
