/*
 * Supplies the small predicates, field selectors and event handlers that the sales-point form
 * passes to list queries while pricing a shipment. They filter VAS charges, shipments, OSA weight
 * bands, colour zones and MTD rates. Many read the form's controls (city and shipment-type combo
 * boxes, charge-weight text), so a result depends on what is selected when the query runs. The
 * fuel VAS helpers come in three parallel sets: local, same zone and different zone. The sets
 * share the same shipment-type and weight-band tests and differ only in which charge column they
 * return.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
using Microsoft.Win32;
using eDAL;
using Newtonsoft.Json;
using System.Drawing.Imaging;
using System.Security.Cryptography;
using MySql.Data.MySqlClient;
using System.Net.Http;
using System.Linq;
using System.Data.SqlClient;
using System.Drawing.Printing;
using static System.Net.Mime.MediaTypeNames;
using Microsoft.VisualBasic.ApplicationServices;
using System.Security.Policy;
using System.Dynamic;
using Application = System.Windows.Forms.Application;
using CrystalDecisions.Windows.Forms;
using System.Security.Authentication;
using CrystalDecisions.Shared;

namespace DravoLio
{
    public partial class frmSalesPoint : Form
    {
        /// <summary>
        /// Static, so one list is shared by every instance of the form; it starts null until
        /// something assigns it.
        /// </summary>
        private static List<MtdCity> listMtdCities = null;

        /// <summary>
        /// Today is formatted to a date string and parsed back, which drops the time of day, so an
        /// expiry equal to today's date is not greater and counts as expired. An ExpiryDate that
        /// DateTime.Parse cannot read throws FormatException.
        /// </summary>
        static bool IsVasNotExpired(VAS x)
        {
            return (DateTime.Parse(x.ExpiryDate) > DateTime.Parse(DateTime.Now.ToString("yyyy-MM-dd")));
        }

        /// <summary>
        /// Only rows typed GENERAL pass, and ids 13, 15 and 16 are excluded even when typed
        /// GENERAL.
        /// </summary>
        static bool IsGeneralVas(VAS x)
        {
            return x.Vas_Type == "GENERAL" && x.Id != 13 && x.Id != 15 && x.Id != 16;
        }

        static bool IsRmsShipment(Shipment x)
        {
            // Both conditions must hold: an RMS shipment whose code id is 27, 28, 38 or 43 is
            // rejected.
            return x.Is_Rms && x.Shipment_Code_Id != 27 && x.Shipment_Code_Id != 28 && x.Shipment_Code_Id != 38 && x.Shipment_Code_Id != 43;
        }

        static bool IsDomesticShipment(Shipment x)
        {
            // Only the exact value 0 counts as domestic; any other value is treated as
            // international.
            return x.Is_International == 0;
        }

        /// <summary>
        /// Mutates the shipment in place. Replace matches substrings anywhere in the text, and a
        /// null Geo_Area_Type throws NullReferenceException.
        /// </summary>
        private static void RenameGeoAreaTypes(Shipment x)
        {
            x.Geo_Area_Type = x.Geo_Area_Type.Replace("YELLOW", "LEOPARD");
            x.Geo_Area_Type = x.Geo_Area_Type.Replace("DETAIN", "ECONOMY");
        }

        /// <summary>
        /// An empty rate box counts as 0, but the extra and MTD boxes go through double.Parse and
        /// throw if empty or non-numeric. The discounted rate is computed twice with the same
        /// formula, once for each text box.
        /// </summary>
        private void PromoSelectionChanged(object obj, EventArgs args)
        {
            ComboBox cxo = obj as ComboBox;
            var perValue = Convert.ToDouble(cxo.SelectedValue);
            double rateVal = !string.IsNullOrEmpty(txt_Rate.Text) ? double.Parse(txt_Rate.Text) : 0;
            // With a rate of 1000 and a promo value of 10, the result is 1000 - (10 * 10) = 900,
            // shown as "900.00".
            txt_FixRate.Text = (rateVal - ((rateVal / 100) * perValue)).ToString("N2");

            // The amount adds the extra and MTD charges to the discounted rate, so with 900, 50
            // and 25 it shows "975.00".
            txt_Amount.Text = ((rateVal - ((rateVal / 100) * perValue)) + double.Parse(txt_Extra.Text) + double.Parse(txt_Mtd_Amount.Text)).ToString("N2");
            // The percentage is read from cbxPromo rather than from the sender, and it is stored
            // before CalculateCompaign runs.
            compaigndiscountPercent =
                    double.Parse(cbxPromo.SelectedValue.ToString());
            CalculateCompaign();
        }

        static decimal? OsaRateOf(OSARate l)
        {
            return l.osa_rate;
        }

        static string IsEditableOf(VAS x)
        {
            return x.isEditable;
        }

        bool IsSelectedCityZone(ColorZone x)
        {
            // SelectedValue goes through ToString, so a null selection throws
            // NullReferenceException before the comparison.
            return x.City_Id == Convert.ToInt32(cmb_City.SelectedValue.ToString());
        }

        static String ColorZoneOf(ColorZone x)
        {
            return x.Color_Zone;
        }

        static bool IsExpressFuelVasLocal(VAS x)
        {
            // Matches FUEL rows for shipment types 2, 332 and 42 only.
            return (
                       (x.Shipment_Type_Id == 2 || x.Shipment_Type_Id == 332 || x.Shipment_Type_Id == 42) && x.Vas_Type == "FUEL");
        }

        static bool IsRange0To5000Local(VAS x)
        {
            // Bounds must match exactly; a band stored as 0 to 4999 would not match.
            return (x.Min_Value == 0 && x.Max_Value == 5000);
        }

        static int LocalVasOf(VAS x)
        {
            return x.LocalVas;
        }

        static bool IsOtherFuelVasLocal(VAS x)
        {
            // Matches FUEL rows for shipment types 17, 20 to 25, and 32.
            return ((x.Shipment_Type_Id == 17 || x.Shipment_Type_Id == 20 || x.Shipment_Type_Id == 21 ||
                     x.Shipment_Type_Id == 22 || x.Shipment_Type_Id == 23 || x.Shipment_Type_Id == 24 ||
                     x.Shipment_Type_Id == 25 || x.Shipment_Type_Id == 32) && x.Vas_Type == "FUEL");
        }

        static bool IsRange0To500Local(VAS x)
        {
            return (x.Min_Value == 0 && x.Max_Value == 500);
        }

        static int LocalVasOf2(VAS x)
        {
            return x.LocalVas;
        }

        static bool IsRange501To2000Local(VAS x)
        {
            return (x.Min_Value == 501 && x.Max_Value == 2000);
        }

        static int LocalVasOf3(VAS x)
        {
            return x.LocalVas;
        }

        static bool IsRange501To2000Local2(VAS x)
        {
            return (x.Min_Value == 501 && x.Max_Value == 2000);
        }

        static int LocalVasOf4(VAS x)
        {
            return x.LocalVas;
        }

        static bool IsRangeAbove2000Local(VAS x)
        {
            // The open-ended top band: the minimum must be exactly 2001, and any larger maximum is
            // accepted.
            return (x.Min_Value == 2001 && x.Max_Value > 2001);
        }

        static int LocalVasOf5(VAS x)
        {
            return x.LocalVas;
        }

        static bool IsRangeAbove2000Local2(VAS x)
        {
            return (x.Min_Value == 2001 && x.Max_Value > 2001);
        }

        static int LocalVasOf6(VAS x)
        {
            return x.LocalVas;
        }

        /// <summary>
        /// Uses the same test as the local set, but it is paired with SameZoneVasOf, so the charge
        /// comes from the same-zone column.
        /// </summary>
        static bool IsExpressFuelVasSameZone(VAS x)
        {
            return (
                       (x.Shipment_Type_Id == 2 || x.Shipment_Type_Id == 332 || x.Shipment_Type_Id == 42) && x.Vas_Type == "FUEL");
        }

        static bool IsRange0To5000SameZone(VAS x)
        {
            return (x.Min_Value == 0 && x.Max_Value == 5000);
        }

        static int SameZoneVasOf(VAS x)
        {
            return x.SameZoneVas;
        }

        static bool IsOtherFuelVasSameZone(VAS x)
        {
            return ((x.Shipment_Type_Id == 17 || x.Shipment_Type_Id == 20 || x.Shipment_Type_Id == 21 ||
                     x.Shipment_Type_Id == 22 || x.Shipment_Type_Id == 23 || x.Shipment_Type_Id == 24 ||
                     x.Shipment_Type_Id == 25 || x.Shipment_Type_Id == 32) && x.Vas_Type == "FUEL");
        }

        static bool IsRange0To500SameZone(VAS x)
        {
            return (x.Min_Value == 0 && x.Max_Value == 500);
        }

        static int SameZoneVasOf2(VAS x)
        {
            return x.SameZoneVas;
        }

        static bool IsRange501To2000SameZone(VAS x)
        {
            return (x.Min_Value == 501 && x.Max_Value == 2000);
        }

        static int SameZoneVasOf3(VAS x)
        {
            return x.SameZoneVas;
        }

        static bool IsRange501To2000SameZone2(VAS x)
        {
            return (x.Min_Value == 501 && x.Max_Value == 2000);
        }

        static int SameZoneVasOf4(VAS x)
        {
            return x.SameZoneVas;
        }

        static bool IsRangeAbove2000SameZone(VAS x)
        {
            return (x.Min_Value == 2001 && x.Max_Value > 2001);
        }

        static int SameZoneVasOf5(VAS x)
        {
            return x.SameZoneVas;
        }

        static bool IsRangeAbove2000SameZone2(VAS x)
        {
            return (x.Min_Value == 2001 && x.Max_Value > 2001);
        }

        static int SameZoneVasOf6(VAS x)
        {
            return x.SameZoneVas;
        }

        /// <summary>
        /// Uses the same test again, paired with the DifferentZoneVas selectors.
        /// </summary>
        static bool IsExpressFuelVasDifferentZone(VAS x)
        {
            return (
                       (x.Shipment_Type_Id == 2 || x.Shipment_Type_Id == 332 || x.Shipment_Type_Id == 42) && x.Vas_Type == "FUEL");
        }

        static bool IsRange0To5000DifferentZone(VAS x)
        {
            return (x.Min_Value == 0 && x.Max_Value == 5000);
        }

        static int DifferentZoneVasOf(VAS x)
        {
            return x.DifferentZoneVas;
        }

        static bool IsOtherFuelVasDifferentZone(VAS x)
        {
            return ((x.Shipment_Type_Id == 17 || x.Shipment_Type_Id == 20 || x.Shipment_Type_Id == 21 ||
                     x.Shipment_Type_Id == 22 || x.Shipment_Type_Id == 23 || x.Shipment_Type_Id == 24 ||
                     x.Shipment_Type_Id == 25 || x.Shipment_Type_Id == 32) && x.Vas_Type == "FUEL");
        }

        static bool IsRange0To500DifferentZone(VAS x)
        {
            return (x.Min_Value == 0 && x.Max_Value == 500);
        }

        static int DifferentZoneVasOf2(VAS x)
        {
            return x.DifferentZoneVas;
        }

        static bool IsRange501To2000DifferentZone(VAS x)
        {
            return (x.Min_Value == 501 && x.Max_Value == 2000);
        }

        static int DifferentZoneVasOf3(VAS x)
        {
            return x.DifferentZoneVas;
        }

        static bool IsRange501To2000DifferentZone2(VAS x)
        {
            return (x.Min_Value == 501 && x.Max_Value == 2000);
        }

        static int DifferentZoneVasOf4(VAS x)
        {
            return x.DifferentZoneVas;
        }

        static bool IsRangeAbove2000DifferentZone(VAS x)
        {
            return (x.Min_Value == 2001 && x.Max_Value > 2001);
        }

        static int DifferentZoneVasOf5(VAS x)
        {
            return x.DifferentZoneVas;
        }

        static bool IsRangeAbove2000DifferentZone2(VAS x)
        {
            return (x.Min_Value == 2001 && x.Max_Value > 2001);
        }

        static int DifferentZoneVasOf6(VAS x)
        {
            return x.DifferentZoneVas;
        }

        bool ContainsSelectedCity(string stringToCheck)
        {
            // This is a substring test, so an empty city text matches every string, and a short
            // city name can match inside a longer one.
            return stringToCheck.Contains(cmb_City.Text);
        }

        bool IsSelectedCityZone2(ColorZone x)
        {
            // The unboxing cast needs SelectedValue to hold a boxed int; a string or long value
            // throws InvalidCastException.
            return x.City_Id == (int)cmb_City.SelectedValue;
        }

        bool IsSelectedCityZone3(ColorZone x)
        {
            return x.City_Id == (int)cmb_City.SelectedValue;
        }

        static decimal? OsaRateOf2(OSARate l)
        {
            return l.osa_rate;
        }

        bool IsSelectedShipmentType(Shipment a)
        {
            // Convert.ToInt16 throws OverflowException if the selected value is outside the short
            // range.
            return a.Shipment_Code_Id == Convert.ToInt16(cmb_ship_type.SelectedValue);
        }

        bool IsSelectedPieceRatedType(Shipment a)
        {
            // The row must also be rated per piece ("PCS").
            return a.Shipment_Code_Id == Convert.ToInt16(cmb_ship_type.SelectedValue) && a.Rate_Calculation == "PCS";
        }

        static decimal? OsaRateOf3(OSARate l)
        {
            return l.osa_rate;
        }

        /// <summary>
        /// Puts the caret just after the characters typed so far. The mbox field must be set before
        /// MoveCaretToEnd is called.
        /// </summary>
        class MaskedBoxCaret
        {
            public MaskedTextBox mbox;

            public void MoveCaretToEnd()
            {
                // For two or fewer characters the non-space count is used directly, so "12" puts
                // the caret at 2.
                if (mbox.Text.Length <= 2)
                {
                    mbox.Select(mbox.Text.Replace(" ", "").Length, 0);
                }
                else
                {
                    // Literals are included while measuring so the position also counts mask
                    // separators. The format is then restored so Text goes back to excluding
                    // prompts and literals.
                    mbox.TextMaskFormat = MaskFormat.IncludeLiterals;
                    mbox.Select(mbox.Text.Replace(" ", "").Length, 0);
                    mbox.TextMaskFormat = MaskFormat.ExcludePromptAndLiterals;
                }
            }
        }

        /// <summary>
        /// The weight field must be set before the instance is used as a filter.
        /// </summary>
        class WeightRangeFilter
        {
            public double weight;

            public bool Contains(OSARate l)
            {
                // Both ends are inclusive: a band from 0.5 to 1.0 contains 1.0. If two bands share
                // a boundary, both match a weight on it.
                return (l.low_weight <= weight && l.heigh_weight >= weight);
            }
        }

        /// <summary>
        /// Set shp before using either method as a filter.
        /// </summary>
        class ShipmentTypeFilter
        {
            public int shp;

            public bool MatchesType(VAS x)
            {
                return x.Shipment_Type_Id == shp;
            }

            public bool MatchesFuelVas(VAS x)
            {
                // Narrows MatchesType to FUEL rows.
                return (x.Shipment_Type_Id == shp && x.Vas_Type == "FUEL");
            }
        }

        static double WeightOf(VolumetricWeight a)
        {
            return a.Weight;
        }

        static double WeightOf2(VolumetricWeight a)
        {
            return a.Weight;
        }

        static double WeightOf3(VolumetricWeight a)
        {
            return a.Weight;
        }

        static string IsEditableOf2(VAS x)
        {
            return x.isEditable;
        }

        bool IsSelectedCityZone4(ColorZone x)
        {
            return x.City_Id == Convert.ToInt32(cmb_City.SelectedValue.ToString());
        }

        static String ColorZoneOf2(ColorZone x)
        {
            return x.Color_Zone;
        }

        bool IsSelectedCityZone5(ColorZone x)
        {
            return x.City_Id == Convert.ToInt32(cmb_City.SelectedValue.ToString());
        }

        static String ColorZoneOf3(ColorZone x)
        {
            return x.Color_Zone;
        }

        static string IsEditableOf3(VAS x)
        {
            return x.isEditable;
        }

        void ChildForm_FormClosed(object s, FormClosedEventArgs e1)
        {
            // Closing the child form also closes this form.
            this.Close();
        }

        static bool IsGeneralMtdRate(MtdRates x)
        {
            // Keeps only MTD rates typed GENERAL.
            return x.Rate_Type == "GENERAL";
        }

        bool IsChargeWeightInMtdRange(MtdRates x)
        {
            return (Convert.ToDouble(txt_ChargeWeight.Text) >= x.Min_Value && Convert.ToDouble(txt_ChargeWeight.Text) <= x.Max_Value);
        }

        bool IsSelectedCityZone6(ColorZone x)
        {
            return x.City_Id == Convert.ToInt32(cmb_City.SelectedValue.ToString());
        }

        static String ColorZoneOf4(ColorZone x)
        {
            return x.Color_Zone;
        }

        bool IsSelectedMtdRoute(MtdCity x)
        {
            // The origin comes from comFunction.d_city_id and the destination from the city combo.
            // The unboxing cast throws InvalidCastException unless SelectedValue holds an int.
            return x.Origin_Id == Convert.ToInt32(comFunction.d_city_id) && x.Dest_Id == (int)cmb_City.SelectedValue;
        }

        void ChildForm_FormClosed2(object s, FormClosedEventArgs e1)
        {
            // Same behaviour as ChildForm_FormClosed: closing the child closes this form.
            this.Close();
        }
    }
}
