/*
 * Holds the two integer settings that SettingsHelpers reads from the app_settings columns
 * loadusers and load_gst.
 */
namespace eDAL
{
    public class Settings
    {
        private int _loadusers;
        private int _loadgst;

        public int LoadUsers
        {
            set { _loadusers = value; }
            get { return _loadusers; }
        }
        public int LoadGst
        {
            set { _loadgst = value; }
            get{ return _loadgst ;}
        }
    }
    
}
