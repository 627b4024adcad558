/*
 * Predicates, key selectors and small filter classes for the COD discount form, each shaped as a
 * LINQ delegate: a one-element test, a key getter, a group-to-element picker or a GroupBy result
 * selector. Static members look only at their argument. Instance members read the form's combo
 * boxes and text boxes every time they run, so a deferred query sees the values present when it is
 * enumerated. The nested filter classes hold their inputs in public fields, which must be filled
 * before any of their methods runs. Selected-value reads throw on a missing or non-numeric
 * selection, except where Convert.ToInt16 turns null into 0.
 */
using eDAL;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;

namespace DravoLio
{
  public partial class frmCodElroliaCnDiscount : Form
  {
    static bool IsVasNotExpired(VAS x)
    {
      // Today's date goes through a "yyyy-MM-dd" string so its time part becomes midnight. The
      // comparison is strict, so a VAS expiring today counts as expired, and an ExpiryDate that
      // cannot be parsed throws FormatException.
      return DateTime.Parse(x.ExpiryDate) > DateTime.Parse(DateTime.Now.ToString("yyyy-MM-dd"));
    }

    static bool IsCodVas(VAS x)
    {
      // Exact, case-sensitive match on the type code.
      return x.Vas_Type == "COD";
    }

    /// <summary>
    /// Only two values are copied, and Discount_Calculation lands in the new object's
    /// Discount_Code, so a consumer reading Discount_Code gets the calculation value.
    /// </summary>
    static Discount SelectDiscountTitleAndCalculation(Discount x) => new Discount { Discount_Title = x.Discount_Title, Discount_Code = x.Discount_Calculation };

    static string GetDiscountTitle(Discount x)
    {
      return x.Discount_Title;
    }

    static string GetDiscountTitleForGroup(Discount x)
    {
      return x.Discount_Title;
    }

    static Discount FirstDiscountOfGroup(IGrouping<string, Discount> g)
    {
      // Groups built by GroupBy always hold at least one element, so First cannot throw here; it
      // keeps the earliest element in source order.
      return g.First();
    }

    static bool IsDestinationAllowed(CODCity x)
    {
      // A null value converts to 0 and is treated as not allowed; a string that is not numeric
      // throws FormatException.
      return Convert.ToInt16(x.is_destination_allowed) == 1;
    }

    static string GetCodCityId(CODCity c)
    {
      return c.id;
    }

    /// <summary>
    /// The (key, elements) signature matches GroupBy's result selector; the key is ignored and the
    /// first city in source order stands for its id.
    /// </summary>
    static CODCity FirstCodCityOfGroup(string key, IEnumerable<CODCity> c)
    {
      return c.FirstOrDefault();
    }

    static bool IsAllowedRmsShipment(Shipment x)
    {
      // Passes only RMS shipments whose code id is not one of the twelve listed ids; any other id,
      // including ones added later, passes.
      return x.Is_Rms && x.Shipment_Code_Id != 35 && x.Shipment_Code_Id != 36 && x.Shipment_Code_Id != 37 && x.Shipment_Code_Id != 38 && x.Shipment_Code_Id != 27 && x.Shipment_Code_Id != 28 && x.Shipment_Code_Id != 20 && x.Shipment_Code_Id != 33 && x.Shipment_Code_Id != 3 && x.Shipment_Code_Id != 42 && x.Shipment_Code_Id != 48 && x.Shipment_Code_Id != 49;
    }

    static bool IsDomesticShipment(Shipment x)
    {
      // Only exactly 0 counts as domestic; any other value is treated as international.
      return x.Is_International == 0;
    }

    /// <summary>
    /// Mutates the shipment in place with case-sensitive substring replacements in this order, so
    /// "YELLOW ZONE" becomes "LEOPARD ZONE" and "OVERNIGHT CZ" becomes "OVERNIGHT". A null
    /// Geo_Area_Type throws NullReferenceException.
    /// </summary>
    static void RenameGeoAreaTypesForDisplay(Shipment x)
    {
      x.Geo_Area_Type = x.Geo_Area_Type.Replace("YELLOW", "LEOPARD");
      x.Geo_Area_Type = x.Geo_Area_Type.Replace("ECONOMY", "DETAIN");
      x.Geo_Area_Type = x.Geo_Area_Type.Replace("OVERNIGHT CZ", "OVERNIGHT");
    }

