/*
 * Edits a chain of mechanism parts held in a list shared with the caller and shows what the chain
 * amounts to at the motor shaft. InitForm takes the list and makes sure it starts with the motor.
 * RefreshForm first attaches each part's calculation and picture paths, then calls InitForm. Every
 * pick, add or remove goes through Select, which rebuilds the whole picture column from the list
 * and then refreshes the part editor and the shaft summary.
 */
using System.Collections.Generic;
using System.Drawing;
using System.Globalization;
using System.Linq;
using System.Windows.Forms;
using MotorSelection.Definition.Class;
using MotorSelection.Definition.Enum;

namespace MotorSelection.ComponentSelection
{
    /// <summary>
    /// The mechanism: the chain of parts from the motor (index 0) to the load, each picked by its
    /// picture and edited with its units, and what the chain amounts to at the motor shaft.
    /// </summary>
    internal class InstitutionalLink : UserControl
    {
        private List<PartInfo> _partInfos = new List<PartInfo>();
        private PartInfo _selected;
        private readonly FlowLayoutPanel _chain = new FlowLayoutPanel { Dock = DockStyle.Left, Width = 240, FlowDirection = FlowDirection.TopDown, WrapContents = false, AutoScroll = true };
        private readonly PartDataConfigControl _partData = new PartDataConfigControl { Dock = DockStyle.Fill };
        private readonly Label _shaft = new Label { Dock = DockStyle.Bottom, Height = 120 };
        private readonly Button _calculate = new Button { Text = Lang.Tr("计算"), AutoSize = true };
        private readonly Button _remove = new Button { Text = Lang.Tr("删除末端部件"), AutoSize = true };

        public InstitutionalLink()
        {
            var buttons = new FlowLayoutPanel { Dock = DockStyle.Top, AutoSize = true };
            buttons.Controls.AddRange(new Control[] { _calculate, _remove });
            Controls.Add(_partData);
            Controls.Add(_shaft);
            Controls.Add(buttons);
            Controls.Add(_chain);
            _calculate.Click += (s, e) => ShowShaft();
            _remove.Click += (s, e) => RemoveLast();
        }

        /// <summary>
        /// Shows a new chain: an empty list gets the motor first.
        /// </summary>
        public void InitForm(List<PartInfo> partInfos)
        {
            // The list is kept by reference, so parts added or removed here also change the
            // caller's list.
            _partInfos = partInfos;
            if (_partInfos.Count == 0)
                _partInfos.Add(DataInteraction.PartsInfoList[0].DeepClone());
            Select(null);
        }

        /// <summary>
        /// Shows a chain read from a project file: the calculations and pictures, which the file
        /// does not hold, are attached again.
        /// </summary>
        public void RefreshForm(List<PartInfo> partInfos)
        {
            partInfos.ForEach(p =>
            {
                // Catalogue entries sit at the index of their Num, so each part finds its own
                // entry by number.
                var catalogue = DataInteraction.PartsInfoList[p.Component.Num];
                p.Calculation = DataInteraction.CalculationOf(p.Component.Num);
                p.PicFilePath = catalogue.PicFilePath;
                p.PicSelectedFilePath = catalogue.PicSelectedFilePath;
            });
            // InitForm comes last so the pictures are drawn with the paths just set.
            InitForm(partInfos);
        }

        private void Select(PartInfo part)
        {
            _selected = part;
            // The controls are copied to a list first, since disposing a control takes it out of
            // the collection being walked.
            foreach (var old in _chain.Controls.Cast<Control>().ToList())
                old.Dispose();
            foreach (var p in _partInfos)
            {
                var partInfo = p;
                // Only the part passed in shows its selected picture; Select(null) highlights
                // nothing.
                var picture = new PictureBox { SizeMode = PictureBoxSizeMode.AutoSize, BorderStyle = BorderStyle.FixedSingle, Image = Image.FromFile(p == part ? p.PicSelectedFilePath : p.PicFilePath) };
                // Each picture's handler selects the part captured for its own row.
                picture.Click += (s, e) => Select(partInfo);
                _chain.Controls.Add(picture);
                _chain.Controls.Add(new Label { Text = p.Component.Num == 0 ? Lang.Tr("电机") : Lang.Tr(p.Component.PartName), AutoSize = true });
            }
            // The add button always sits after the last part, so new parts can only be appended to
            // the end.
            var add = new PictureBox { SizeMode = PictureBoxSizeMode.AutoSize, Image = MotorUtility.AddImage };
            add.MouseEnter += (s, e) => add.Image = MotorUtility.AddOnImage;
            add.MouseLeave += (s, e) => add.Image = MotorUtility.AddImage;
            add.Click += (s, e) => AddPart();
            _chain.Controls.Add(add);
            // With no part selected, the editor gets null.
            _partData.RefreshPartInfo(part, true);
            ShowShaft();
        }

