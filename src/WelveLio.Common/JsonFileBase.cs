using System;
using System.IO;
using System.Text;
using System.Threading.Tasks;
using BitFactory.Logging;
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;

namespace WelveLio.Common
{
    /// <summary>
    /// A file of the program's own kept as JSON (the XrmToolkit file, the user settings, the local cache):
    /// where it is, saving it with <see cref="OnBeforeSave"/> called first, renaming and loading it.
    /// </summary>
    public abstract class JsonFileBase
    {
        #region Member Variables

        private static readonly Encoding _encoding = new UTF8Encoding(false);
        private static readonly JsonSerializerSettings _defaultSerializerSettings = CreateSerializerSettings();

        #endregion

        #region Properties

        /// <summary>
        /// Full path of the file.
        /// </summary>
        [JsonIgnore]
        public string FileName { get; set; }

        /// <summary>
        /// Settings the file is written and read with.
        /// </summary>
        protected virtual JsonSerializerSettings SerializerSettings => _defaultSerializerSettings;

        #endregion

        #region Public Methods

        public void Save()
        {
            string contents = PrepareSave();
            File.WriteAllText(FileName, contents, _encoding);
        }

        public async Task SaveAsync()
        {
            string contents = PrepareSave();
            using (StreamWriter writer = new StreamWriter(FileName, false, _encoding))
            {
                await writer.WriteAsync(contents);
            }
        }

        /// <summary>
        /// Moves the file to its new name, if it is on disk already, and keeps the new name.
        /// </summary>
        public void Rename(string newFileName)
        {
            if (!string.IsNullOrEmpty(FileName) && File.Exists(FileName) && !string.Equals(FileName, newFileName, StringComparison.OrdinalIgnoreCase))
            {
                File.Move(FileName, newFileName);
            }
            FileName = newFileName;
        }

        #endregion

        #region Protected Methods

        /// <summary>
        /// Runs before each save, e.g. to check the file out of source control.
        /// </summary>
        protected virtual void OnBeforeSave()
        {
        }

        /// <summary>
        /// Reads the file into <paramref name="file"/>. Throws when the file is missing, empty or not valid JSON.
        /// </summary>
        protected static T LoadInto<T>(string fileName, T file) where T : JsonFileBase
        {
            AssemblyLogger.LogDebug("Loading the file: " + fileName);
            string contents = File.ReadAllText(fileName);
            if (string.IsNullOrWhiteSpace(contents))
            {
                throw new InvalidDataException("The file '" + fileName + "' is empty.");
            }
            JsonConvert.PopulateObject(contents, file, file.SerializerSettings);
            file.FileName = fileName;
            return file;
        }

        /// <summary>
        /// Reads the file; a missing file, and a damaged one (which is logged), give the defaults.
        /// </summary>
        protected static T LoadOrCreate<T>(string fileName) where T : JsonFileBase, new()
        {
            if (File.Exists(fileName))
            {
                try
                {
                    return LoadInto(fileName, new T());
                }
                catch (Exception ex)
                {
                    AssemblyLogger.LogException(ex, LogSeverity.Error, "The file '" + fileName + "' could not be read; using the defaults.");
                }
            }
            return new T { FileName = fileName };
        }

        protected static JsonSerializerSettings CreateSerializerSettings()
        {
            JsonSerializerSettings settings = new JsonSerializerSettings
            {
                Formatting = Formatting.Indented,
                NullValueHandling = NullValueHandling.Ignore,
                ObjectCreationHandling = ObjectCreationHandling.Replace
            };
            settings.Converters.Add(new StringEnumConverter());
            settings.Converters.Add(new VersionConverter());
            return settings;
        }

        #endregion

        #region Private Methods

        private string PrepareSave()
        {
            if (string.IsNullOrEmpty(FileName))
            {
                throw new InvalidOperationException("The file has no name to be saved under.");
            }
            OnBeforeSave();
            AssemblyLogger.LogDebug("Saving the file: " + FileName);
            string directory = Path.GetDirectoryName(FileName);
            if (!string.IsNullOrEmpty(directory))
            {
                Directory.CreateDirectory(directory);
            }
            return JsonConvert.SerializeObject(this, GetType(), SerializerSettings);
        }

        #endregion
    }
}
