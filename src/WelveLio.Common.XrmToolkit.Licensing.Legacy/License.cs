using System;
using System.IO;
using Newtonsoft.Json;

namespace WelveLio.Common.XrmToolkit.Licensing.Legacy
{
    /// <summary>
    /// The licence that the licence server activated on this computer, kept in the licence file.
    /// </summary>
    public class License
    {
        #region Properties

        public string LicenseKey { get; set; }

        public string RegisteredTo { get; set; }

        public Guid ActivationId { get; set; }

        public bool IsTrial { get; set; }

        public DateTime? ExpiresOn { get; set; }

        /// <summary>
        /// The licence file the licence is kept in.
        /// </summary>
        [JsonIgnore]
        public string FileName { get; set; }

        #endregion

        #region Public Methods

        /// <summary>
        /// Reads the licence file; null when there is none.
        /// </summary>
        public static License Load(string fileName)
        {
            if (!File.Exists(fileName))
            {
                return null;
            }
            License license = JsonConvert.DeserializeObject<License>(File.ReadAllText(fileName));
            license.FileName = fileName;
            return license;
        }

        public void Save()
        {
            Directory.CreateDirectory(Path.GetDirectoryName(FileName));
            File.WriteAllText(FileName, JsonConvert.SerializeObject(this, Formatting.Indented));
        }

        #endregion
    }
}
