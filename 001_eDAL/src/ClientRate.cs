/*
 * Holds client shipping rates in memory as plain objects: a ClientRate header keyed by client,
 * shipment code and city, and ClientRateDetail rows that each carry one rate for a weight range
 * and geographic area. Each property only reads or writes its private field, with no validation or
 * conversion, so null strings and negative numbers are stored as given. Details point to their
 * header through Client_Rate_Id, and the header can also hold its details and additional-kg rates
 * directly in lists.
 */
using System.Collections.Generic;
using Dapper;
using MySql.Data.MySqlClient; 
namespace eDAL
{
    public class ClientRate
    {
        private int clientRateId;

        public int Client_Rate_Id
        {
            get
            {
                return clientRateId;
            }

            set
            {
                clientRateId = value;
            }
        }
        private string clientId;

        public string Client_Id
        {
            get
            {
                return clientId;
            }

            set
            {
                clientId = value;
            }
        }

        private int shipmentCodeId;

        public int Shipment_Code_Id
        {
            get
            {
                return shipmentCodeId;
            }

            set
            {
                shipmentCodeId = value;
            }
        }

        /// <summary>
        /// Declared as int, so only whole values fit; a fractional minimum such as 2.5 cannot be
        /// held here.
        /// </summary>
        private int minKg;

        public int Min_Kg
        {
            get
            {
                return minKg;
            }

            set
            {
                minKg = value;
            }
        }

        private string cityId;

        public string City_Id
        {
            get
            {
                return cityId;
            }

            set
            {
                cityId = value;
            }
        }
        private long lut;

        public long LUT
        {
            get
            {
                return lut;
            }

            set
            {
                lut = value;
            }
        }

        /// <summary>
        /// Both lists are public fields with no initializer, so they stay null until a caller
        /// assigns them; check for null before iterating or adding.
        /// </summary>
        public  List<AdditionalKgRates> AddKgRates;
        public List<ClientRateDetail> ClientRateDetails;

    }

    /// <summary>
    /// One priced cell of a client's rate table, identified by the weight range and geo area ids
    /// together.
    /// </summary>
    public class ClientRateDetail
    {
        private long clientRateDetailsId;

        public long Client_Rate_Details_Id
        {
            get
            {
                return clientRateDetailsId;
            }

            set
            {
                clientRateDetailsId = value;
            }
        }

        /// <summary>
        /// Held as long, while ClientRate.Client_Rate_Id is int, so copying from here to the header
        /// needs an explicit cast.
        /// </summary>
        private long clientRateId;

        public long Client_Rate_Id
        {
            get
            {
                return clientRateId;
            }

            set
            {
                clientRateId = value;
            }
        }

        private int weightRangeId;

        public int Weight_Range_Id
        {
            get
            {
                return weightRangeId;
            }

            set
            {
                weightRangeId = value;
            }
        }

        private int geoAreaId;

        public int Geo_Area_Id
        {
            get
            {
                return geoAreaId;
            }

            set
            {
                geoAreaId = value;
            }
        }
        /// <summary>
        /// Decimal keeps the rate exact in base ten, so amounts like 0.10 do not pick up
        /// floating-point rounding.
        /// </summary>
        private decimal rate;

        public decimal Rate
        {
            get
            {
                return rate;
            }

            set
            {
                rate = value;
            }
        }

        private string cityId;

        public string City_Id
        {
            get
            {
                return cityId;
            }

            set
            {
                cityId = value;
            }
        }
        private long lut;

        public long LUT
        {
            get
            {
                return lut;
            }

            set
            {
                lut = value;
            }
        }
    }
}
