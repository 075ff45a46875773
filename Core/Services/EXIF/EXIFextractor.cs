using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Imaging;
using System.Text;

namespace Core.Services.EXIF
{
    /// <summary>
    /// Reads an image's EXIF fields from System.Drawing's property items: "D" the date taken
    /// (yyyy:MM:dd HH:mm:ss), "Maker" and "Model" the camera's.
    /// </summary>
    public class EXIFextractor
    {
        private readonly Dictionary<string, string> _data = new Dictionary<string, string>();

        /// <summary>
        /// The two separators the callers pass are not used: every field is a single text.
        /// </summary>
        public EXIFextractor(string fileName, string separator, string itemSeparator)
        {
            using (Image image = Image.FromFile(fileName))
            {
                foreach (PropertyItem item in image.PropertyItems)
                {
                    string key = item.Id == 0x9003 ? "D" : item.Id == 0x010F ? "Maker" : item.Id == 0x0110 ? "Model" : null;
                    if (key != null && item.Value != null)
                    {
                        _data[key] = Encoding.ASCII.GetString(item.Value).TrimEnd('\0', ' ');
                    }
                }
            }
        }

        public string GetData(string key)
        {
            string value;
            return _data.TryGetValue(key, out value) ? value : String.Empty;
        }
    }
}
