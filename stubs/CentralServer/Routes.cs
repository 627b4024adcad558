using System.Text;
using System.Text.Json.Nodes;
using System.Xml.Linq;
using MySqlConnector;

static partial class Central
{
    const string G = "GET", P = "POST";
    static JsonNode Wrap(string prop, JsonArray rows, JsonNode error = null) => new JsonObject { ["status"] = 1, ["error"] = error ?? "", [prop] = rows };
    static JsonNode Lfs(JsonArray rows) => new JsonObject { ["status"] = 1, ["error"] = 0, ["totalrecords"] = rows.Count, ["data"] = rows };
    // The server clock as the program reads it: month/day/year and a 12-hour time with AM/PM (FrmNorroBexs checks "PM").
    static Resp Now() => Resp.Json(JsonValue.Create(DateTime.Now.ToString("M/d/yyyy h:mm:ss tt", System.Globalization.CultureInfo.InvariantCulture)));

    // path ("{}" = one segment, @p0...), the query names the call sends (sorted set; "*" any), handler.
    // In SQL, @Name is the query value of that name, @body the request body as a scalar.
    static readonly Route[] Routes =
    {
        new(G, "/api/DollarRate", "", DL("SELECT Rate, RMonth FROM dollar_rate ORDER BY id DESC")),
        new(G, "/api/City", "lut", DL("SELECT * FROM city WHERE LUT > @Lut AND Is_Delete = 0 ORDER BY CITY_ID")),
        new(G, "/api/City", "", DL("SELECT CITY_ID City_Id, CITY_NAME City_Name, BARCODE City_Short_Code, GW_City_Id FROM city WHERE Is_Delete = 1")),
        new(G, "/api/City/{}", "", DL("SELECT * FROM zone_color WHERE LUT > @p0")),
        new(G, "/api/City", "a,b", DL("SELECT * FROM dravario_country")),
        new(G, "/api/City", "a,b,c", DL("SELECT * FROM dravario_city")),
        new(G, "/api/OverlandZone", "lut", DL("SELECT * FROM overland_zone WHERE Lut > @LUT")),
        new(G, "/api/gst", "p", DL("SELECT * FROM province")),
        new(G, "/api/Gst", "", DL("SELECT * FROM gst_province")),
        new(G, "/api/norrobexcity", "", DL("SELECT * FROM city WHERE GW_City_Id > 0 AND Is_Delete = 0")),
        new(G, "/api/codreturnclient", "", DL("SELECT * FROM cod_return_client WHERE Is_Deleted = 0")),
        new(G, "/api/dropoffcnranges", "", DL("SELECT * FROM dropoff_cn_range")),
        new(G, "/api/ClientRate", "cityid,clientid,shipmentid", DL("SELECT * FROM client_rate WHERE Client_Id = @ClientId AND Shipment_Code_Id = @ShipmentId AND City_Id + 0 = @CityId + 0", null,
            ("ClientRateDetails", "SELECT * FROM client_rate_details WHERE Client_Rate_Id = @id", "Client_Rate_Id"),
            ("AddKgRates", "SELECT * FROM additional_kg_rates WHERE Client_Rate_Id = @id", "Client_Rate_Id"))),
        new(G, "/api/ClientRate", "a,b", DL("SELECT * FROM weight_range")),
        new(G, "/api/ClientRate", "", DL("SELECT * FROM geo_area")),
        new(G, "/api/Alert/{}", "", DL("SELECT * FROM alert WHERE Express_Id = @p0 AND Status = 1")),
        new(G, "/api/cms", "ptype", DL("SELECT Id, Name, IsActive FROM cms_list WHERE ptype = @ptype")),
        new(G, "/api/Users", "city,express", DL("SELECT * FROM users WHERE City_Id + 0 = @City + 0 AND Express_Id = @Express")),
        new(G, "/api/Insurance", "lut", DL("SELECT * FROM insurance WHERE LUT > @lut")),
        new(G, "/api/ShipmentType", "", DL("SELECT * FROM shipment_type")),
        new(G, "/api/Pral", "express_id,lut", DL("SELECT * FROM pral_pos WHERE Express_Id = @express_id AND LUT > @lut")),
        new(G, "/api/holidays", "", DL("SELECT * FROM holiday")),
        new(G, "/api/PaymentMode", "a,lut", DL("SELECT * FROM payment_mode WHERE Lut > @lut")),
        new(G, "/api/rmsbank", "lut", DL("SELECT * FROM bank WHERE Lut > @lut")),
        new(G, "/api/rms", "", DL("SELECT * FROM reason")),
        new(G, "/api/norrobex", "", DL("SELECT * FROM norrobex_sms")),
        new(G, "/api/norrobex", "a,lut", DL("SELECT * FROM norrobex_product WHERE LUT > @lut")),
        new(G, "/api/norrobex", "lut", DL("SELECT * FROM norrobex_category WHERE LUT > @lut AND IsActive = 1")),
        new(G, "/api/Booking", "express_id,lut", DL("SELECT * FROM cn_book WHERE Express_Id = @express_id AND LUT > @lut ORDER BY LUT")),
        new(G, "/api/codranges", "branch_id,lut", DL("SELECT * FROM cod_cn_range WHERE (@branch_id = 0 OR Station_Id + 0 = @branch_id) AND Lut > @lut")),
        new(G, "/CODTicketAPI/api/CODTicket/GetAllNatureTypes", "", DL("SELECT Value, Text, Remarks FROM complaint_nature", Lfs)),
        new(G, "/CODTicketAPI/api/CODTicket/GetIssueTypes/{}", "", DL("SELECT Value, Text, Remarks FROM complaint_issue_type WHERE Nature_Id = @p0", Lfs)),
        new(G, "/api/osarates", "", DL("SELECT * FROM osa_rate")),
        new(G, "/api/vas/getvas", "", DL("SELECT * FROM vas WHERE isDeleted = 0")),
        new(G, "/api/vas/GetFeulSurchageInt", "a", DL("SELECT * FROM fuel_surcharge")),
        new(G, "/api/vas/GetIntOSA", "a,n", DL("SELECT * FROM int_osa")),
        new(G, "/api/mtd", "a,b", DL("SELECT * FROM mtd_slot")),
        new(G, "/api/mtd", "a,b,lut", DL("SELECT * FROM mtd_rate WHERE Lut > @lut")),
        new(G, "/api/mtd", "a,b,lut,origin_id", DL("SELECT * FROM mtd_city WHERE NorroBex = 0 AND Origin_Id = @origin_id AND Lut > @lut")),
        new(G, "/api/mtd", "a,b,c,lut,origin_id", DL("SELECT * FROM mtd_city WHERE NorroBex = 1 AND (@origin_id = 0 OR Origin_Id = @origin_id) AND Lut > @lut")),
        new(G, "/api/MtdRefund", "a,b,c,express_id,lut", DL("SELECT * FROM mtd_refund WHERE Express_Id = @express_id AND Lut > @lut AND Is_Deleted = 0")),
        new(G, "/api/nts", "", DL("SELECT * FROM nts")),
        new(G, "/api/discount", "exp,lut", DL("SELECT * FROM discount WHERE Is_Cod = 0 AND Express_Id IN (0, @exp) AND Lut > @lut")),
        new(G, "/api/CodDiscount", "exp,lut", DL("SELECT * FROM discount WHERE Is_Cod = 1 AND Express_Id IN (0, @exp) AND Lut > @lut")),
        new(G, "/api/CreditDiscount", "a,lut", DL("SELECT * FROM discount_credit WHERE Lut > @lut")),
        new(G, "/api/DiscountDistance", "lut,origin_id", DL("SELECT * FROM discount_distance WHERE (@origin_id = 0 OR Origin_Id + 0 = @origin_id) AND Lut > @lut")),
        new(G, "/api/Golootlo", "cupon_no", DL("SELECT * FROM discount_cupon WHERE Cupon_No = @Cupon_no", rows => rows.Count > 0 ? rows[0].DeepClone() : null)),
        new(G, "/api/noncore", "a,lut", DL("SELECT * FROM noncore_vendor WHERE Lut > @lut")),
        new(G, "/api/noncore", "a,b,lut", DL("SELECT * FROM noncore_product WHERE Lut > @lut")),
        new(G, "/api/ServiceAttest", "lut", DL("SELECT * FROM noncore_doc WHERE Prod_Id = 0 AND Lut > @lut")),
        new(G, "/api/ServiceAttest", "a,lut", DL("SELECT * FROM noncore_doc WHERE Prod_Id > 0 AND Lut > @lut")),
        new(G, "/api/ServiceAttest", "a,b,lut", DL("SELECT * FROM noncore_rate WHERE Lut > @lut")),
        new(G, "/api/getBankList/format/json", "api_key,api_password", Merchant(DL("SELECT * FROM cod_bank", rows => Wrap("bank_list", rows)))),
        new(G, "/api/getAllCities/format/json", "api_key,api_password", Merchant(DL("SELECT * FROM cod_city", rows => Wrap("city_list", rows, 0)))),
        new(G, "/api/getShipperDetails/format/json", "api_key,api_password,request_param,request_value", Merchant(ShipperDetails)),
        new(G, "/api/ServerTime", "", _ => Task.FromResult(Now())),
        new(G, "/Svc/api/ServiceLocations/GetDateTime", "", _ => Task.FromResult(Now())),
        new(G, "/api/trackops", "cn", Track),
        new(G, "/api/MtdCommision", "city", DL("SELECT * FROM mtd_commision WHERE City_id IN (0, @city)")),
        new(G, "/api/DistanceSlabs", "", DL("SELECT * FROM distance_slab")),
        new(G, "/api/ApostilleCountries", "", DL("SELECT * FROM apostille_country")),
        new(G, "/api/DynamicTariff", "exp", DL("SELECT * FROM dynamic_tariff WHERE ExpressId IN ('0', @exp)")),
        new(G, "/downloads/{}", "", Download),
        new(G, "/", "*", _ => Task.FromResult(new Resp { Type = "text/html", Body = "<html><body>CentralServer stand-in</body></html>" })),

        new(P, "/api/Booking", "*", UL("booking")),
        new(P, "/api/ManualBooking", "*", UL("manual_booking")),
        new(P, "/api/discount", "*", UL("discount")),
        new(P, "/api/CodDiscount", "*", UL("cod_discount")),
        new(P, "/api/CodWithCN", "*", UL("cod_with_cn")),
        new(P, "/api/CodItems", "*", UL("cod_items")),
        new(P, "/api/CodShipper", "*", UL("cod_shipper")),
        new(P, "/api/NorroBex", "*", UL("norrobex")),
        new(P, "/api/VasDetail", "*", UL("vas_detail")),
        new(P, "/api/Mtd", "*", UL("mtd")),
        new(P, "/api/MtdRefund", "*", UL("mtd_refund")),
        new(P, "/api/ServiceAttest", "*", UL("service_attest")),
        new(P, "/api/NonCore", "*", UL("noncore")),
        new(P, "/api/NonCoreBookingDetail", "*", UL("noncore_detail")),
        new(P, "/api/CODDropOff", "*", UL("cod_dropoff")),
        new(P, "/api/Pral", "*", UL("pral")),
        new(P, "/api/PralItems", "*", UL("pral_items")),
        new(P, "/api/OneLinkTransLog", "*", UL("onelink_translog")),
        new(P, "/api/OneLinkInquiry", "*", UL("onelink_inquiry")),
        new(P, "/api/ComplaintTicket", "*", UL("complaint_ticket")),
        new(P, "/api/smslog", "*", UL("smslog")),
        new(P, "/api/WhatsApp", "*", UL("whatsapp")),
        new(P, "/api/1LinkWrapper/BillInquiry", "*", DL("SELECT '00' ResponseCode, company_code CompanyCode, consumer_no ConsumerNo, customer_name CustomerName, bill_status BillStatus, billing_month BillingMonth, "
            + "due_date DueDate, amount_within AmountWithinDueDate, amount_after AmountAfterDueDate, LPAD(FLOOR(RAND() * 1000000), 6, '0') STAN, 'Bill found' ResponseDetail FROM onelink_bill "
            + "WHERE company_code = JSON_VALUE(@body, '$.CompanyCode') AND consumer_no = JSON_VALUE(@body, '$.ConsumerNo')",
            rows => rows.Count > 0 ? rows[0].DeepClone() : new JsonObject { ["ResponseCode"] = "01", ["ResponseDetail"] = "Consumer number not found" })),
        new(P, "/api/1LinkWrapper/BillPayment", "*", OneLinkPay),
        new(P, "/api/IntlShipment", "*", UL("intl_shipment")),
        new(P, "/api/IntlInvoice", "*", UL("intl_invoice")),
        new(P, "/api/DRAVARIO", "*", UL("dravario")),
        new(P, "/api/CreditDiscount", "*", UL("credit_discount")),
        new(P, "/api/CODExpressBooking", "*", UL("cod_express_booking")),
        new(P, "/api/Log", "*", UL("log")),
        new(P, "/api/Sms", "*", UL("sms")),
        new(P, "/api/Sms/v2", "*", UL("sms_v2")),
        new(P, "/galdenix/api/Compaign/UpdateCompaign", "*", UL("compaign_use")),
        new(P, "/galdenix/api/Compaign/CheckCompaign", "*", DL("SELECT * FROM compaign WHERE COMPAIN_CODE = @body AND ISACTIVE = 1 ORDER BY EXPIRY_DATE DESC")),
        new(P, "/portal/api/Compaign/CheckCourier", "*", DL("SELECT * FROM courier WHERE COUR_ID = @body")),
        new(P, "/portal/api/Compaign/UpdateCourier", "*", DL("SELECT * FROM courier WHERE STATION_ID = @body")),
        new(P, "/courier/api/Compaign/UpdateCourier", "*", DL("SELECT * FROM courier WHERE STATION_ID = @body")),
        new(P, "/RMS_API/api/RMSSetup/RMSSyncReferenceCommonTable", "*", DistanceTariff),
        new(P, "/portal/api/MTDAPI/MTD_Claim_Payment", "*", MtdClaim),
        new(P, "/CLM/api/MTDAPI/MTD_Claim_Payment", "*", MtdClaim),
        new(P, "/webservice/bookPacket/format/json", "*", BookPacket),
        new(G, "/api/cod/booking/{}", "", r => Booked("cod_booking", r)),
        new(G, "/api/rtc/booking/{}", "", r => Booked("rtc_booking", r)),
        new(P, "/api/cod/booking", "*", r => Book("cod_booking", r)),
        new(P, "/api/rtc/booking", "*", r => Book("rtc_booking", r)),
        new(P, "/admin_api/DropOffCns", "*", DropOffCns),
        new(P, "/api/addShipper/format/json", "*", AddShipper),
        new(P, "/api/IMSFiscal/GetInvoiceNumberByModel", "*", Fiscal),
        new(P, "/", "*", Awb),
    };

