using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraEditors;

namespace PRINETOR.Controls
{
    /// <summary>
    /// A checked list box in which only one item is checked at a time, as in a group of radio buttons.
    /// </summary>
    public class RadioListBoxControl : CheckedListBoxControl
    {
        #region Constructors

        public RadioListBoxControl()
        {
            foreach (CheckedListBox list in Controls.OfType<CheckedListBox>())
            {
                list.ItemCheck += List_ItemCheck;
            }
        }

        #endregion

        #region Public Methods

        /// <summary>
        /// Lets the user check any item again.
        /// </summary>
        public void EnableAllItems()
        {
            foreach (var item in Items)
            {
                item.Enabled = true;
            }
        }

        #endregion

        #region Private Methods

        /// <summary>
        /// Checking an item unchecks the others.
        /// </summary>
        private void List_ItemCheck(object sender, ItemCheckEventArgs e)
        {
            if (e.NewValue != CheckState.Checked || !Items[e.Index].Enabled)
            {
                return;
            }

            for (int i = 0; i < Items.Count; i++)
            {
                if (i != e.Index)
                {
                    Items[i].CheckState = CheckState.Unchecked;
                }
            }
        }

        #endregion
    }
}
