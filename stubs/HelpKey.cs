// Stand-in for Windows' F1 key, built on non-Windows only: on Windows, F1 becomes WM_HELP, which
// reaches the form's HelpRequested from whichever control has the focus. Mono's Windows Forms raises
// HelpRequested on the focused control alone, so here the form takes F1 itself.
namespace HPCplApp
{
    using System.Windows.Forms;

    public partial class Form1
    {
        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            if (Keys.F1 == keyData)
            {
                OnHelpRequested(new HelpEventArgs(MousePosition));
                return true;
            }
            return base.ProcessCmdKey(ref msg, keyData);
        }
    }
}
