using eDAL;
using System.Collections.Generic;

namespace DravoLio
{
    /// <summary>
    /// Inputs for one rate lookup. Only the property declarations are here, so any rules on their
    /// values are enforced by whatever code fills or reads them.
    /// </summary>
    public class RateParam
    {
        /// <summary>
        /// Get or set Client Id
        /// </summary>
        public string ClientId { get; set; }
        /// <summary>
        /// Carries no documentation, unlike its neighbours, so read its meaning from the code that
        /// uses it.
        /// </summary>
        public int Shipment { get; set; }
        /// <summary>
        /// Get or set Weight
        /// </summary>
        public decimal Weight { get; set; }
        /// <summary>
        /// Get or set Destination
        /// </summary>
        public string Destination { get; set; }
        /// <summary>
        /// Get or set Local Rate apply
        /// </summary>
        public short LocalRateApply { get; set; }
        /// <summary>
        /// Get or Set Min Kg
        /// </summary>
        public int MinKg { get; set; }
        /// <summary>
        /// Get or Set Stattion
        /// </summary>
        public string Station { get; set; }
        /// <summary>
        /// Get or set Payemode
        /// </summary>
        public string PayMode { get; set; }
        /// <summary>
        /// Get or Set Extra price
        /// </summary>
        public decimal Extra { get; set; }
        /// <summary>
        /// Get or Set Pcs
        /// </summary>
        public int Pcs { get; set; }
        /// <summary>
        /// Is Global Insured
        /// </summary>
        public bool IsInsured { get; set; }

        /// <summary>
        /// Get or set Discount_Type
        /// </summary>
        public string Discount_Type { get; set; }

        /// <summary>
        /// The snake_case members below are matched by name, so keep their spelling as it is.
        /// </summary>
        public string service_code { get; set; }
        public string product_code { get; set; }
        public bool Is_distance_tariff { get; set; }
        public double Discounted_rate { get; set; }
        public double Discounted_add_kg { get; set; }
        /// <summary>
        /// These lists start as null. Callers must assign them before iterating over them.
        /// </summary>
        public List<DynamicDiscountModel> lst_dyn_disc { get; set; }
        public List<DistanceSlabsModel> lst_dist_slabs { get; set; }
    }
}
