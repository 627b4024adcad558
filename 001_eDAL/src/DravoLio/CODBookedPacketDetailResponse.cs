/*
 * Holds the details of one booked cash-on-delivery packet as plain, mutable text values, grouped
 * into five nested record types: the packet itself, the company, the shipper, the consignee and
 * the tariff. The outer response only holds one reference to each group, and each group is a flat
 * set of string properties that read and write a private field with no checking or conversion. No
 * constructor runs any setup, so every group reference and every value is null until a caller or a
 * serializer assigns it, and nothing ties one group to another. Several names appear in more than
 * one group (company_id, fuel_factor_petrol, return_address and others), and each copy is stored
 * on its own.
 */
namespace DravoLio
{
    /// <summary>
    /// Root object for one packet's detail. Each of its five properties holds a reference to a
    /// nested group object, and any of them can be null. Code reading a value must check the group
    /// first: response.packet_data.booked_packet_cn throws NullReferenceException when packet_data
    /// was never assigned.
    /// </summary>
    public class CODBookedPacketDetailResponse
    {
        /// <summary>
        /// Backing fields start as null because no initializer or constructor creates the nested
        /// objects; assigning a group is the only way one comes to exist.
        /// </summary>
        private PacketData _packetData;
        private Company _company;
        private Shipper _shipper;
        private Consignment _consignment;
        /// <summary>
        /// The type name Tarrif and the property name tarrif are used as they stand; changing
        /// either spelling changes the public name that callers and any name-based mapping depend
        /// on.
        /// </summary>
        private Tarrif _tarrif;

        /// <summary>
        /// Packet data for this booked packet
        /// </summary>
        public PacketData packet_data
        {
            // Returns the stored reference itself, not a copy, because PacketData is a class.
            // Changes made through the returned object show up in this response, and two responses
            // given the same instance share every edit.
            get => _packetData;
            set => _packetData = value;
        }

        /// <summary>
        /// Company information for the booking
        /// </summary>
        public Company company
        {
            // Same reference behaviour as packet_data: the setter keeps whatever object is passed,
            // including null, and performs no validation of its contents.
            get => _company;
            set => _company = value;
        }

        /// <summary>
        /// Shipper information
        /// </summary>
        public Shipper shipper
        {
            // The Shipper group names its members with a shipment_ prefix rather than shipper_, so
            // look for shipment_name_eng and similar when searching for shipper values.
            get => _shipper;
            set => _shipper = value;
        }

        /// <summary>
        /// Consignment (consignee) information
        /// </summary>
        public Consignment consignment
        {
            // Holds the receiver's details; setting it to null removes the whole group, not just
            // its fields.
            get => _consignment;
            set => _consignment = value;
        }

        /// <summary>
        /// Tarrif used for charging
        /// </summary>
        public Tarrif tarrif
        {
            // Tariff values are a separate copy from the charge fields in PacketData; updating a
            // rate here does not recompute any amount stored on the packet.
            get => _tarrif;
            set => _tarrif = value;
        }

        /// <summary>
        /// Packet details inside the booked-packet JSON.
        /// </summary>
        public class PacketData
        {
            /// <summary>
            /// Every PacketData value, including weights, amounts, dates, ids and flags, is held as
            /// a string, so nothing is parsed or range-checked on assignment. A field that was
            /// never set reads as null, and a field set to empty text reads as an empty string, so
            /// callers can tell the two cases apart.
            /// </summary>
            private string _bookedPacketId;
            private string _dispatchDate;
            private string _bookedPacketDate;
            private string _bookedPacketOption;
            private string _bookedPacketCn;
            private string _cnShort;
            private string _bookedPacketWeight;
            private string _bookedPacketVolWeight;
            private string _bookedPacketVolWeightCal;
            private string _arivalDispatchWeight;
            private string _arivalDispatchWeightDate;
            private string _bookedPacketNoPiece;
            private string _bookedPacketCollectAmount;
            private string _bookedPacketOrderId;
            private string _originCountry;
            private string _originCity;
            private string _destinationCountry;
            private string _destinationCity;
            private string _companyId;
            private string _bookedPacketComments;
            private string _bookedPacketStatus;
            private string _packetReceivedBy;
            private string _cancelReason;
            private string _canceledBy;
            private string _codZoneId;
            private string _returnReason;
            private string _bookingTypeId;
            private string _bookedPacketCharges;
            private string _paymentReceived;
            private string _dateReturn;
            private string _returnBy;
            private string _isPaid;
            private string _invoiceChequeNo;
            private string _invoiceChequeDate;
            private string _packetCharges;
            private string _shipmentTypeId;
            private string _courierName;
            private string _courierId;
            private string _deliveryDate;
            private string _pickupBatchId;
            private string _bookedPacketGst;
            private string _fuelFactorPetrol;
            private string _fuelFactorDiesel;
            private string _fuelFactorJet;
            private string _fuelSercgCharges;
            private string _vendorPickupCharges;
            private string _cashHandlingCharges;
            private string _returnCharges;
            private string _vendorPickupStatus;
            private string _vendorPicked;
            private string _vendorFlg;
            private string _prepaidCod;
            private string _pushMsm;
            private string _recieverRelation;
            private string _courierReceivedAmount;
            private string _courierPaymentAmount;
            private string _courierCityId;
            private string _insuranceAmount;
            private string _isSpecialTariff;
            private string _customData;
            private string _loadsheetWeight;
            private string _returnAddress;
            private string _returnCity;
            private string _payWithoutPaymentReceived;
            private string _shipmentType;
            private string _slipLink;

