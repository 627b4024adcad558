/*
 * A data holder for one shipment weight range, as WeightRangeHelper writes it: a range id, a
 * shipment code id, and integer low and high weight bounds. Nothing here checks that Low_Weight is
 * at or below High_Weight.
 */
namespace eDAL
{
    public class WeightRange
    {
        private int __Ship_Weight_Range_Id;
        public int Ship_Weight_Range_Id
        {
            get { return __Ship_Weight_Range_Id; }
            set { __Ship_Weight_Range_Id = value; }
        }     
       
        private int __Ship_Code_Id;
        public int Ship_Code_Id
        {
            get { return __Ship_Code_Id; }
            set { __Ship_Code_Id = value; }
        }

        private int __Low_Weight;
        public int Low_Weight
        {
            get { return __Low_Weight; }
            set { __Low_Weight = value; }
        }

        private int __High_Weight;
        public int High_Weight
        {
            get { return __High_Weight; }
            set { __High_Weight = value; }
        }

    }
}