    bool MatchesSelectedDiscountTitle(Discount x)
    {
      // Both sides are lower-cased, so "Eid Offer" matches "EID OFFER"; a null Discount_Title
      // throws.
      return x.Discount_Title.ToLower() == cmbDiscount.Text.ToString().ToLower();
    }

    static int GetShipmentTypeId(Discount x)
    {
      return x.Shipment_Type_Id;
    }

    static bool IsDestinationAllowedForCity(CODCity x)
    {
      return Convert.ToInt16(x.is_destination_allowed) == 1;
    }

    static string GetCodCityIdForCity(CODCity c)
    {
      return c.id;
    }

    static CODCity FirstCodCityOfCityGroup(string key, IEnumerable<CODCity> c)
    {
      return c.FirstOrDefault();
    }

    static bool IsTestingService(Discount x)
    {
      // Exact, case-sensitive title match.
      return x.Discount_Title == "TESTING SERVICE";
    }

    static Discount SelectDiscountCode(Discount x)
    {
      // The result carries only the code; every other property keeps its default value.
      return new Discount { Discount_Code = x.Discount_Code };
    }

    /// <summary>
    /// Unlike RenameGeoAreaTypesForDisplay, this maps "DETAIN" back to "ECONOMY" and leaves
    /// "OVERNIGHT CZ" untouched, while "YELLOW" still becomes "LEOPARD".
    /// </summary>
    static void RestoreGeoAreaTypes(Shipment x)
    {
      x.Geo_Area_Type = x.Geo_Area_Type.Replace("YELLOW", "LEOPARD");
      x.Geo_Area_Type = x.Geo_Area_Type.Replace("DETAIN", "ECONOMY");
    }

    static string GetVasEditable(VAS x)
    {
      return x.isEditable;
    }

    /// <summary>
    /// With no selected city, SelectedValue is null and ToString throws NullReferenceException; a
    /// non-numeric value throws FormatException.
    /// </summary>
    bool IsSelectedCityColorZone(ColorZone x)
    {
      return x.City_Id == Convert.ToInt32(cmb_Disc_City.SelectedValue.ToString());
    }

    static string GetColorZone(ColorZone x)
    {
      return x.Color_Zone;
    }

    bool IsSelectedCityColorZone2(ColorZone x)
    {
      return x.City_Id == Convert.ToInt32(cmb_Disc_City.SelectedValue.ToString());
    }

    static string GetColorZone2(ColorZone x)
    {
      return x.Color_Zone;
    }

    static string GetVasEditable2(VAS x)
    {
      return x.isEditable;
    }

    /// <summary>
    /// Static, so one list is shared by every instance of this form; it stays null until some code
    /// assigns it.
    /// </summary>
    static List<MtdCity> listMtdCities = null;
    bool IsSelectedShipmentType(Shipment a)
    {
      // Convert.ToInt16 turns a null SelectedValue into 0, so with nothing selected this compares
      // against 0 instead of throwing, unlike the city predicates.
      return a.Shipment_Code_Id == Convert.ToInt16(cmb_Disc_ship_type.SelectedValue);
    }

    bool IsSelectedCity(City x)
    {
      return x.CITY_ID == Convert.ToInt32(cmb_Disc_City.SelectedValue.ToString());
    }

    static string GetOverlandZone(City x)
    {
      return x.Overland_Zone;
    }

    static bool IsGeneralMtdRate(MtdRates x)
    {
      return x.Rate_Type == "GENERAL";
    }

