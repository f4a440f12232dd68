using System.Collections.Generic;
using System.Linq;
using DevExpress.XtraEditors;
using Microsoft.Xrm.Sdk.Metadata;
using WelveLio.Common.Helpers;

namespace WelveLio.Common.UI.Controls
{
    /// <summary>
    /// The metadata page of the XrmToolkit explorer: the entities of the organization connected to.
    /// </summary>
    public partial class MetadataExplorer : XtraUserControl
    {
        #region Constructors

        public MetadataExplorer()
        {
            InitializeComponent();
        }

        #endregion

        #region Public Methods

        /// <summary>
        /// Lists the entities by display name.
        /// </summary>
        public void ShowEntities(IEnumerable<EntityMetadata> entityMetadatas)
        {
            gridControlEntities.DataSource = entityMetadatas
                .Select(metadata => new EntityRow
                {
                    DisplayName = metadata.GetControlDisplayName(),
                    LogicalName = metadata.LogicalName,
                    ObjectTypeCode = metadata.ObjectTypeCode
                })
                .OrderBy(row => row.DisplayName)
                .ToList();
        }

        #endregion

        #region EntityRow

        /// <summary>
        /// An entity as the list shows it.
        /// </summary>
        public class EntityRow
        {
            public string DisplayName { get; set; }

            public string LogicalName { get; set; }

            public int? ObjectTypeCode { get; set; }
        }

        #endregion
    }
}
