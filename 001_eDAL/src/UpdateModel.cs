/*
 * Holds four settings as a mutable object: two link strings, a version string and a city id, each
 * property reading and writing its own private field with no checks.
 */
namespace eDAL
{
    public class UpdateModel
    {
        private string rms_app_linkField;

        private string app_updater_linkField;

        private int City_idField;

        private string app_verField;

        public string rms_app_link
        {
            get
            {
                return this.rms_app_linkField;
            }
            set
            {
                this.rms_app_linkField = value;
            }
        }

        public string app_updater_link
        {
            get
            {
                return this.app_updater_linkField;
            }
            set
            {
                this.app_updater_linkField = value;
            }
        }

        public int City_Id
        {
            get
            {
                return this.City_idField;
            }
            set
            {
                this.City_idField = value;
            }
        }

        /// <summary>
        /// app_ver is kept as text, so comparing two versions needs parsing first, because an
        /// ordinal string compare would put "1.10" before "1.9".
        /// </summary>
        public string app_ver
        {
            get
            {
                return this.app_verField;
            }
            set
            {
                this.app_verField = value;
            }
        }
    }

}
