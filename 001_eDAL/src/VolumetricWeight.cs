/*
 * Computes a volumetric weight from three dimensions and rounds it up to the next half unit.
 * Weight and VolWeight recompute on every read from the current Length, Width and Height.
 * ActWeight and VW are independent stored values.
 */
using System;

namespace eDAL
{
    public class VolumetricWeight
    {
        public double ActWeight { get; set; }
        public double VW { get; set; }
        /// <summary>
        /// VolWeight is an alias for Weight.
        /// </summary>
        public double VolWeight => Weight;
        private const double RoundFactor = 0.5;
        private const double WeightDivisor = 5000;

        private double __Length;
        public double Length
        {
            set
            {
                this.__Length = value;
            }
            get
            {
                return this.__Length;
            }
        }

        private double __Width;
        public double Width
        {
            set
            {
                this.__Width = value;
            }
            get
            {
                return this.__Width;
            }
        }

        private double __Height;
        public double Height
        {
            set
            {
                this.__Height = value;
            }
            get
            {
                return this.__Height;
            }
        }

        public VolumetricWeight(double length, double width, double height)
        {
            __Length = length;
            __Width = width;
            __Height = height;
        }

        public double Weight
        {
            get
            {
                return GetWieght();
            }
        }

        private double GetWieght()
        {
            double weight = (__Length * __Width * __Height);
            // For 30 x 20 x 10 the volume is 6000; 6000 / 5000 is 1.2, 1.2 / 0.5 is 2.4, the
            // ceiling is 3, and 3 x 0.5 gives 1.5. A volume of exactly 5000 gives 1.0, and any
            // zero dimension gives 0.
            double w=(RoundFactor * (Math.Ceiling((weight / WeightDivisor) / RoundFactor)));
            return w;
        }
    }
}
