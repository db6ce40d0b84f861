/*
 * Shows a fixed-size dialog that asks for a preset name, with OK and Cancel buttons, and exposes
 * the typed name through TextBoxVal.
 */
using System.Windows.Forms;
using Utility.ServoDataStructure;

namespace ServoWaveformCurve
{
    /// <summary>
    /// Asks for the name under which the sampling settings are saved as a preset.
    /// </summary>
    public class SaveConfiguration : Form
    {
        private readonly TextBox _name = new TextBox { Left = 12, Top = 32, Width = 260 };

        public SaveConfiguration()
        {
            Text = Lang.Tr("保存采样配置");
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = MinimizeBox = false;
            ClientSize = new System.Drawing.Size(284, 100);
            var ok = new Button { Text = Lang.Tr("确定"), Left = 116, Top = 64, DialogResult = DialogResult.OK };
            var cancel = new Button { Text = Lang.Tr("取消"), Left = 197, Top = 64, DialogResult = DialogResult.Cancel };
            Controls.Add(new Label { Text = Lang.Tr("配置名称"), Left = 12, Top = 10, AutoSize = true });
            Controls.Add(_name);
            Controls.Add(ok);
            Controls.Add(cancel);
            // With these set, Enter presses OK and Esc presses Cancel. Each button's DialogResult
            // closes a ShowDialog call with that result, so the caller only checks the returned
            // value.
            AcceptButton = ok;
            CancelButton = cancel;
        }

        public string TextBoxVal
        {
            // The name is trimmed, so an entry of only spaces comes back as an empty string.
            get { return _name.Text.Trim(); }
        }
    }
}
