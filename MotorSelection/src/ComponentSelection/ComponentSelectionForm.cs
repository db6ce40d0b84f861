/*
 * Dialog for picking a part from pictures. Choosing a category in the combo box loads that
 * category's image files into up to ten picture boxes stacked vertically. Clicking a picture swaps
 * in its "-on" image and restores the previously highlighted one. The click also derives a part
 * number from the digits in the file name, shows that part in the config control and text boxes,
 * and stores it in SelectedPart. Double-clicking a picture closes the dialog with OK. _picPath and
 * _partPics match by index, and _lastClickIndex tracks the highlighted box across clicks.
 */
namespace MotorSelection.ComponentSelection
{
    using MotorSelection;
    using MotorSelection.Definition.Class;
    using System;
    using System.Collections.Generic;
    using System.Drawing;
    using System.IO;
    using System.Text.RegularExpressions;
    using System.Windows.Forms;

    internal partial class ComponentSelectionForm : Form
    {
        /// <summary>
        /// Set only by picture_Click; stays null until a picture is clicked.
        /// </summary>
        public PartInfo SelectedPart;

        private readonly List<ItemStruct> _itemStructs;
        private readonly List<PictureBox> _partPics = new List<PictureBox>();
        /// <summary>
        /// File names of the loaded pictures, matched by index to _partPics; boxes past its count
        /// show no picture.
        /// </summary>
        private readonly List<string> _picPath = new List<string>();

        /// <summary>
        /// 最近一次选择的行号
        /// </summary>
        private int _lastClickIndex = -1;

        /// <summary>
        /// items fills the category combo box when the form loads.
        /// </summary>
        public ComponentSelectionForm(List<ItemStruct> items)
        {
            InitializeComponent();
            _itemStructs = items;
            panel1.MouseWheel += panel1_MouseWheel;
        }

        /// <summary>
        /// 初始化图片框
        /// </summary>
        private void InitPictureBox()
        {
            _partPics.Clear();
            // Ten boxes are created, which caps how many pictures a category can show.
            for (int i = 0; i < 10; i++)
            {
                PictureBox p = new PictureBox()
                {
                    SizeMode = PictureBoxSizeMode.AutoSize
                };
                p.Click += picture_Click;
                p.DoubleClick += p_DoubleClick;
                _partPics.Add(p);
            }
            _partPics.ForEach(panel1.Controls.Add);
        }
        /// <summary>
        /// 由于将右侧的panel设置为AutoScroll为true,每次点击后滚动条会自动复位，针对此问题添加此消息的执行
        /// </summary>
        private int _lastRightPanelVerticalScrollValue = -1;

        private void panel1_MouseWheel(object sender, MouseEventArgs e)
        {
            // Scrolls only when the bar is visible and the panel is neither at the top going up
            // nor at the recorded bottom going down.
            if (panel1.VerticalScroll.Visible && ((!(panel1.VerticalScroll.Value == (0) && e.Delta > 0) && !(panel1.VerticalScroll.Value == _lastRightPanelVerticalScrollValue && e.Delta < 0))))
            {
                // Each event moves 10 regardless of delta size; e.g. value 30 with a positive
                // delta becomes 20.
                int before = panel1.VerticalScroll.Value;
                // Wheel up (positive delta) scrolls up; the value stays within the scroll range.
                panel1.VerticalScroll.Value = Math.Min(Math.Max(before - Math.Sign(e.Delta) * 10, 0), panel1.VerticalScroll.Maximum);
                // Only a scroll that no longer moves the panel records the bottom.
                _lastRightPanelVerticalScrollValue = panel1.VerticalScroll.Value == before ? before : -1;
                panel1.Refresh();
                panel1.Invalidate();
                panel1.Update();
            }
        }

        private void p_DoubleClick(object sender, EventArgs e)
        {
            DialogResult = DialogResult.OK;
        }