            /// <summary>
            /// Internal booked-packet record id
            /// </summary>
            public string booked_packet_id
            {
                // Because ids are kept as text, leading zeros survive: "00123" stays "00123",
                // while int.Parse would turn it into 123. Compare ids as strings to avoid merging
                // distinct values.
                get => _bookedPacketId;
                set => _bookedPacketId = value;
            }

            /// <summary>
            /// Dispatch date (string as returned by API)
            /// </summary>
            public string dispatch_date
            {
                // The text is stored exactly as assigned; no date parsing happens here, so the
                // format and time zone are whatever the source supplied, and a malformed value
                // goes undetected until someone parses it.
                get => _dispatchDate;
                set => _dispatchDate = value;
            }

            /// <summary>
            /// Booking date (string as returned by API)
            /// </summary>
            public string booked_packet_date
            {
                get => _bookedPacketDate;
                set => _bookedPacketDate = value;
            }

            /// <summary>
            /// Booking option
            /// </summary>
            public string booked_packet_option
            {
                get => _bookedPacketOption;
                set => _bookedPacketOption = value;
            }

            /// <summary>
            /// Consignment note number
            /// </summary>
            public string booked_packet_cn
            {
                // The consignment note number and cn_short are two independent strings; setting
                // one does not derive or update the other.
                get => _bookedPacketCn;
                set => _bookedPacketCn = value;
            }

            /// <summary>
            /// Shortened consignment note
            /// </summary>
            public string cn_short
            {
                get => _cnShort;
                set => _cnShort = value;
            }

            /// <summary>
            /// Declared weight as string from API
            /// </summary>
            public string booked_packet_weight
            {
                // Weights stay strings, so ordering them as text gives the wrong result: "10"
                // sorts before "9" because the first characters '1' and '9' are compared. Convert
                // to a number before any comparison or arithmetic.
                get => _bookedPacketWeight;
                set => _bookedPacketWeight = value;
            }

            /// <summary>
            /// Volumetric weight string from API
            /// </summary>
            public string booked_packet_vol_weight
            {
                get => _bookedPacketVolWeight;
                set => _bookedPacketVolWeight = value;
            }

            /// <summary>
            /// The calculated volumetric weight is stored next to booked_packet_vol_weight, and
            /// nothing here keeps the two consistent or recomputes one from the other.
            /// </summary>
            public string booked_packet_vol_weight_cal
            {
                get => _bookedPacketVolWeightCal;
                set => _bookedPacketVolWeightCal = value;
            }

            /// <summary>
            /// Weight recorded at arrival/dispatch (string)
            /// </summary>
            public string arival_dispatch_weight
            {
                // The property name arival_dispatch_weight is used as spelled; since the public
                // name is what callers see, changing it breaks every caller that uses the existing
                // spelling.
                get => _arivalDispatchWeight;
                set => _arivalDispatchWeight = value;
            }

            /// <summary>
            /// Date of arrival/dispatch weight
            /// </summary>
            public string arival_dispatch_weight_date
            {
                get => _arivalDispatchWeightDate;
                set => _arivalDispatchWeightDate = value;
            }