    static async Task<bool> ApiUser(string api, string user, string pass)
    {
        await using var c = await Db();
        var cmd = Cmd(c, "SELECT COUNT(*) FROM api_users WHERE api = @a AND user_name = @u AND password = @w", null, ("@a", api), ("@u", user ?? ""), ("@w", pass ?? ""));
        return Convert.ToInt64(await cmd.ExecuteScalarAsync()) > 0;
    }

    static Func<Req, Task<Resp>> Merchant(Func<Req, Task<Resp>> inner) => async r =>
        await ApiUser("merchant", r.Q.GetValueOrDefault("api_key"), r.Q.GetValueOrDefault("api_password")) ? await inner(r)
            : Resp.Json(new JsonObject { ["status"] = 0, ["error"] = "Invalid API key or password" });

    static async Task<Resp> ShipperDetails(Req r)
    {
        var col = r.Q["request_param"] switch { "shipment_phone" => "shipment_phone", "shipment_id" => "shipment_id", _ => null };
        if (col == null) return Resp.Json(new JsonObject { ["status"] = 0, ["error"] = "unknown request_param" });
        await using var c = await Db();
        var rows = await Rows(c, $"SELECT * FROM cod_shipper WHERE {col} = @request_value", r);
        return Resp.Json(rows.Count == 0 ? new JsonObject { ["status"] = 0, ["error"] = "Shipper not found" }
            : new JsonObject { ["status"] = 1, ["error"] = "", ["data"] = rows[0].DeepClone() });
    }

