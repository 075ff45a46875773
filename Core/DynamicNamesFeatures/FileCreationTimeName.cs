using System;
using System.IO;

namespace Core.DynamicNamesFeatures
{
    public class FileCreationTimeName : DynamicName
    {
        public override string FullName
        {
            get
            {
                return "<Created>";
            }
        }

        public override string Description
        {
            get
            {
                return "File's creation time";
            }
        }

        public override string Replace(string key, string fileName)
        {
            if (!IsMatching(key))
            {
                throw new Exception("Invalid or missing argument (<file>).");
            }

            return new FileInfo(fileName).CreationTime.ToString();
        }
    }
}