            /// <summary>
            /// Number of pieces (string)
            /// </summary>
            public string booked_packet_no_piece
            {
                // The piece count is text; turning "3" into a number needs int.Parse or
                // int.TryParse, and TryParse returns false for null or empty input instead of
                // throwing.
                get => _bookedPacketNoPiece;
                set => _bookedPacketNoPiece = value;
            }

            /// <summary>
            /// Collected amount on the packet (string)
            /// </summary>
            public string booked_packet_collect_amount
            {
                // A monetary amount held as text. Parsing "1500.50" with decimal.Parse depends on
                // the current culture's decimal separator, so the same string can yield different
                // results on machines with different settings.
                get => _bookedPacketCollectAmount;
                set => _bookedPacketCollectAmount = value;
            }

            /// <summary>
            /// Order id from API
            /// </summary>
            public string booked_packet_order_id
            {
                // The order id is stored as given and may be null or empty; nothing here checks
                // that it is unique across packets.
                get => _bookedPacketOrderId;
                set => _bookedPacketOrderId = value;
            }

            /// <summary>
            /// Origin and destination are each split into separate country and city strings, with
            /// no cross-check that a city belongs to its country.
            /// </summary>
            public string origin_country
            {
                get => _originCountry;
                set => _originCountry = value;
            }

            public string origin_city
            {
                get => _originCity;
                set => _originCity = value;
            }

            public string destination_country
            {
                get => _destinationCountry;
                set => _destinationCountry = value;
            }

            public string destination_city
            {
                get => _destinationCity;
                set => _destinationCity = value;
            }

            /// <summary>
            /// This company_id is a separate field from Company.company_id and Tarrif.company_id;
            /// the three can hold different values because no code copies one into another.
            /// </summary>
            public string company_id
            {
                get => _companyId;
                set => _companyId = value;
            }

            public string booked_packet_comments
            {
                get => _bookedPacketComments;
                set => _bookedPacketComments = value;
            }

            /// <summary>
            /// The status is free text; no list of allowed values is enforced here, so any string,
            /// including null, is accepted.
            /// </summary>
            public string booked_packet_status
            {
                get => _bookedPacketStatus;
                set => _bookedPacketStatus = value;
            }

            public string packet_received_by
            {
                get => _packetReceivedBy;
                set => _packetReceivedBy = value;
            }

            /// <summary>
            /// cancel_reason and canceled_by are set on their own and do not change
            /// booked_packet_status; a packet can carry a cancel reason while its status says
            /// something else.
            /// </summary>
            public string cancel_reason
            {
                get => _cancelReason;
                set => _cancelReason = value;
            }

            public string canceled_by
            {
                get => _canceledBy;
                set => _canceledBy = value;
            }

            public string cod_zone_id
            {
                get => _codZoneId;
                set => _codZoneId = value;
            }

            public string return_reason
            {
                get => _returnReason;
                set => _returnReason = value;
            }

            public string booking_type_id
            {
                get => _bookingTypeId;
                set => _bookingTypeId = value;
            }

            /// <summary>
            /// booked_packet_charges and packet_charges are two distinct fields, and neither is
            /// computed from the fuel, handling, return or tax fields below.
            /// </summary>
            public string booked_packet_charges
            {
                get => _bookedPacketCharges;
                set => _bookedPacketCharges = value;
            }

            public string payment_received
            {
                get => _paymentReceived;
                set => _paymentReceived = value;
            }

            public string date_return
            {
                get => _dateReturn;
                set => _dateReturn = value;
            }

            public string return_by
            {
                get => _returnBy;
                set => _returnBy = value;
            }

            /// <summary>
            /// A yes/no value kept as a string, so any true/false meaning is left to the caller. A
            /// null value and an empty string both pass through unchanged and should be handled
            /// before testing for a specific value.
            /// </summary>
            public string is_paid
            {
                get => _isPaid;
                set => _isPaid = value;
            }

            public string invoice_cheque_no
            {
                get => _invoiceChequeNo;
                set => _invoiceChequeNo = value;
            }

            /// <summary>
            /// The cheque date is plain text like every other date here and is not checked against
            /// invoice_cheque_no.
            /// </summary>
            public string invoice_cheque_date
            {
                get => _invoiceChequeDate;
                set => _invoiceChequeDate = value;
            }

