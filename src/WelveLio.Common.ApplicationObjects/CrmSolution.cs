using System;

namespace WelveLio.Common.ApplicationObjects
{
    /// <summary>
    /// The CRM solution that new items are added to.
    /// </summary>
    public class CrmSolution
    {
        #region Properties

        public Guid Id { get; set; }

        public string LogicalName { get; set; }

        public string Name { get; set; }

        public string UniqueName { get; set; }

        #endregion
    }
}