    bool IsChargeWeightInMtdRange(MtdRates x)
    {
      // The text is parsed on every call and both bounds are inclusive: a weight of 5 matches a 5
      // to 10 band. Empty or non-numeric text throws FormatException.
      return Convert.ToDouble(txt_Disc_ChargeWeight.Text) >= x.Min_Value && Convert.ToDouble(txt_Disc_ChargeWeight.Text) <= x.Max_Value;
    }

    bool IsSelectedCityColorZone3(ColorZone x)
    {
      return x.City_Id == Convert.ToInt32(cmb_Disc_City.SelectedValue.ToString());
    }

    static string GetColorZone3(ColorZone x)
    {
      return x.Color_Zone;
    }

    bool IsBookingOfSelectedDiscount(CodDiscountBooking x)
    {
      // Case-insensitive title match against the discount combo's current text.
      return x.Discount_Title.ToLower() == cmbDiscount.Text.ToLower();
    }

    bool IsBookingOfSelectedDiscount2(CodDiscountBooking x)
    {
      return x.Discount_Title.ToLower() == cmbDiscount.Text.ToLower();
    }

    static double GetBookingWeight(CodDiscountBooking x)
    {
      return x.Weight;
    }

    bool IsSelectedCityColorZone4(ColorZone x)
    {
      return x.City_Id == Convert.ToInt32(cmb_Disc_City.SelectedValue.ToString());
    }

    static string GetColorZone4(ColorZone x)
    {
      return x.Color_Zone;
    }

    static string GetDiscountTitle2(Discount x)
    {
      return x.Discount_Title;
    }

    bool IsSelectedCity2(City x)
    {
      return x.CITY_ID == Convert.ToInt32(cmb_Disc_City.SelectedValue.ToString());
    }

    static string GetOverlandZone2(City x)
    {
      return x.Overland_Zone;
    }

    bool IsSelectedCityColorZone5(ColorZone x)
    {
      return x.City_Id == Convert.ToInt32(cmb_Disc_City.SelectedValue.ToString());
    }

    static string GetColorZone5(ColorZone x)
    {
      return x.Color_Zone;
    }

    bool IsSelectedCity3(City x)
    {
      return x.CITY_ID == Convert.ToInt32(cmb_Disc_City.SelectedValue.ToString());
    }

    static string GetOverlandZone3(City x)
    {
      return x.Overland_Zone;
    }

    bool IsSelectedCity4(City x)
    {
      return x.CITY_ID == Convert.ToInt32(cmb_Disc_City.SelectedValue.ToString());
    }

    static string GetOverlandZone4(City x)
    {
      return x.Overland_Zone;
    }

    static int GetDiscountMinValue(Discount x)
    {
      // The conversion to int drops any fractional part of Min_Value.
      return Convert.ToInt32(x.Min_Value);
    }

    static int GetDiscountMinValue2(Discount x)
    {
      return Convert.ToInt32(x.Min_Value);
    }

    bool IsSelectedDiscountAndShipmentType(Discount x)
    {
      // Upper-cases instead of lower-casing, and also needs the shipment type to equal the
      // selected type id.
      return x.Discount_Title.ToUpper() == cmbDiscount.Text.ToUpper() && x.Shipment_Type_Id == Convert.ToInt32(cmb_Disc_ship_type.SelectedValue.ToString());
    }

    static int GetDiscountMinValue3(Discount x)
    {
      return Convert.ToInt32(x.Min_Value);
    }

    static int GetDiscountMinValue4(Discount x)
    {
      return Convert.ToInt32(x.Min_Value);
    }

    bool IsSelectedDiscountAndShipmentType2(Discount x)
    {
      return x.Discount_Title.ToUpper() == cmbDiscount.Text.ToUpper() && x.Shipment_Type_Id == Convert.ToInt32(cmb_Disc_ship_type.SelectedValue.ToString());
    }

    static double GetDiscountMinValueAsDouble(Discount x)
    {
      // Keeps the fractional part of Min_Value, unlike the int variants.
      return Convert.ToDouble(x.Min_Value);
    }

    static int GetDiscountMinValue5(Discount x)
    {
      return Convert.ToInt32(x.Min_Value);
    }