    // frmCodShipper: the shipper as JSON (with api_key/api_password); a new shipment_id, the shipper echoed as data.
    static async Task<Resp> AddShipper(Req r)
    {
        var o = JsonNode.Parse(r.Text) as JsonObject;
        string S(string f) => o?[f]?.ToString() ?? "";
        JsonObject Fail(string e) => new() { ["status"] = 0, ["error"] = 1, ["message"] = e };
        if (!await ApiUser("merchant", S("api_key"), S("api_password"))) return Resp.Json(Fail("Invalid API key or password"));
        await using var c = await Db();
        if (Convert.ToInt64(await Cmd(c, "SELECT COUNT(*) FROM cod_shipper WHERE shipment_phone = @m", null, ("@m", S("shipment_phone"))).ExecuteScalarAsync()) > 0)
            return Resp.Json(Fail("Shipper with this mobile number already exists"));
        var id = Convert.ToString(await new MySqlCommand("SELECT COALESCE(MAX(shipment_id + 0), 70000) + 1 FROM cod_shipper", c).ExecuteScalarAsync());
        await Cmd(c, "INSERT INTO cod_shipper VALUES (@id, @n, @p, @e, @m, @a, @ct, @b, '', @an, @at, @br, @ib, '0', @cn, @a)", null, ("@id", id), ("@n", S("shipment_name")), ("@p", S("shipment_contact_person")),
            ("@e", S("shipment_email")), ("@m", S("shipment_phone")), ("@a", S("shipment_address")), ("@ct", S("city_id")), ("@b", S("bank_id")), ("@an", S("bank_account_no")),
            ("@at", S("bank_account_title")), ("@br", S("bank_branch")), ("@ib", S("bank_account_iban_no")), ("@cn", S("cnic"))).ExecuteNonQueryAsync();
        var data = (JsonObject)o.DeepClone();
        data.Remove("api_key"); data.Remove("api_password"); data["shipment_id"] = id;
        return Resp.Json(new JsonObject { ["status"] = 1, ["error"] = 0, ["message"] = "Shipper created", ["data"] = data });
    }

