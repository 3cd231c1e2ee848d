/*
 * Holds a whole file in a serializable record: raw bytes in file, plus file_name, extension, a
 * date string and the int keys jobcard and type.
 */
using System;

namespace Allafen.Objects
{
    [Serializable]
    public class Efile
    {
        public int id { get; set; }
        public long created { get; set; }
        public long modified { get; set; }
        public string deleted { get; set; }
        public string date { get; set; }
        public string extension { get; set; }
        /// <summary>
        /// The bytes are part of the object, so serializing the record writes the full file content
        /// with it.
        /// </summary>
        public byte[] file { get; set; }
        public string file_name { get; set; }
        public int jobcard { get; set; }
        public int type { get; set; }
    }
}