    static int GetDiscountMinValue6(Discount x)
    {
      return Convert.ToInt32(x.Min_Value);
    }

    static double GetBookingWeight2(CodDiscountBooking x)
    {
      return x.Weight;
    }

    static double GetBookingAmount(CodDiscountBooking x)
    {
      return x.Amount;
    }

    static double GetBookingWeight3(CodDiscountBooking x)
    {
      return x.Weight;
    }

    static string GetColorZone6(ColorZone x)
    {
      return x.Color_Zone;
    }

    static string GetColorZone7(ColorZone x)
    {
      return x.Color_Zone;
    }

    static string GetOverlandZone5(City x)
    {
      return x.Overland_Zone;
    }

    bool IsSelectedCity5(City x)
    {
      return x.CITY_ID == Convert.ToInt32(cmb_Disc_City.SelectedValue.ToString());
    }

    static string GetOverlandZone6(City x)
    {
      return x.Overland_Zone;
    }

    static int GetDiscountMinValue7(Discount x)
    {
      return Convert.ToInt32(x.Min_Value);
    }

    static int GetDiscountMinValue8(Discount x)
    {
      return Convert.ToInt32(x.Min_Value);
    }

    static int GetDiscountMinValue9(Discount x)
    {
      return Convert.ToInt32(x.Min_Value);
    }

    static string GetColorZone8(ColorZone x)
    {
      return x.Color_Zone;
    }

    bool IsSelectedCityColorZone6(ColorZone x)
    {
      return x.City_Id == Convert.ToInt32(cmb_Disc_City.SelectedValue.ToString());
    }

    static string GetColorZone9(ColorZone x)
    {
      return x.Color_Zone;
    }

    static double GetBookingWeight4(CodDiscountBooking x)
    {
      return x.Weight;
    }

    static double GetBookingAmount2(CodDiscountBooking x)
    {
      return x.Amount;
    }

    bool IsSelectedCodCityWithShipment(CODCity x)
    {
      // Compares ids as strings against the selected value's text and leaves out rows whose
      // shipment_id is 0.
      return x.id == cmb_Disc_City.SelectedValue.ToString() && x.shipment_id != 0;
    }

    /// <summary>
    /// shp_ids must be set before ContainsShipment is used; a null list throws, and lookup is a
    /// linear scan.
    /// </summary>
    class ShipmentIdFilter
    {
      public List<int> shp_ids;
      public bool ContainsShipment(Shipment x)
      {
        return shp_ids.Contains(x.Shipment_Code_Id);
      }
    }

    static double GetVolumetricWeight(VolumetricWeight a)
    {
      return a.Weight;
    }

    static double GetVolumetricWeight2(VolumetricWeight a)
    {
      return a.Weight;
    }

    static double GetVolumetricWeight3(VolumetricWeight a)
    {
      return a.Weight;
    }

    bool IsMtdCityForSelectedRoute(MtdCity x)
    {
      // The destination is unboxed straight to int, so a SelectedValue boxed as any other type
      // throws InvalidCastException. The origin goes through Convert.ToInt32 instead.
      return x.Origin_Id == Convert.ToInt32(comFunction.d_city_id) && x.Dest_Id == (int)cmb_Disc_City.SelectedValue;
    }
    bool MatchesCouponNumber(CodDiscountBooking x)
    {
      // Exact, case-sensitive coupon match, unlike MatchesDiscountCode below, which ignores case.
      return x.Cupon_No == txt_Disc_Code.Text;
    }

    bool MatchesDiscountCode(CodDiscountBooking x)
    {
      return x.Discount_Code.ToLower() == txt_Disc_Code.Text.ToLower();
    }

    static int GetGstAmount(DataRow x)
    {
      // Field<int> needs the column to hold an int: DBNull throws InvalidCastException, and a
      // missing column throws ArgumentException.
      return x.Field<int>("Gst_Amount");
    }

    static string GetBookingDiscountTitle(CodDiscountBooking x)
    {
      return x.Discount_Title;
    }

