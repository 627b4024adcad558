/*
 * Holds one priority option as a numeric value, a display text and an active flag, exposed through
 * plain get/set properties over private backing fields with no validation.
 */
namespace eDAL
{
    public class Prioritytypes
    {
        private int valueField;

        private string textField;

        private string is_activeField;

        public int value
        {
            get
            {
                return valueField;
            }
            set
            {
                valueField = value;
            }
        }

        public string text
        {
            get
            {
                return textField;
            }
            set
            {
                textField = value;
            }
        }

        /// <summary>
        /// Kept as a string; nothing here converts or checks it.
        /// </summary>
        public string is_active
        {
            get
            {
                return is_activeField;
            }
            set
            {
                is_activeField = value;
            }
        }
    }
}