        /// <summary>
        /// Offers the part types that deliver what the last part takes (rotation or linear
        /// motion) and appends the chosen part, numbered by its place in the chain.
        /// </summary>
        private void AddPart()
        {
            // The last part's output decides what may follow: a rotating end offers the rotating
            // stages and load, and any other end offers the linear ones.
            var rotating = _partInfos[_partInfos.Count - 1].Component.IsRotateType();
            var types = rotating
                ? new[] { PartType.RotateToRotate, PartType.RotateToLinearMotion, PartType.RotatingLoad }
                : new[] { PartType.LinearMotionLoad, PartType.LinearMotionToRotate };
            var items = new List<ItemStruct>();
            // Types with no catalogue part are left out, so the dialog may offer nothing.
            foreach (var type in types)
                if (DataInteraction.PartInfo.Parts.Exists(p => p.Type == type))
                    items.Add(new ItemStruct(TypeName(type), type.ToString()));
            using (var form = new ComponentSelectionForm(items))
            {
                // A cancelled dialog or one with no part chosen leaves the chain as it was.
                if (form.ShowDialog(this) != DialogResult.OK || form.SelectedPart == null)
                    return;
                var part = form.SelectedPart.DeepClone();
                part.Calculation = DataInteraction.CalculationOf(part.Component.Num);
                // The suffix is the new part's index: with the motor and one part already in the
                // chain (Count 2), the name gets "2".
                part.Component.PartName += _partInfos.Count;
                _partInfos.Add(part);
                // Adding a part marks the project as changed.
                MotorProject.IsChange = true;
                Select(part);
            }
        }

        private void RemoveLast()
        {
            // A chain of one part holds only the motor, which is never removed.
            if (_partInfos.Count <= 1)
                return;
            _partInfos.RemoveAt(_partInfos.Count - 1);
            MotorProject.IsChange = true;
            Select(null);
        }

        private static string TypeName(PartType type)
        {
            switch (type)
            {
                case PartType.RotateToRotate: return Lang.Tr("旋转到旋转");
                case PartType.RotateToLinearMotion: return Lang.Tr("旋转到直线");
                case PartType.LinearMotionToRotate: return Lang.Tr("直线到旋转");
                case PartType.RotatingLoad: return Lang.Tr("旋转负载");
                // The default case covers LinearMotionLoad and any type not listed above.
                default: return Lang.Tr("直线负载");
            }
        }

        /// <summary>
        /// The chain at the motor shaft: load inertia, friction, up and holding torques, speed
        /// ratio and backlash.
        /// </summary>
        private void ShowShaft()
        {
            var d = MotorProject.CurProject.MotorShaftData;
            // The invariant culture keeps '.' as the decimal sign, and 0.#### shows up to four
            // decimals: 0.123456 is shown as 0.1235.
            _shaft.Text = string.Format(CultureInfo.InvariantCulture,
                "{0}: {1:0.####} ×10^-4 kg·m^2\r\n{2}: {3:0.####} N·m\r\n{4}: {5:0.####} N·m\r\n{6}: {7:0.####} N·m\r\n{8}: {9:0.####}\r\n{10}: {11:0.####}",
                Lang.Tr("负载惯量"), d.JL, Lang.Tr("摩擦转矩"), d.TF, Lang.Tr("上升转矩"), d.TU, Lang.Tr("保持转矩"), d.TH,
                Lang.Tr("速比"), d.V, Lang.Tr("反向间隙"), d.B);
        }
    }
}
