/*
 * Declares an empty public class that holds no state and does nothing.
 */
namespace eDAL
{
    public class AttestHelper
    {
 
    }
}
