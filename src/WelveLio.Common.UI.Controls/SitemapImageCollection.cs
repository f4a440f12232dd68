using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Threading.Tasks;
using System.Xml.Linq;
using BitFactory.Logging;
using DevExpress.Utils;
using Microsoft.Xrm.Sdk;
using Microsoft.Xrm.Sdk.Metadata;
using Microsoft.Xrm.Sdk.Query;
using WelveLio.Common.ApplicationObjects;
using WelveLio.Common.ProxyClasses;

namespace WelveLio.Common.UI.Controls
{
    /// <summary>
    /// The icons the sitemap editor offers and draws, each under the path a sitemap names it by: the images shipped
    /// beside the program (/_imgs/...), the organisation's image web resources ($webresource:name), and a blank
    /// placeholder for an icon the sitemap names that neither supplies.
    /// </summary>
    internal class SitemapImageCollection : IDisposable, IEnumerable<ImageInfo>
    {
        #region Member Variables

        private const string WebResourcePrefix = "$webresource:";

        private static readonly string[] _imageExtensions = { ".png", ".gif", ".jpg", ".bmp", ".ico" };

        private static readonly WebResource.eType[] _imageTypes = { WebResource.eType.PNG, WebResource.eType.JPG, WebResource.eType.GIF, WebResource.eType.ICO };

        private readonly List<ImageInfo> _images = new List<ImageInfo>();

        #endregion

        #region Constructors

        /// <summary>
        /// An empty collection for the organisation's images, disposed with the container.
        /// </summary>
        public SitemapImageCollection(ConnectionInfo connectionInfo, IContainer container)
        {
            ImageCollection = new ImageCollection(container) { ImageSize = new Size(16, 16) };
        }

        #endregion

        #region Properties

        /// <summary>
        /// The images for the controls to draw, at the indexes <see cref="FindImageIndex"/> gives.
        /// </summary>
        public ImageCollection ImageCollection { get; }

        #endregion

        #region Public Methods

        public bool Contains(string imagePath) => FindImageIndex(imagePath) >= 0;

        /// <summary>
        /// The index of the image of the path (the case aside), or -1.
        /// </summary>
        public int FindImageIndex(string imagePath)
        {
            return string.IsNullOrEmpty(imagePath) ? -1 : _images.FindIndex(i => string.Equals(i.ImagePath, imagePath, StringComparison.OrdinalIgnoreCase));
        }

        /// <summary>
        /// Adds the images of the folder _imgs in the directory, each as /_imgs/{its path in that folder}.
        /// </summary>
        public void LoadImagesFromDirectory(string directory)
        {
            string folder = Path.Combine(directory, "_imgs");
            if (!Directory.Exists(folder))
            {
                return;
            }
            foreach (string file in Directory.GetFiles(folder, "*", SearchOption.AllDirectories).Where(f => _imageExtensions.Contains(Path.GetExtension(f).ToLowerInvariant())))
            {
                Add("/_imgs/" + file.Substring(folder.Length + 1).Replace('\\', '/'), File.ReadAllBytes(file), Path.GetExtension(file).ToLowerInvariant() == ".ico");
            }
        }

        /// <summary>
        /// Adds the organisation's image web resources.
        /// </summary>
        public async Task LoadImagesFromWebResourcesAsync(IOrganizationService service)
        {
            var condition = new ConditionExpression("webresourcetype", ConditionOperator.In, _imageTypes.Cast<int>().ToArray());
            await LoadWebResourcesAsync(service, condition);
        }

        /// <summary>
        /// Adds the web resources that the entities name as their icons, if they are not there yet.
        /// </summary>
        public async Task LoadImagesFromEntitiesAsync(IOrganizationService service, List<EntityMetadata> entityMetadata)
        {
            string[] names = (entityMetadata ?? new List<EntityMetadata>())
                .SelectMany(e => new[] { e.IconSmallName, e.IconMediumName, e.IconLargeName })
                .Where(name => !string.IsNullOrEmpty(name) && !Contains(WebResourcePrefix + name))
                .Distinct(StringComparer.OrdinalIgnoreCase).ToArray();
            if (names.Length > 0)
            {
                await LoadWebResourcesAsync(service, new ConditionExpression("name", ConditionOperator.In, names));
            }
        }

        /// <summary>
        /// Adds a blank placeholder for each icon the sitemap names that the collection lacks, so that it can be
        /// shown and chosen.
        /// </summary>
        public Task LoadImagesFromSitemapAsync(XDocument document)
        {
            var paths = document.Descendants().SelectMany(e => new[] { (string)e.Attribute("Icon"), (string)e.Attribute("OutlookShortcutIcon") })
                .Where(path => !string.IsNullOrEmpty(path) && !Contains(path)).Distinct(StringComparer.OrdinalIgnoreCase).ToList();
            foreach (string path in paths)
            {
                AssemblyLogger.LogInfo("The sitemap's icon {0} is shown blank: no image of it was found.", path);
                Add(path, new Bitmap(16, 16));
            }
            return Task.CompletedTask;
        }

        public IEnumerator<ImageInfo> GetEnumerator() => _images.ToList().GetEnumerator();

        IEnumerator IEnumerable.GetEnumerator() => GetEnumerator();

        public void Dispose()
        {
            _images.ForEach(i => i.Dispose());
            _images.Clear();
            ImageCollection.Dispose();
        }

        #endregion

        #region Private Methods

        /// <summary>
        /// Retrieves the web resources the condition finds and adds their images (SVG and broken images aside).
        /// </summary>
        private async Task LoadWebResourcesAsync(IOrganizationService service, ConditionExpression condition)
        {
            var query = new QueryExpression("webresource") { ColumnSet = new ColumnSet("name", "content", "webresourcetype") };
            query.Criteria.AddCondition(condition);
            EntityCollection webResources = await service.RetrieveMultipleAsync(query);
            foreach (Entity webResource in webResources.Entities)
            {
                string path = WebResourcePrefix + webResource.GetAttributeValue<string>("name");
                string content = webResource.GetAttributeValue<string>("content");
                if (!Contains(path) && !string.IsNullOrEmpty(content))
                {
                    bool isIcon = webResource.GetAttributeValue<OptionSetValue>("webresourcetype")?.Value == (int)WebResource.eType.ICO;
                    Add(path, Convert.FromBase64String(content), isIcon);
                }
            }
        }

        private void Add(string path, byte[] content, bool isIcon)
        {
            try
            {
                using (var stream = new MemoryStream(content))
                {
                    if (isIcon)
                    {
                        using (var icon = new Icon(stream))
                        {
                            Add(path, icon.ToBitmap());
                        }
                    }
                    else
                    {
                        using (Image image = Image.FromStream(stream))
                        {
                            Add(path, new Bitmap(image));
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                AssemblyLogger.LogException(ex, LogSeverity.Warning, "The image " + path + " could not be read");
            }
        }

        private void Add(string path, Image image)
        {
            _images.Add(new ImageInfo(path, image));
            ImageCollection.AddImage(image, path);
        }

        #endregion
    }
}
