using System.Windows.Forms;

namespace StickShift.UI
{
    public class WizardPages : TabControl
    {
        const int TCM_ADJUSTRECT = 0x1328;

        /// <summary>
        /// Answering TCM_ADJUSTRECT outside the designer hides the tab headers at runtime.
        /// </summary>
        protected override void WndProc(ref Message m)
        {
            if (m.Msg == TCM_ADJUSTRECT && !DesignMode)
            {
                m.Result = (System.IntPtr)1;
                return;
            }
            base.WndProc(ref m);
        }

        protected override void OnKeyDown(KeyEventArgs ke)
        {
            // Ctrl+Tab is swallowed so pages change only through the form's buttons.
            if (ke.Control && ke.KeyCode == Keys.Tab)
                return;
            base.OnKeyDown(ke);
        }
	}
}
