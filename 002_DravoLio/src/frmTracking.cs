/*
 * Looks up one consignment number and shows its tracking history and booking details in a report
 * window. The Track button handler loads the full city and shipment lists, checks the number,
 * calls a tracking web service with Basic authentication, and turns the returned JSON array into
 * history rows. It then asks ComplaintTicketsHelper for the consignment's booking record, resolves
 * origin, destination and service type against the lists loaded at the start, and binds both
 * tables to the OnlineTrackingNew report shown in a new frmView. Pressing Enter in the text box
 * moves focus on instead of submitting.
 */
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Net;
using System.Windows.Forms;
using eDAL;

namespace DravoLio
{
    public partial class frmTracking : Form
    {
        public frmTracking()
        {
            InitializeComponent();
        }
        /// <summary>
        /// Wired to the Track button's Click event in the designer, despite its name.
        /// </summary>
        private void cmd_Reprint_Click(object sender, EventArgs e)
        {

            // Both lists are fetched before the input check, so even a rejected number costs these
            // two loads; they are used later only to turn ids into names.
            CityHelper cityhelper = new CityHelper();
            List<City> cities = cityhelper.getAllClients(true);

            ShipmentHelper shipmentHelper = new ShipmentHelper();
            List<Shipment> shipments = shipmentHelper.getAllShipments();

            // Only the character count is checked: 12345678901 passes and so does any 11-character
            // text with letters, while 10 or 12 characters are rejected and focus returns to the
            // box.
            if (txt_cnno.Text.Length != 11)
            {
                MessageBox.Show("Please enter a valid Consignment No");
                txt_cnno.Focus();
                txt_cnno.Select();
                return;
            }

            // The number is appended to the query string exactly as typed, without encoding.
            string myParameters = "https://tracking.example:8082/api/trackops?cn=" + txt_cnno.Text;

            try
            {
                var objPass = "TRACKING_API_USER";
                var objPassword = "TRACKING_API_PASSWORD";

                //Read Credentials
                var objBasicCredentials = objPass + ":" + objPassword;
                // The header value is the Base64 of user:password encoded as ISO-8859-1 bytes, as
                // the Basic scheme expects.
                var objBasicAuthHeaderVal = Convert.ToBase64String(System.Text.Encoding.GetEncoding("ISO-8859-1").GetBytes(objBasicCredentials));

                //Call API service
                var objRequest = (HttpWebRequest)WebRequest.Create(new Uri(myParameters));
                objRequest.Headers.Add("Authorization", "Basic " + objBasicAuthHeaderVal);
                objRequest.Method = "GET"; // Get
                objRequest.ContentType = "text/json";
                objRequest.Accept = "text/json";

                System.Text.StringBuilder contents = new System.Text.StringBuilder();

                // HttpWebRequest throws WebException for error status codes such as 401 or 500, so
                // those land in the catch below; the OK check then only separates 200 from other
                // success codes, which show nothing.
                var objResponseOBJ = (HttpWebResponse)objRequest.GetResponse();


                if (objResponseOBJ.StatusCode == HttpStatusCode.OK)
                {
                    using (System.IO.StreamReader sr = new System.IO.StreamReader(objResponseOBJ.GetResponseStream(), System.Text.Encoding.UTF8))
                    {
                        //Loop through the Stream
                        char[] buffer = new char[4097];
                        // Reads up to 4096 characters at a time and appends them until Read
                        // returns 0 at the end of the stream.
                        int read = sr.Read(buffer, 0, 4096);

                        while (read > 0)
                        {
                            string data = new String(buffer, 0, read);
                            contents.Append(data);

                            read = sr.Read(buffer, 0, 4096);
                        }
                        // Parsing as JArray first means a body that is a JSON object, or not JSON
                        // at all, throws here and is reported by the catch.
                        JArray search_results = JArray.Parse(contents.ToString());


                        // Each array element becomes one Tracker; an empty array yields an empty
                        // history table, and the report is still shown.
                        var smartphones = JsonConvert.DeserializeObject<List<Tracker>>((search_results.ToString()));

                        DataTable cn_number_table = new DataTable();
                        DataTable CNinfoTable = new DataTable();
                        cn_number_table.Columns.Add("CN_Number", typeof(string));
                        cn_number_table.Columns.Add("DateTime", typeof(string));
                        cn_number_table.Columns.Add("Status", typeof(string));
                        cn_number_table.Columns.Add("Van/Courier", typeof(string));
                        cn_number_table.Columns.Add("Bag", typeof(string));
                        cn_number_table.Columns.Add("Pcs", typeof(string));
                        cn_number_table.Columns.Add("Weight", typeof(string));
                        cn_number_table.Columns.Add("Remarks", typeof(string));

                        foreach (var item in smartphones)
                        {
                            DataRow dr_cn = cn_number_table.NewRow();
                            // Each field maps null or empty to an empty string, so the report
                            // never receives a null cell from this table.
                            dr_cn["CN_Number"] = string.IsNullOrEmpty(item.CN_Number) ? "" : item.CN_Number;
                            dr_cn["DateTime"] = string.IsNullOrEmpty(item.Arrival_Date) ? "" : item.Arrival_Date;
                            dr_cn["Status"] = string.IsNullOrEmpty(item.Status_Detail) ? "" : item.Status_Detail;
                            dr_cn["Van/Courier"] = string.IsNullOrEmpty(item.Van_Courier) ? "" : item.Van_Courier;
                            dr_cn["Bag"] = string.IsNullOrEmpty(item.MBag_No) ? "" : item.MBag_No;
                            dr_cn["Pcs"] = string.IsNullOrEmpty(item.Pcs) ? "" : item.Pcs;
                            dr_cn["Weight"] = string.IsNullOrEmpty(item.Weight) ? "" : item.Weight;
                            dr_cn["Remarks"] = string.IsNullOrEmpty(item.Remarks) ? "" : item.Remarks;

                            cn_number_table.Rows.Add(dr_cn);
                        }

                        ComplaintTicketsHelper cnInfo = new ComplaintTicketsHelper();
                        // Looked up by the same text that was sent to the tracking service.
                        var abc = cnInfo.GetOnlineTrackingCnDetail(txt_cnno.Text);

                        // With no booking record, CNinfoTable is left with no columns and no rows
                        // but is still bound to the report below.
                        if (abc.CN != null)
                        {
                            CNinfoTable.Columns.Add("CN_Number", typeof(string));
                            CNinfoTable.Columns.Add("Origin", typeof(string));
                            CNinfoTable.Columns.Add("Destination", typeof(string));
                            CNinfoTable.Columns.Add("bookingDate", typeof(string));
                            CNinfoTable.Columns.Add("Weight", typeof(string));
                            CNinfoTable.Columns.Add("Pcs", typeof(string));
                            CNinfoTable.Columns.Add("shipper", typeof(string));
                            CNinfoTable.Columns.Add("shipperContact", typeof(string));
                            CNinfoTable.Columns.Add("ServiceType", typeof(string));
                            CNinfoTable.Columns.Add("ShipperAddress", typeof(string));
                            CNinfoTable.Columns.Add("Consignee", typeof(string));
                            CNinfoTable.Columns.Add("ConsigneeContact", typeof(string));
                            CNinfoTable.Columns.Add("ConsigneeAddress", typeof(string));
                            DataRow dr_cnInfo = CNinfoTable.NewRow();
                            dr_cnInfo["CN_Number"] = txt_cnno.Text;

                            // Int32.Parse throws on a non-numeric id, which the outer catch
                            // reports; an id with no matching city gives null from FirstOrDefault,
                            // stored below as an empty string.
                            var originCity = cities.Where(x => x.CITY_ID == Int32.Parse(abc.originId)).Select(x => x.CITY_NAME).FirstOrDefault();
                            var destinationCity = cities.Where(x => x.CITY_ID == Int32.Parse(abc.destinationId)).Select(x => x.CITY_NAME).FirstOrDefault();

                            // Service type is the Geo_Area_Type of the shipment whose
                            // Shipment_Code_Id matches the booking's shipment_type_id.
                            var servicetype = shipments.Where(x => x.Shipment_Code_Id == abc.shipment_type_id).Select(x => x.Geo_Area_Type).FirstOrDefault();

                            dr_cnInfo["Origin"] = string.IsNullOrEmpty(originCity) ? "" : originCity;
                            dr_cnInfo["Destination"] = string.IsNullOrEmpty(destinationCity) ? "" : destinationCity;
                            dr_cnInfo["bookingDate"] = string.IsNullOrEmpty(abc.BookingDate) ? "" : abc.BookingDate;
                            dr_cnInfo["Weight"] = string.IsNullOrEmpty(abc.Weight) ? "" : abc.Weight;
                            dr_cnInfo["Pcs"] = string.IsNullOrEmpty(abc.Pieces) ? "" : abc.Pieces;

                            dr_cnInfo["shipper"] = string.IsNullOrEmpty(abc.Shipper) ? "" : abc.Shipper;
                            dr_cnInfo["shipperContact"] = string.IsNullOrEmpty(abc.ShipperContact) ? "" : abc.ShipperContact;
                            dr_cnInfo["ShipperAddress"] = string.IsNullOrEmpty(abc.ShipperAddress) ? "" : abc.ShipperAddress;

                            dr_cnInfo["Consignee"] = string.IsNullOrEmpty(abc.Consignee) ? "" : abc.Consignee;
                            dr_cnInfo["ConsigneeContact"] = string.IsNullOrEmpty(abc.ConsigneeContact) ? "" : abc.ConsigneeContact;
                            dr_cnInfo["ConsigneeAddress"] = string.IsNullOrEmpty(abc.ConsigneeAddress) ? "" : abc.ConsigneeAddress;

                            dr_cnInfo["ServiceType"] = string.IsNullOrEmpty(servicetype) ? "" : servicetype;

                            CNinfoTable.Rows.Add(dr_cnInfo);

                        }

                        eDAL.Reports.OnlineTrackingNew cr = new eDAL.Reports.OnlineTrackingNew();

                        // The report's table order is fixed: table 1 takes the tracking history
                        // and table 0 the booking details, so swapping them binds data to the
                        // wrong sections.
                        cr.Database.Tables[1].SetDataSource(cn_number_table);
                        cr.Database.Tables[0].SetDataSource(CNinfoTable);

                        frmView f = new frmView();
                        f.CrystalReportViewer1.ReportSource = cr;
                        // Shown modeless, so each Track click opens another report window.
                        f.Show();

                    }
                }
            }
            catch (Exception exception)
            {
                // Shows only the message, without the stack trace.
                MessageBox.Show(exception.Message);
            }
        }

        private void txt_cnno_KeyDown(object sender, KeyEventArgs e)
        {
            // Enter is turned into Tab, moving focus to the next control in tab order, the Track
            // button, and SuppressKeyPress keeps the Enter from reaching the text box.
            if (e.KeyCode == Keys.Return)
            {
                SendKeys.Send("{Tab}");
                e.SuppressKeyPress = true;
            }
        }
    }
}