    static string GetBookingCnNumber(CodDiscountBooking x)
    {
      return x.CN_NUMBER;
    }

    static string GetBookingDiscountTitle2(CodDiscountBooking x)
    {
      return x.Discount_Title;
    }

    static CodDiscountBooking FirstBookingOfGroup(IGrouping<string, CodDiscountBooking> g)
    {
      // Each group is non-empty, so First returns that group's earliest booking.
      return g.First();
    }

    static string GetBookingDiscountTitle3(CodDiscountBooking x)
    {
      return x.Discount_Title;
    }

    static string GetBookingCnNumber2(CodDiscountBooking x)
    {
      return x.CN_NUMBER;
    }

    /// <summary>
    /// city_ids must be assigned before ContainsCity runs.
    /// </summary>
    class CityIdFilter
    {
      public List<int> city_ids;
      public bool ContainsCity(City x)
      {
        return city_ids.Contains(x.CITY_ID);
      }
    }

    /// <summary>
    /// Both methods apply the same id test; vas is 0 until assigned, so an unset filter matches
    /// only a VAS with Id 0.
    /// </summary>
    class VasIdFilter
    {
      public int vas;
      public bool MatchesVas(VAS x)
      {
        return x.Id == vas;
      }
      public bool MatchesVas2(VAS x)
      {
        return x.Id == vas;
      }
    }

    class VasIdFilter2
    {
      public int vas;
      public bool MatchesVas(VAS x)
      {
        return x.Id == vas;
      }
      public bool MatchesVas2(VAS x)
      {
        return x.Id == vas;
      }
    }

    static string EscapeSingleQuotes(string i)
    {
      // Doubles each single quote, the escape for a single-quoted SQL literal: "O'Neil" becomes
      // "O''Neil". A null input throws.
      return i.Replace("'", "''");
    }

    static string EscapeSingleQuotes2(string i)
    {
      return i.Replace("'", "''");
    }

    bool IsSelectedShipmentType2(Shipment a)
    {
      return a.Shipment_Code_Id == Convert.ToInt16(cmb_Disc_ship_type.SelectedValue);
    }

    bool IsSelectedPieceShipmentType(Shipment a)
    {
      // Also requires Rate_Calculation to be exactly "PCS", so weight-rated shipments of the
      // selected type fail.
      return a.Shipment_Code_Id == Convert.ToInt16(cmb_Disc_ship_type.SelectedValue) && a.Rate_Calculation == "PCS";
    }

    bool IsSelectedShipmentType3(Shipment a)
    {
      return a.Shipment_Code_Id == Convert.ToInt16(cmb_Disc_ship_type.SelectedValue);
    }

    bool IsSelectedCity6(City x)
    {
      return x.CITY_ID == Convert.ToInt32(cmb_Disc_City.SelectedValue.ToString());
    }

    static string GetOverlandZone7(City x)
    {
      return x.Overland_Zone;
    }

