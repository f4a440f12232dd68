/*
 * Adds a page-transition animation to the wizard that captures the content area in screen
 * coordinates on Begin and finishes it on End, so the two calls are meant to be paired.
 */
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraWizard;
using DevExpress.XtraWizard.Internal;

namespace PRINETOR.Controls {
    public class WizardControl : DevExpress.XtraWizard.WizardControl {
        private DevExpress.XtraWizard.Internal.TransitionHelper _helper;
        public void BeginPageTransitionAnimation() {
            var bounds = ViewInfo.GetContentBounds();
            _helper = new TransitionHelper(this, GetTransitionColor(), new Rectangle(PointToScreen(bounds.Location), bounds.Size), AnimationInterval);
            _helper.BeginTransition();
        }
        public void EndPageTransitionAnimation() {
            if(_helper != null) {
                _helper.EndTransition();
                // Clearing the helper makes a second End call, or one without a Begin, do nothing.
                _helper = null;
            }
        }
    }
}