        private void ComponentSelection_Load(object sender, EventArgs e)
        {
            // The boxes must exist before a category is selected, because the selection handler
            // fills them.
            InitPictureBox();
            MotorUtility.InitCombox(cbxPartType, _itemStructs);
            // Changing the index raises SelectedIndexChanged, which loads the first category's
            // pictures.
            cbxPartType.SelectedIndex = 0;
        }

        private void cbxPartType_SelectedIndexChanged(object sender, EventArgs e)
        {
            string path = Path.Combine(MotorUtility.PathPicture, UtilityControl.GetCombBoxItemStringValue(cbxPartType, cbxPartType.Text));
            DirectoryInfo dir = new DirectoryInfo(path);
            // The folder comes from the selected item's string value; GetFiles throws if that
            // folder does not exist.
            FileInfo[] fileList = dir.GetFiles();
            _partPics.ForEach(p =>
            {
                // Old images are disposed before the boxes are reused.
                if (p.Image != null) p.Image.Dispose();
                p.Image = null;
                p.BorderStyle = BorderStyle.None;
            });

            _picPath.Clear();
            // Names containing "on" are left out, which drops the highlighted variants that
            // picture_Click loads.
            FileInfo[] realPic = Array.FindAll(fileList, f => !f.Name.Contains("on"));
            // Only as many pictures as there are picture boxes are shown.
            for (int i = 0; i < realPic.Length && i < _partPics.Count; i++)
            {
                _partPics[i].BorderStyle = BorderStyle.FixedSingle;
                _partPics[i].Image = Image.FromFile(realPic[i].FullName);
                _picPath.Add(realPic[i].Name);
            }
            PictureLayOut(_partPics);
            // All images were reloaded unhighlighted, so there is no earlier highlight to restore.
            _lastClickIndex = -1;
        }

        private void picture_Click(object sender, EventArgs e)
        {
            panel1.Focus();
            int index = _partPics.IndexOf((PictureBox)sender);
            // Clicking the already highlighted picture does nothing.
            if (_lastClickIndex == index)
            {
                return;
            }
            // Clicks on boxes without a loaded picture are ignored.
            if (index == -1 || index >= _picPath.Count)
            {
                return;
            }
            string dirpath = Path.Combine(MotorUtility.PathPicture, UtilityControl.GetCombBoxItemStringValue(cbxPartType, cbxPartType.Text));
            // The highlighted file has "-on" inserted after the second character; e.g. "07.png"
            // becomes "07-on.png".
            string path = Path.Combine(dirpath, _picPath[index].Insert(2, "-on"));
            _partPics[index].Image.Dispose();
            _partPics[index].Image = Image.FromFile(path);
            // The previous highlight reverts to its plain image.
            if (_lastClickIndex != -1)
            {
                string lastPath = Path.Combine(dirpath, _picPath[_lastClickIndex]);
                _partPics[_lastClickIndex].Image.Dispose();
                _partPics[_lastClickIndex].Image = Image.FromFile(lastPath);
            }
            _lastClickIndex = index;

            // Stripping every non-digit turns "07.png" into 7, which is used both as an index into
            // PartsInfoList and to find the part by Num.
            string curNum = Regex.Replace(_picPath[index], @"[^0-9]+", "");
            SelectedPart = DataInteraction.PartsInfoList[int.Parse(curNum)];
            partDataConfigControl1.RefreshPartInfo(SelectedPart, false);
            txtPartMenu.Text = cbxPartType.Text;
            txtPartName.Text = Lang.Tr(DataInteraction.PartInfo.Parts.Find(item => item.Num == int.Parse(curNum)).PartName);
        }

        /// <summary>
        /// 布局
        /// </summary>
        private void PictureLayOut(List<PictureBox> picList)
        {
            // Boxes are stacked top to bottom starting at (2, 2), each placed below the previous
            // box's height.
            Point startPoint = new Point(2, 2);
            for (int i = 0; i < picList.Count; i++)
            {
                picList[i].Location = startPoint;
                startPoint.Y += picList[i].Height;
            }
        }
    }
}
