/*
 * Static helpers that show Windows Forms message boxes for information, yes/no questions and
 * errors, plus a short hint tooltip on a control.
 */
namespace Quatevia.ENCC.RamseceBase.COMMON
{
    using System.Windows.Forms;

    public class MessageQuatevia
    {
        private static ToolTip toolTip;

        public static void MessageInfo(string titre, string message)
        {
            MessageBox.Show(message, titre, MessageBoxButtons.OK, MessageBoxIcon.Information);
        }

        public static bool MessageAsk(string titre, string message)
        {
            // Any answer other than Yes gives false.
            if (DialogResult.Yes == MessageBox.Show(message, titre, MessageBoxButtons.YesNo, MessageBoxIcon.Question))
                return true;
            else
                return false;
        }

        public static void MessageError(string titre, string message)
        {
            MessageBox.Show(message, titre, MessageBoxButtons.OK, MessageBoxIcon.Error);
        }

        public static void MesssageToolTip(string titre, string message, Control ctrl)
        {
            // One ToolTip is created lazily and reused by every call; each hint stays visible for
            // 3500 ms.
            if (toolTip == null) toolTip = new ToolTip();
            toolTip.Show("Message INFO : " + message, ctrl, 3500);
        }
    }
}