            public string packet_charges
            {
                get => _packetCharges;
                set => _packetCharges = value;
            }

            public string shipment_type_id
            {
                get => _shipmentTypeId;
                set => _shipmentTypeId = value;
            }

            /// <summary>
            /// Courier display name
            /// </summary>
            public string courier_name
            {
                get => _courierName;
                set => _courierName = value;
            }

            public string courier_id
            {
                get => _courierId;
                set => _courierId = value;
            }

            public string delivery_date
            {
                get => _deliveryDate;
                set => _deliveryDate = value;
            }

            public string pickup_batch_id
            {
                get => _pickupBatchId;
                set => _pickupBatchId = value;
            }

            /// <summary>
            /// The tax amount on the packet is stored separately from the percentage held in
            /// Company.company_gst_per and Tarrif.company_gst_per; nothing recomputes one from the
            /// other.
            /// </summary>
            public string booked_packet_gst
            {
                get => _bookedPacketGst;
                set => _bookedPacketGst = value;
            }

            /// <summary>
            /// The three fuel factor fields appear again in Tarrif under the same names, and the
            /// two copies are independent, so which one a caller reads decides which value is used.
            /// </summary>
            public string fuel_factor_petrol
            {
                get => _fuelFactorPetrol;
                set => _fuelFactorPetrol = value;
            }

            public string fuel_factor_diesel
            {
                get => _fuelFactorDiesel;
                set => _fuelFactorDiesel = value;
            }

            public string fuel_factor_jet
            {
                get => _fuelFactorJet;
                set => _fuelFactorJet = value;
            }

            /// <summary>
            /// fuel_sercg_charges is used as spelled; Tarrif has a related fuel_sercg_per, and no
            /// code here links the two values.
            /// </summary>
            public string fuel_sercg_charges
            {
                get => _fuelSercgCharges;
                set => _fuelSercgCharges = value;
            }

            /// <summary>
            /// vendor_pickup_charges also exists in Tarrif; each copy holds only what was assigned
            /// to it.
            /// </summary>
            public string vendor_pickup_charges
            {
                get => _vendorPickupCharges;
                set => _vendorPickupCharges = value;
            }

            public string cash_handling_charges
            {
                get => _cashHandlingCharges;
                set => _cashHandlingCharges = value;
            }

            public string return_charges
            {
                get => _returnCharges;
                set => _returnCharges = value;
            }

            public string vendor_pickup_status
            {
                get => _vendorPickupStatus;
                set => _vendorPickupStatus = value;
            }

            public string vendor_picked
            {
                get => _vendorPicked;
                set => _vendorPicked = value;
            }

            /// <summary>
            /// vendor_flg, vendor_picked and vendor_pickup_status are three separate strings;
            /// setting one does not change the others.
            /// </summary>
            public string vendor_flg
            {
                get => _vendorFlg;
                set => _vendorFlg = value;
            }

            public string prepaid_cod
            {
                get => _prepaidCod;
                set => _prepaidCod = value;
            }

            public string push_msm
            {
                get => _pushMsm;
                set => _pushMsm = value;
            }

            /// <summary>
            /// The name reciever_relation is used as spelled and has to be matched exactly by
            /// anything that reads or writes it by name.
            /// </summary>
            public string reciever_relation
            {
                get => _recieverRelation;
                set => _recieverRelation = value;
            }

            /// <summary>
            /// Courier received and payment amounts are separate text values, and no difference or
            /// balance between them is calculated here.
            /// </summary>
            public string courier_received_amount
            {
                get => _courierReceivedAmount;
                set => _courierReceivedAmount = value;
            }

            public string courier_payment_amount
            {
                get => _courierPaymentAmount;
                set => _courierPaymentAmount = value;
            }

            public string courier_city_id
            {
                get => _courierCityId;
                set => _courierCityId = value;
            }

            public string insurance_amount
            {
                get => _insuranceAmount;
                set => _insuranceAmount = value;
            }

            /// <summary>
            /// A flag held as text, stored apart from the Tarrif group, so the two can disagree.
            /// </summary>
            public string is_special_tariff
            {
                get => _isSpecialTariff;
                set => _isSpecialTariff = value;
            }

            /// <summary>
            /// custom_data is an opaque string; any structure inside it is not parsed or validated
            /// here.
            /// </summary>
            public string custom_data
            {
                get => _customData;
                set => _customData = value;
            }

