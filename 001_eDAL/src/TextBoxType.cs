/*
 * Declares a two-member enum, Integer or Decimal, in the eDAL namespace.
 */
namespace eDAL
{
    public enum TextBoxType
    {
        Integer,
        Decimal
    }
}