    static async Task<Resp> Track(Req r)
    {
        var auth = r.H.GetValueOrDefault("Authorization", "");
        string[] up = { "", "" };
        if (auth.StartsWith("Basic ", StringComparison.OrdinalIgnoreCase))
            try { up = Encoding.Latin1.GetString(Convert.FromBase64String(auth[6..].Trim())).Split(':', 2); } catch (FormatException) { }
        if (up.Length < 2 || !await ApiUser("tracking", up[0], up[1]))
            return Resp.Json(new JsonObject { ["Message"] = "Authorization has been denied for this request." }, 401);
        await using var c = await Db();
        return Resp.Json(await Rows(c, "SELECT * FROM tracker WHERE CN_Number = @cn ORDER BY ord = 0 DESC, ord", r));
    }

    /// <summary>Pays an unpaid bill of onelink_bill when the amount received is its within- or after-due-date amount, and records
    /// the paid sale where head office's 1Link report reads it (elrolia rms_bb_transaction + rms_noncore_booking, vendor 100 = 1Link,
    /// which carries the bills of every provider): under the counter's transaction id (Lpd_Ref_Id), service, staff code and express centre.</summary>
    static async Task<Resp> OneLinkPay(Req r)
    {
        var o = JsonNode.Parse(r.Text) as JsonObject ?? new JsonObject();
        string S(string f) => o[f]?.ToString() ?? "";
        await using var c = await Db();
        var paid = await Cmd(c, "UPDATE onelink_bill SET bill_status = 'P' WHERE company_code = @cc AND consumer_no = @cn AND bill_status = 'U' AND @amt IN (amount_within, amount_after)", null,
            ("@cc", S("CompanyCode")), ("@cn", S("ConsumerNo")), ("@amt", S("ReceivedAmount"))).ExecuteNonQueryAsync();
        o["ResponseCode"] = paid > 0 ? "00" : "02";
        o["ResponseDetail"] = paid > 0 ? "Bill paid" : "Bill not payable: unknown, already paid or another amount";
        if (paid > 0)
        {
            var n = await Next("onelink"); o["AuthID"] = n.ToString(); o["RRN"] = "RRN" + n;
            await Cmd(c, "REPLACE INTO elrolia.rms_bb_transaction VALUES (@id, 'Paid'); REPLACE INTO elrolia.rms_noncore_booking VALUES (@id, 100, @svc, CURDATE(), DATE_FORMAT(NOW(), '%H:%i'), @exp, @en, @cour, @sn, @cell, @amt)",
                null, ("@id", S("Lpd_Ref_Id")), ("@svc", S("ServiceId")), ("@exp", S("ExpressId")), ("@en", S("ExpressName")), ("@cour", S("StaffCode")), ("@sn", S("StaffName")),
                ("@cell", S("CustomerCell")), ("@amt", S("ReceivedAmount"))).ExecuteNonQueryAsync();
        }
        return Resp.Json(o);
    }