            public string loadsheet_weight
            {
                get => _loadsheetWeight;
                set => _loadsheetWeight = value;
            }

            /// <summary>
            /// return_address also appears in Shipper; the packet copy and the shipper copy are
            /// stored separately.
            /// </summary>
            public string return_address
            {
                get => _returnAddress;
                set => _returnAddress = value;
            }

            public string return_city
            {
                get => _returnCity;
                set => _returnCity = value;
            }

            public string pay_without_payment_received
            {
                get => _payWithoutPaymentReceived;
                set => _payWithoutPaymentReceived = value;
            }

            /// <summary>
            /// Shipment type
            /// </summary>
            public string shipment_type
            {
                get => _shipmentType;
                set => _shipmentType = value;
            }

            /// <summary>
            /// Slip link string returned by API
            /// </summary>
            public string slip_link
            {
                // The slip link is kept as plain text and is not checked for form or reachability.
                get => _slipLink;
                set => _slipLink = value;
            }
        }

        /// <summary>
        /// Company (account) details
        /// </summary>
        public class Company
        {
            /// <summary>
            /// Company holds account details as strings, following the same rule as PacketData:
            /// each property passes straight to its own field, and a field that was never set is
            /// null.
            /// </summary>
            private string _companyId;
            private string _companyNameEng;
            private string _companyAddress1Eng;
            private string _companyAddress2Eng;
            private string _companyBillingAddress;
            private string _companyPickupAddress;
            private string _companyMobile;
            private string _companyPhone;
            private string _companyFax;
            private string _companyEmail;
            private string _companyWebsite;
            private string _companyAccountNo;
            private string _clientType;
            private string _companyGst;
            private string _companyNtn;
            private string _companyGstPer;
            private string _companyDiscount;

            /// <summary>
            /// This is the Company group's own copy of company_id, distinct from the copies in
            /// PacketData and Tarrif.
            /// </summary>
            public string company_id
            {
                get => _companyId;
                set => _companyId = value;
            }

            public string company_name_eng
            {
                get => _companyNameEng;
                set => _companyNameEng = value;
            }

            /// <summary>
            /// The two address lines and the billing and pickup addresses are four independent
            /// strings; none is filled from another when it is missing.
            /// </summary>
            public string company_address1_eng
            {
                get => _companyAddress1Eng;
                set => _companyAddress1Eng = value;
            }

            public string company_address2_eng
            {
                get => _companyAddress2Eng;
                set => _companyAddress2Eng = value;
            }

            public string company_billing_address
            {
                get => _companyBillingAddress;
                set => _companyBillingAddress = value;
            }

            public string company_pickup_address
            {
                get => _companyPickupAddress;
                set => _companyPickupAddress = value;
            }

            public string company_mobile
            {
                get => _companyMobile;
                set => _companyMobile = value;
            }

            public string company_phone
            {
                get => _companyPhone;
                set => _companyPhone = value;
            }

            public string company_fax
            {
                get => _companyFax;
                set => _companyFax = value;
            }

            public string company_email
            {
                get => _companyEmail;
                set => _companyEmail = value;
            }

            public string company_website
            {
                get => _companyWebsite;
                set => _companyWebsite = value;
            }

            public string company_account_no
            {
                get => _companyAccountNo;
                set => _companyAccountNo = value;
            }

            public string client_type
            {
                get => _clientType;
                set => _clientType = value;
            }

            public string company_gst
            {
                get => _companyGst;
                set => _companyGst = value;
            }

            public string company_ntn
            {
                get => _companyNtn;
                set => _companyNtn = value;
            }

            /// <summary>
            /// company_gst_per and company_discount are duplicated in Tarrif, and changing one copy
            /// leaves the other as it was.
            /// </summary>
            public string company_gst_per
            {
                get => _companyGstPer;
                set => _companyGstPer = value;
            }

            public string company_discount
            {
                get => _companyDiscount;
                set => _companyDiscount = value;
            }
        }

