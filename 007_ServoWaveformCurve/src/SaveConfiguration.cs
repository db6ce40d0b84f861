using System.Windows.Forms;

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
            Text = "Save sampling settings";
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = MinimizeBox = false;
            ClientSize = new System.Drawing.Size(284, 100);
            var ok = new Button { Text = "OK", Left = 116, Top = 64, DialogResult = DialogResult.OK };
            var cancel = new Button { Text = "Cancel", Left = 197, Top = 64, DialogResult = DialogResult.Cancel };
            Controls.Add(new Label { Text = "Preset name", Left = 12, Top = 10, AutoSize = true });
            Controls.Add(_name);
            Controls.Add(ok);
            Controls.Add(cancel);
            AcceptButton = ok;
            CancelButton = cancel;
            FormClosing += (s, e) =>
            {
                // A preset needs a name.
                if (DialogResult == DialogResult.OK && string.IsNullOrEmpty(_name.Text.Trim()))
                    e.Cancel = true;
            };
        }

        public string TextBoxVal
        {
            get { return _name.Text.Trim(); }
        }
    }
}