    partial class DiscountFilter
    {
      /// <summary>
      /// These fields hold the inputs every predicate below compares against and must be set before
      /// the class is handed to a query.
      /// </summary>
      public string disc_text;
      public int shp_type;
      public int total_shp;
      public double shp_wgt;
      /// <summary>
      /// Gives the predicates live access to the form's cmbNts selection and pcs_count when they
      /// run.
      /// </summary>
      public frmCodElroliaCnDiscount form;
      public bool MatchesTitle(Discount x)
      {
        return x.Discount_Title.ToLower() == disc_text.ToLower();
      }
      public bool MatchesNtsCode(Discount x)
      {
        // Reads the NTS combo's selected value each call; a null selection throws.
        return x.Discount_Title.ToLower() == disc_text.ToLower() && x.Shipment_Type_Id == shp_type && x.Discount_Code == form.cmbNts.SelectedValue.ToString();
      }
      public bool InWeightRange(Discount x)
      {
        // Min_Value is truncated to an int but Max_Value is read as a double, so a fractional lower
        // bound such as 0.5 becomes 0 and a weight of 0.2 kg still matches; the bounds are
        // inclusive at both ends.
        return x.Discount_Title.ToLower() == disc_text.ToLower() && x.Shipment_Type_Id == shp_type && shp_wgt >= Convert.ToInt32(x.Min_Value) && shp_wgt <= Convert.ToDouble(x.Max_Value) && x.Is_AddKg == 0;
      }
      public bool InWeightRangeAddKg(Discount x)
      {
        // Same test as InWeightRange, but only rows with Is_AddKg set to 1 pass.
        return x.Discount_Title.ToLower() == disc_text.ToLower() && x.Shipment_Type_Id == shp_type && shp_wgt >= Convert.ToInt32(x.Min_Value) && shp_wgt <= Convert.ToDouble(x.Max_Value) && x.Is_AddKg == 1;
      }
      public bool InShipmentCountNoRegion(Discount x)
      {
        // Count bands: total_shp 15 matches Min 10 and Max 20, both ends inclusive. Only rows with
        // a null or empty Region pass.
        return x.Discount_Title.ToLower() == disc_text.ToLower() && x.Shipment_Type_Id == shp_type && total_shp >= Convert.ToInt32(x.Min_Value) && total_shp <= Convert.ToInt64(x.Max_Value) && string.IsNullOrEmpty(x.Region) && x.Is_AddKg == 0;
      }
      public bool InShipmentCountRegionA(Discount x)
      {
        // Only rows whose Region is exactly "A"; InShipmentCountRegionB below does the same for
        // "B".
        return x.Discount_Title.ToLower() == disc_text.ToLower() && x.Shipment_Type_Id == shp_type && total_shp >= Convert.ToInt32(x.Min_Value) && total_shp <= Convert.ToInt64(x.Max_Value) && x.Region == "A" && x.Is_AddKg == 0;
      }
      public bool InShipmentCountRegionB(Discount x)
      {
        return x.Discount_Title.ToLower() == disc_text.ToLower() && x.Shipment_Type_Id == shp_type && total_shp >= Convert.ToInt32(x.Min_Value) && total_shp <= Convert.ToInt64(x.Max_Value) && x.Region == "B" && x.Is_AddKg == 0;
      }
      public bool InPieceCount(Discount x)
      {
        // Uses the form's pcs_count as read when the predicate runs, not a value captured in this
        // filter.
        return x.Discount_Title.ToLower() == disc_text.ToLower() && x.Shipment_Type_Id == shp_type && form.pcs_count >= Convert.ToInt32(x.Min_Value) && form.pcs_count <= Convert.ToInt64(x.Max_Value) && x.Is_AddKg == 0;
      }
      public bool InPieceCount2(Discount x)
      {
        return x.Discount_Title.ToLower() == disc_text.ToLower() && x.Shipment_Type_Id == shp_type && form.pcs_count >= Convert.ToInt32(x.Min_Value) && form.pcs_count <= Convert.ToInt64(x.Max_Value) && x.Is_AddKg == 0;
      }
      public bool InWeightRangeDouble(Discount x)
      {
        return x.Discount_Title.ToLower() == disc_text.ToLower() && x.Shipment_Type_Id == shp_type && shp_wgt >= Convert.ToInt32(x.Min_Value) && shp_wgt <= Convert.ToDouble(x.Max_Value) && x.Is_AddKg == 0;
      }
      public bool InShipmentCount(Discount x)
      {
        return x.Discount_Title.ToLower() == disc_text.ToLower() && x.Shipment_Type_Id == shp_type && total_shp >= Convert.ToInt32(x.Min_Value) && total_shp <= Convert.ToInt64(x.Max_Value) && x.Is_AddKg == 0;
      }
      public bool InShipmentCount2(Discount x)
      {
        return x.Discount_Title.ToLower() == disc_text.ToLower() && x.Shipment_Type_Id == shp_type && total_shp >= Convert.ToInt32(x.Min_Value) && total_shp <= Convert.ToInt64(x.Max_Value) && x.Is_AddKg == 0;
      }
      public bool InWeightRangeDouble2(Discount x)
      {
        return x.Discount_Title.ToLower() == disc_text.ToLower() && x.Shipment_Type_Id == shp_type && shp_wgt >= Convert.ToInt32(x.Min_Value) && shp_wgt <= Convert.ToDouble(x.Max_Value) && x.Is_AddKg == 0;
      }
      public bool InWeightRangeDoubleAddKg(Discount x)
      {
        // The lower bound stays a double here, so a weight of 0.2 fails a 0.5 minimum, which the
        // truncating InWeightRangeAddKg would accept.
        return x.Discount_Title.ToLower() == disc_text.ToLower() && x.Shipment_Type_Id == shp_type && shp_wgt >= Convert.ToDouble(x.Min_Value) && shp_wgt <= Convert.ToDouble(x.Max_Value) && x.Is_AddKg == 1;
      }
      public bool InShipmentCount3(Discount x)
      {
        return x.Discount_Title.ToLower() == disc_text.ToLower() && x.Shipment_Type_Id == shp_type && total_shp >= Convert.ToInt32(x.Min_Value) && total_shp <= Convert.ToInt64(x.Max_Value) && x.Is_AddKg == 0;
      }
      public bool InShipmentCountAddKg(Discount x)
      {
        return x.Discount_Title.ToLower() == disc_text.ToLower() && x.Shipment_Type_Id == shp_type && total_shp >= Convert.ToInt32(x.Min_Value) && total_shp <= Convert.ToInt64(x.Max_Value) && x.Is_AddKg == 1;
      }
      public bool InWeightRangeDouble3(Discount x)
      {
        return x.Discount_Title.ToLower() == disc_text.ToLower() && x.Shipment_Type_Id == shp_type && shp_wgt >= Convert.ToInt32(x.Min_Value) && shp_wgt <= Convert.ToDouble(x.Max_Value) && x.Is_AddKg == 0;
      }
      public bool InWeightRangeDoubleAddKg2(Discount x)
      {
        return x.Discount_Title.ToLower() == disc_text.ToLower() && x.Shipment_Type_Id == shp_type && shp_wgt >= Convert.ToDouble(x.Min_Value) && shp_wgt <= Convert.ToDouble(x.Max_Value) && x.Is_AddKg == 1;
      }
      public bool InWeightRangeDoubleAddKg3(Discount x)
      {
        return x.Discount_Title.ToLower() == disc_text.ToLower() && x.Shipment_Type_Id == shp_type && shp_wgt >= Convert.ToDouble(x.Min_Value) && shp_wgt <= Convert.ToDouble(x.Max_Value) && x.Is_AddKg == 1;
      }
      public bool InShipmentCountExcludingGlmtd(Discount x)
      {
        // Same count band as InShipmentCount, minus rows coded "GLMTD"; InShipmentCountGlmtd keeps
        // only those, so the two split the same matches between them.
        return x.Discount_Title.ToLower() == disc_text.ToLower() && x.Shipment_Type_Id == shp_type && total_shp >= Convert.ToInt32(x.Min_Value) && total_shp <= Convert.ToInt64(x.Max_Value) && x.Discount_Code != "GLMTD" && x.Is_AddKg == 0;
      }
      public bool InShipmentCount4(Discount x)
      {
        return x.Discount_Title.ToLower() == disc_text.ToLower() && x.Shipment_Type_Id == shp_type && total_shp >= Convert.ToInt32(x.Min_Value) && total_shp <= Convert.ToInt64(x.Max_Value) && x.Is_AddKg == 0;
      }
      public bool InShipmentCountGlmtd(Discount x)
      {
        return x.Discount_Title.ToLower() == disc_text.ToLower() && x.Shipment_Type_Id == shp_type && total_shp >= Convert.ToInt32(x.Min_Value) && total_shp <= Convert.ToInt64(x.Max_Value) && x.Discount_Code == "GLMTD" && x.Is_AddKg == 0;
      }
    }
  }
}