        /// <summary>
        /// Consignment (consignee / receiver) details
        /// </summary>
        public class Consignment
        {
            /// <summary>
            /// Consignment stores the receiver's details; as with the other groups, its fields are
            /// never trimmed or checked, so empty strings and nulls are kept as given.
            /// </summary>
            private string _consignmentId;
            private string _consignmentNameEng;
            private string _consignmentContactPerson;
            private string _consignmentEmail;
            private string _consignmentPhone;
            private string _consignmentPhoneTwo;
            private string _consignmentPhoneThree;
            private string _consignmentAddress;

            public string consignment_id
            {
                get => _consignmentId;
                set => _consignmentId = value;
            }

            public string consignment_name_eng
            {
                get => _consignmentNameEng;
                set => _consignmentNameEng = value;
            }

            public string consignment_contact_person
            {
                get => _consignmentContactPerson;
                set => _consignmentContactPerson = value;
            }

            public string consignment_email
            {
                get => _consignmentEmail;
                set => _consignmentEmail = value;
            }

            /// <summary>
            /// The three phone slots are filled independently; an empty consignment_phone is not
            /// replaced by consignment_phone_two or consignment_phone_three.
            /// </summary>
            public string consignment_phone
            {
                get => _consignmentPhone;
                set => _consignmentPhone = value;
            }

            public string consignment_phone_two
            {
                get => _consignmentPhoneTwo;
                set => _consignmentPhoneTwo = value;
            }

            public string consignment_phone_three
            {
                get => _consignmentPhoneThree;
                set => _consignmentPhoneThree = value;
            }

            public string consignment_address
            {
                get => _consignmentAddress;
                set => _consignmentAddress = value;
            }
        }

        /// <summary>
        /// Shipper / booking user information
        /// </summary>
        public class Shipper
        {
            /// <summary>
            /// Shipper keeps contact, bank and return details as strings; despite the type name,
            /// every contact property starts with shipment_.
            /// </summary>
            private string _shipmentId;
            private string _shipmentNameEng;
            private string _shipmentContactPerson;
            private string _shipmentEmail;
            private string _shipmentPhone;
            private string _shipmentAddress;
            private string _bankId;
            private string _bankAccountNo;
            private string _bankAccountTitle;
            private string _bankBranch;
            private string _bankAccountIbanNo;
            private string _cnic;
            private string _returnAddress;
            private string _isSettlement;

            /// <summary>
            /// The shipment_ prefix is part of the public name, so renaming these to shipper_
            /// changes what callers must use.
            /// </summary>
            public string shipment_id
            {
                get => _shipmentId;
                set => _shipmentId = value;
            }

            public string shipment_name_eng
            {
                get => _shipmentNameEng;
                set => _shipmentNameEng = value;
            }

            public string shipment_contact_person
            {
                get => _shipmentContactPerson;
                set => _shipmentContactPerson = value;
            }

            public string shipment_email
            {
                get => _shipmentEmail;
                set => _shipmentEmail = value;
            }

            public string shipment_phone
            {
                get => _shipmentPhone;
                set => _shipmentPhone = value;
            }

            public string shipment_address
            {
                get => _shipmentAddress;
                set => _shipmentAddress = value;
            }

            /// <summary>
            /// The bank fields are stored separately and nothing checks that the account number,
            /// IBAN and title belong together.
            /// </summary>
            public string bank_id
            {
                get => _bankId;
                set => _bankId = value;
            }

            public string bank_account_no
            {
                get => _bankAccountNo;
                set => _bankAccountNo = value;
            }

            public string bank_account_title
            {
                get => _bankAccountTitle;
                set => _bankAccountTitle = value;
            }

            public string bank_branch
            {
                get => _bankBranch;
                set => _bankBranch = value;
            }

            public string bank_account_iban_no
            {
                get => _bankAccountIbanNo;
                set => _bankAccountIbanNo = value;
            }

            /// <summary>
            /// The cnic value is kept as text, so leading zeros or separators stay as entered.
            /// </summary>
            public string cnic
            {
                get => _cnic;
                set => _cnic = value;
            }

            /// <summary>
            /// The Shipper group's own return address, separate from PacketData.return_address.
            /// </summary>
            public string return_address
            {
                get => _returnAddress;
                set => _returnAddress = value;
            }

            /// <summary>
            /// A settlement flag held as a string; interpreting it is left to the caller.
            /// </summary>
            public string is_settlement
            {
                get => _isSettlement;
                set => _isSettlement = value;
            }
        }