    /// <summary>A file of run/downloads (application update); a missing .zip is made as a small archive with one note.</summary>
    static Task<Resp> Download(Req r)
    {
        var f = Path.Combine(RunDir, "downloads", Path.GetFileName(r.Seg[0]));
        if (!File.Exists(f) && f.EndsWith(".zip", StringComparison.OrdinalIgnoreCase))
        {
            Directory.CreateDirectory(Path.GetDirectoryName(f));
            using var z = System.IO.Compression.ZipFile.Open(f, System.IO.Compression.ZipArchiveMode.Create);
            using var w = new StreamWriter(z.CreateEntry("update.txt").Open());
            w.Write($"{Path.GetFileName(f)} from the CentralServer stand-in, {DateTime.Now:yyyy-MM-dd}\n");
        }
        return Task.FromResult(File.Exists(f) ? new Resp { Type = "application/zip", Raw = File.ReadAllBytes(f) }
            : Resp.Json(new JsonObject { ["status"] = 0, ["message"] = "no such file" }, 404));
    }

    static async Task<Resp> DistanceTariff(Req r)
    {
        var o = JsonNode.Parse(r.Text) as JsonObject;
        var table = o?["TableName"]?.ToString();
        if (table is not ("lss_ref_zone_matrix" or "lss_ref_rate_matrix" or "lss_ref_junction_matrix"))
            return Resp.Json(new JsonObject { ["Status"] = 0, ["Data"] = new JsonArray(), ["Message"] = "Unknown table " + table });
        await using var c = await Db();
        var rows = await Rows(c, "SELECT * FROM distance_tariff WHERE TableName = @t AND orgn_city_id + 0 = @city + 0", null, ("@t", table), ("@city", o["CityId"]?.ToString() ?? "0"));
        foreach (JsonObject row in rows) row.Remove("TableName");
        return Resp.Json(new JsonObject { ["Status"] = 200, ["Data"] = rows, ["Message"] = "OK", ["ResponseType"] = "Success" });
    }

