using System;

namespace Core.DynamicNamesFeatures
{
    public class DynamicGuid : DynamicName
    {
        public override string FullName
        {
            get
            {
                return "<GUID>";
            }
        }

        public override string Description
        {
            get
            {
                return "A new unique identifier i.e.: 0f8fad5b-d9cb-469f-a165-70867728950e";
            }
        }

        /// <summary>
        /// Each call gives a new value, whatever the file.
        /// </summary>
        public override string Replace(string key, string fileName)
        {
            if (!IsMatching(key))
            {
                throw new Exception("Invalid or missing argument (<file>).");
            }

            return Guid.NewGuid().ToString();
        }
    }
}
