// Stand-in for DevExpress.XtraEditors.DXErrorProvider (DevExpress WinForms, not served): checks the values of
// editors against the validation rules set for them.
using System.ComponentModel;

namespace DevExpress.XtraEditors.DXErrorProvider
{
    /// <summary>
    /// Validates editors against their rules. The code gives the stand-in no rules, so every check passes.
    /// </summary>
    public class DXValidationProvider : Component
    {
        public DXValidationProvider()
        {
        }

        public DXValidationProvider(IContainer container) : this()
        {
            container?.Add(this);
        }

        /// <summary>
        /// Validates the editors that have rules; true when all are valid.
        /// </summary>
        public bool Validate() => true;
    }
}
