/*
 * Names a file or folder by name alone, with a flag saying which. Both values are set once in the
 * constructor and cannot change, and IsFolder is always the opposite of IsFile.
 */
namespace Common.Entities
{
    public class IgnoredItem
    {
        private string _name;
        private bool _isFile;

        public IgnoredItem(string name, bool isFile)
        {
            _name = name;
            _isFile = isFile;
        }

        public string Name
        {
            get
            {
                return _name;
            }
        }

        public bool IsFile
        {
            get
            {
                return _isFile;
            }
        }

        public bool IsFolder
        {
            get
            {
                return (_isFile == false);
            }
        }
    }
}