    static async Task<Resp> MtdClaim(Req r)
    {
        var o = JsonNode.Parse(r.Text) as JsonObject;
        if (o == null || string.IsNullOrWhiteSpace(o["CNNO"]?.ToString()) || (o["Amount"]?.GetValue<int>() ?? 0) <= 0)
            return Resp.Json(new JsonObject { ["Result"] = false, ["VoucherNumber"] = "", ["Message"] = "CNNO and a positive Amount are required" });
        var (err, _) = await Store("mtd_claim", new JsonArray(o.DeepClone()));
        if (err != null) return Resp.Json(new JsonObject { ["Result"] = false, ["VoucherNumber"] = "", ["Message"] = err });
        return Resp.Json(new JsonObject { ["Result"] = true, ["VoucherNumber"] = "JV-" + await Next("voucher"), ["Message"] = "Claim paid" });
    }

    static async Task<Resp> BookPacket(Req r)
    {
        var o = JsonNode.Parse(r.Text) as JsonObject;
        JsonObject Fail(string e) => new() { ["status"] = 0, ["error"] = e, ["track_number"] = "", ["slip_link"] = "" };
        if (o == null) return Resp.Json(Fail("bad request"));
        foreach (var f in new[] { "consignment_name_eng", "consignment_phone", "consignment_address", "destination_city" })
            if (string.IsNullOrWhiteSpace(o[f]?.ToString())) return Resp.Json(Fail(f + " is required"));
        if (!await ApiUser("merchant", o["api_key"]?.ToString(), o["api_password"]?.ToString()) && !await ApiUser("cod", o["api_key"]?.ToString(), o["api_password"]?.ToString()))
            return Resp.Json(Fail("Invalid API key or password"));
        var tn = (await Next("cod_cn")).ToString();
        o["track_number"] = tn;
        var (err, _) = await Store("cod_packet", new JsonArray(o.DeepClone()));
        if (err != null) return Resp.Json(Fail(err));
        return Resp.Json(new JsonObject { ["status"] = 1, ["error"] = "", ["track_number"] = tn, ["slip_link"] = "http://new.courier-cod.example/slip/" + tn, ["ntn_from"] = o["ntn_from"]?.DeepClone() });
    }