        /// <summary>
        /// Tariff / pricing details
        /// </summary>
        public class Tarrif
        {
            /// <summary>
            /// Tarrif holds pricing settings as strings, so rates and percentages have to be parsed
            /// before any charge is computed, and nothing in this class performs that calculation.
            /// </summary>
            private string _tariffId;
            private string _creationType;
            private string _companyId;
            private string _applicableDate;
            private string _createdBy;
            private string _createdAt;
            private string _deliveryType;
            private string _deliveryRate;
            private string _returnType;
            private string _returnRate;
            private string _insuranceEnable;
            private string _insuranceType;
            private string _insuranceAboveType;
            private string _insuranceAboveRate;
            private string _vendorPickupCharges;
            private string _companyGstPer;
            private string _companyDiscount;
            private string _fuelOption;
            private string _fuelSercgPer;
            private string _fuelFactorPetrol;
            private string _fuelFactorDiesel;
            private string _fuelFactorJet;

            /// <summary>
            /// The property is spelled tariff_id while the class is spelled Tarrif; both names are
            /// used as they stand.
            /// </summary>
            public string tariff_id
            {
                get => _tariffId;
                set => _tariffId = value;
            }

            public string creation_type
            {
                get => _creationType;
                set => _creationType = value;
            }

            public string company_id
            {
                get => _companyId;
                set => _companyId = value;
            }

            public string applicable_date
            {
                get => _applicableDate;
                set => _applicableDate = value;
            }

            /// <summary>
            /// createdby has no underscore, unlike created_at; the exact spelling is the public
            /// name, so matching the other's style would rename it.
            /// </summary>
            public string createdby
            {
                get => _createdBy;
                set => _createdBy = value;
            }

            public string created_at
            {
                get => _createdAt;
                set => _createdAt = value;
            }

            /// <summary>
            /// The delivery type and delivery rate are stored as separate strings, and nothing here
            /// ties the rate's meaning to the type.
            /// </summary>
            public string delivery_type
            {
                get => _deliveryType;
                set => _deliveryType = value;
            }

            public string delivery_rate
            {
                get => _deliveryRate;
                set => _deliveryRate = value;
            }

            public string return_type
            {
                get => _returnType;
                set => _returnType = value;
            }

            public string return_rate
            {
                get => _returnRate;
                set => _returnRate = value;
            }

            /// <summary>
            /// insurance_enable, insurance_type and the above-type and above-rate values are
            /// independent; a disabled flag does not clear the other three.
            /// </summary>
            public string insurance_enable
            {
                get => _insuranceEnable;
                set => _insuranceEnable = value;
            }

            public string insurance_type
            {
                get => _insuranceType;
                set => _insuranceType = value;
            }

            public string insurance_above_type
            {
                get => _insuranceAboveType;
                set => _insuranceAboveType = value;
            }

            public string insurance_above_rate
            {
                get => _insuranceAboveRate;
                set => _insuranceAboveRate = value;
            }

            public string vendor_pickup_charges
            {
                get => _vendorPickupCharges;
                set => _vendorPickupCharges = value;
            }

            public string company_gst_per
            {
                get => _companyGstPer;
                set => _companyGstPer = value;
            }

            public string company_discount
            {
                get => _companyDiscount;
                set => _companyDiscount = value;
            }

            /// <summary>
            /// fuel_option and fuel_sercg_per are kept as text alongside the per-fuel factors, and
            /// none of them is applied to any amount here.
            /// </summary>
            public string fuel_option
            {
                get => _fuelOption;
                set => _fuelOption = value;
            }

            public string fuel_sercg_per
            {
                get => _fuelSercgPer;
                set => _fuelSercgPer = value;
            }

            /// <summary>
            /// These fuel factors duplicate the names in PacketData; reading the tariff copy does
            /// not read the packet copy.
            /// </summary>
            public string fuel_factor_petrol
            {
                get => _fuelFactorPetrol;
                set => _fuelFactorPetrol = value;
            }

            public string fuel_factor_diesel
            {
                get => _fuelFactorDiesel;
                set => _fuelFactorDiesel = value;
            }

            /// <summary>
            /// The last tariff value follows the same pass-through rule as every other property:
            /// whatever is assigned, including null, is returned unchanged.
            /// </summary>
            public string fuel_factor_jet
            {
                get => _fuelFactorJet;
                set => _fuelFactorJet = value;
            }
        }
    }
}
