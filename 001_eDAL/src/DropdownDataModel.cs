/*
 * Holds one list option: an integer id, a display name, and an active flag that defaults to false.
 */
namespace eDAL
{
    public class DropdownDataModel
    {
        private int _ID;
        private string _Name;
        private bool _IsActive;

        public int Id { get => _ID; set => _ID = value; }
        public string Name { get => _Name; set => _Name = value; }
        public bool IsActive { get => _IsActive; set => _IsActive = value; }
    }
}