    // The merchant COD/RTC booking service (comFunction.codGetApiUrl ...): GET {cn} answers 404 until
    // the CN is booked; POST books the cn_number it names once.
    static async Task<Resp> Booked(string name, Req r)
    {
        await using var c = await Db();
        var n = Convert.ToInt64(await Cmd(c, "SELECT COUNT(*) FROM information_schema.tables WHERE table_schema = DATABASE() AND table_name = @t", null, ("@t", "ul_" + name)).ExecuteScalarAsync()) > 0
            ? Convert.ToInt64(await Cmd(c, $"SELECT COUNT(*) FROM `ul_{name}` WHERE k = @cn", null, ("@cn", r.Seg[^1])).ExecuteScalarAsync()) : 0;
        return n == 0 ? Resp.Json(new JsonObject { ["status"] = 0, ["message"] = "not booked" }, 404)
                      : Resp.Json(new JsonObject { ["status"] = 1, ["data"] = new JsonArray(new JsonObject { ["cn_number"] = r.Seg[^1] }) });
    }

    static async Task<Resp> Book(string name, Req r)
    {
        var o = JsonNode.Parse(r.Text) as JsonObject;
        var cn = o?["cn_number"]?.ToString();
        if (string.IsNullOrWhiteSpace(cn)) return Resp.Json(new JsonObject { ["status"] = 0, ["message"] = "cn_number is required" }, 400);
        var (err, _) = await Store(name, new JsonArray(o.DeepClone()));
        if (err != null) return Resp.Json(new JsonObject { ["status"] = 0, ["message"] = err }, 400);
        return Resp.Json(new JsonObject { ["status"] = 1, ["data"] = new JsonArray(new JsonObject { ["cn_number"] = cn, ["cn_type"] = name == "cod_booking" ? "Cod" : "Rtc" }) });
    }

    static async Task<Resp> DropOffCns(Req r)
    {
        var o = JsonNode.Parse(r.Text) as JsonObject;
        var cns = (o?["cn_number"] as JsonArray)?.Select(x => x?.ToString()).ToList() ?? new();
        JsonObject Fail(string e) => new() { ["success"] = false, ["error"] = new JsonArray(e), ["result"] = null };
        if (cns.Count == 0) return Resp.Json(Fail("cn_number is required"));
        if (!await ApiUser("cod", r.H.GetValueOrDefault("api_key"), r.H.GetValueOrDefault("api_secret_key"))) return Resp.Json(Fail("Invalid API key"));
        await using (var c = await Db())
        {
            await new MySqlCommand("CREATE TABLE IF NOT EXISTS ul_cod_packet (id BIGINT AUTO_INCREMENT PRIMARY KEY, k VARCHAR(64) NULL, h CHAR(40) NOT NULL UNIQUE, body LONGTEXT NOT NULL, received DATETIME NOT NULL, KEY(k))", c).ExecuteNonQueryAsync();
            foreach (var cn in cns)
                if (Convert.ToInt64(await Cmd(c, "SELECT COUNT(*) FROM ul_cod_packet WHERE JSON_VALUE(body, '$.track_number') = @cn", null, ("@cn", cn)).ExecuteScalarAsync()) == 0)
                    return Resp.Json(Fail($"CN {cn} is not a booked COD packet"));
        }
        var (err, _) = await Store("dropoff", new JsonArray(o.DeepClone()));
        if (err != null) return Resp.Json(Fail(err));
        return Resp.Json(new JsonObject { ["success"] = true, ["error"] = new JsonArray(), ["result"] = new JsonObject { ["found"] = true, ["loadsheet_id"] = "LS" + await Next("loadsheet") } });
    }

