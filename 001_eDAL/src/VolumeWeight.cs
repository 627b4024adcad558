/*
 * A plain data holder for one set of dimensions: a CN string, an integer serial number, and double
 * length, width, height and volume weight. VolWeight is stored exactly as it is set, and nothing
 * here derives it from the dimensions.
 */
namespace eDAL
{
    public class VolumeWeight
    {
        private string __Cn;
        public string Cn
        {
            get { return __Cn; }
            set { __Cn = value; }
        }

        private int __SNo;
        public int SNo
        {
            get { return __SNo; }
            set { __SNo = value; }
        }

        private double __Length;
        public double Length
        {
            get { return __Length; }
            set { __Length = value; }
        }

        private double __Width;
        public double Width
        {
            get { return __Width; }
            set { __Width = value; }
        }

        private double __Height;
        public double Height
        {
            get { return __Height; }
            set { __Height = value; }
        }

        private double __VolWeight;
        public double VolWeight
        {
            get { return __VolWeight; }
            set { __VolWeight = value; }
        }
    }
}