    static async Task<Resp> Fiscal(Req r)
    {
        var o = JsonNode.Parse(r.Text) as JsonObject;
        if (o == null || (o["POSID"]?.ToString() ?? "0") == "0")
            return Resp.Json(new JsonObject { ["InvoiceNumber"] = "", ["Code"] = "401", ["Response"] = "Invalid POSID", ["Errors"] = "POSID is required" }, 400);
        await Store("fiscal", new JsonArray(o.DeepClone()));
        var no = $"{o["POSID"]}{DateTime.Now:ddMMyyHHmm}{await Next("fiscal")}";
        return Resp.Json(new JsonObject { ["InvoiceNumber"] = no, ["Code"] = "100", ["Response"] = "Fiscal Invoice Number generated successfully.", ["Errors"] = null });
    }

    /// <summary>CommonHelpers.GetAwbNo: XML ShipmentRequest in, ShipmentResponse (or an error with Status) out.</summary>
    static async Task<Resp> Awb(Req r)
    {
        XDocument req;
        try { req = XDocument.Parse(r.Text); } catch (System.Xml.XmlException e) { return Err("Invalid XML: " + e.Message); }
        var root = req.Root;
        string V(params string[] path) { XElement e = root; foreach (var p in path) e = e?.Elements().FirstOrDefault(x => x.Name.LocalName == p); return e?.Value ?? ""; }
        if (root?.Name.LocalName != "ShipmentRequest") return Err("ShipmentRequest expected");
        if (V("Consignee", "CountryCode") == "") return Err("Consignee CountryCode is required");
        if (!decimal.TryParse(V("ShipmentDetails", "Weight"), System.Globalization.NumberStyles.Number, System.Globalization.CultureInfo.InvariantCulture, out var w) || w <= 0)
            return Err("Shipment weight must be above zero");
        var awb = (await Next("awb")).ToString();
        var reference = V("Reference", "ReferenceID");
        await Store("awb", new JsonArray(new JsonObject { ["CN_NUMBER"] = reference.Split('~')[0], ["awb"] = awb, ["request"] = r.Text }));
        var pdf = Convert.ToBase64String(Pdf($"AWB {awb}  Ref {reference}  To {V("Consignee", "City")} {V("Consignee", "CountryCode")}  {w} kg"));
        var x = new XElement("ShipmentResponse", new XElement("Note", new XElement("ActionNote", "Success")), new XElement("AirwayBillNumber", awb),
            new XElement("Reference", new XElement("ReferenceID", reference)), new XElement("LabelImage", new XElement("OutputFormat", "PDF"), new XElement("OutputImage", pdf)));
        return new Resp { Type = "text/xml; charset=utf-8", Body = "<?xml version=\"1.0\" encoding=\"UTF-8\"?>\n" + x };

        static Resp Err(string m) => new() { Type = "text/xml; charset=utf-8", Body = new XElement("ErrorResponse", new XElement("Response",
            new XElement("Status", new XElement("ActionStatus", "Error"), new XElement("Condition", new XElement("ConditionCode", "1001"), new XElement("ConditionData", m))))).ToString() };
    }

    static byte[] Pdf(string text)
    {
        text = text.Replace("\\", "").Replace("(", "[").Replace(")", "]");
        var objs = new[] { "<< /Type /Catalog /Pages 2 0 R >>", "<< /Type /Pages /Kids [3 0 R] /Count 1 >>",
            "<< /Type /Page /Parent 2 0 R /MediaBox [0 0 420 298] /Contents 4 0 R /Resources << /Font << /F1 5 0 R >> >> >>",
            null, "<< /Type /Font /Subtype /Type1 /BaseFont /Helvetica >>" };
        var stream = $"BT /F1 11 Tf 20 150 Td ({text}) Tj ET";
        objs[3] = $"<< /Length {stream.Length} >>\nstream\n{stream}\nendstream";
        var sb = new StringBuilder("%PDF-1.4\n");
        var offs = new List<int>();
        for (int i = 0; i < objs.Length; i++) { offs.Add(sb.Length); sb.Append($"{i + 1} 0 obj\n{objs[i]}\nendobj\n"); }
        int xref = sb.Length;
        sb.Append($"xref\n0 {objs.Length + 1}\n0000000000 65535 f \n");
        foreach (var o in offs) sb.Append($"{o:D10} 00000 n \n");
        sb.Append($"trailer\n<< /Size {objs.Length + 1} /Root 1 0 R >>\nstartxref\n{xref}\n%%EOF\n");
        return Encoding.ASCII.GetBytes(sb.ToString());
    }
}
