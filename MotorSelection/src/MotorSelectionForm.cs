/*
 * Main window of the motor selection tool, kept to one instance, working on the project held in
 * MotorProject. The constructor fixes the tool type, puts the servo or step-driver selection
 * control on the third tab and reads the part and motor data. Load then creates a blank project.
 * New, Open and Save replace the project, read it from XML or write it to XML. Tab switches and
 * saving copy the motion and search settings from the controls into the project. If
 * MotorProject.IsChange is set, the user is asked to save before new, open or close.
 */
using System;
using System.Windows.Forms;
using MotorSelection.Definition.Enum;

namespace MotorSelection
{
    public partial class MotorSelectionForm : Form
    {
        private static MotorSelectionForm _mInstance;

        private readonly MotorSelect.IMotorSelect _motorSelect;

        /// <summary>
        /// A new window is built only when none exists or the last one was disposed. Otherwise the
        /// open window comes back and the type argument is ignored.
        /// </summary>
        public static MotorSelectionForm GetInstance(MotorSelectionToolType type)//MotorSelectionToolType是枚举变量
        {
            if (_mInstance == null || _mInstance.IsDisposed)
            {
                _mInstance = new MotorSelectionForm(type);
            }//getinstance里面是带参的构造，如果主窗体没有打开，就是可以带，所以一打开就执行构造函数
            return _mInstance;
        }
        public MotorSelectionForm(MotorSelectionToolType toolType)
        {
            var t = toolType;
            MotorProject.Type = t;
            // Servo gets the servo selection control, and any other type gets the step-driver
            // control.
            if (t == MotorSelectionToolType.Servo) 
                _motorSelect = new MotorSelect.Servo.MotorSelectControl();
            else
                _motorSelect = new MotorSelect.StepDriver.SdMotorSelectControl();
            InitializeComponent();          
            // Clearing first makes sure that Controls[0] is the selection control just added.
            tabPage3.Controls.Clear();
            tabPage3.Controls.Add((Control)_motorSelect);
            tabPage3.Controls[0].Dock = DockStyle.Fill;

            DataInteraction.PartInfo.ReadInfoFormXml();
            // Motor data is read for the same tool type t that chose the selection control.
            MotorInformation.MotorInfos.ReadFromXml(t);
            DataInteraction.InitPartsInfoList();
            MotorInformation.Init();
        }

        private void MainForm_Load(object sender, EventArgs e)
        {
            // Unlike New, this leaves MotionInfos unset, and the motion control gets InitForm
            // rather than RefreshForm.
            MotorProject.CurProject = new Definition.Class.Project
            {
                PartInfos = new System.Collections.Generic.List<Definition.Class.PartInfo>(),
                MotorSearchInfo = NewSearch()
            };

            // This must run before _motorSelect.InitForm, which receives the LevelSets.
            MotorProject.CurProject.InitLevelSet();

            institutionalLink1.InitForm(MotorProject.CurProject.PartInfos);
            motionModelControl1.InitForm();

            _motorSelect.InitForm(MotorProject.CurProject.LevelSets);

            // Cleared last, so a freshly opened window starts with no pending change.
            MotorProject.IsChange = false;

        }

        private void MotorSelectionForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (!MotorProject.IsChange)
                return;
            //若图形或者电动机搜索的各种参数记录发生更改后，关闭   退出的话进入判断语句
            var res = MotorUtility.ShowPromptCancelMsg(Lang.Tr("当前配置已修改，是否保存？"));
            // Yes saves and then closes, Cancel keeps the window open, and No closes without
            // saving.
            switch (res)
            {
                case DialogResult.Yes:
                    tsbtnSave_Click(sender, e);
                    break;
                case DialogResult.Cancel:
                    e.Cancel = true;
                    break;
            }

        }

        /// <summary>
        /// Runs after every tab switch. The project takes the motion settings and search from the
        /// controls, and then the motion control refreshes.
        /// </summary>
        private void tabControl1_SelectedIndexChanged(object sender, EventArgs e)
        {
            MotorProject.CurProject.MotionInfos = motionModelControl1.MotionInfos;
            MotorProject.CurProject.IsSpeedModel = motionModelControl1.IsSpeedModel;
            MotorProject.CurProject.MotorSearchInfo = _motorSelect.GetSearch();
            motionModelControl1.RefreshByInstitutional();

        }


        private void tabControl1_Deselecting(object sender, TabControlCancelEventArgs e)
        {
            // Only leaving the motion tab, index 1, can be blocked, and it is blocked while
            // CheckMotionConfig fails.
            if (tabControl1.SelectedIndex != 1)
                return;
            e.Cancel = !MotorProject.CurProject.CheckMotionConfig();
        }

        private void tsbtnNew_Click(object sender, EventArgs e)
        {
            if (MotorProject.IsChange)
            {
                var res1 = MotorUtility.ShowPromptCancelMsg(Lang.Tr("当前配置已修改，是否保存？"));
                // Yes saves and continues, No discards, and Cancel abandons the new project.
                if (res1 == DialogResult.Yes)
                    tsbtnSave_Click(sender, e);
                else if (res1 == DialogResult.Cancel)
                    return;
            }

            // The project starts empty in speed mode with the default search.
            MotorProject.CurProject = new Definition.Class.Project()
            {
                PartInfos = new System.Collections.Generic.List<Definition.Class.PartInfo>(),
                MotionInfos = new System.Collections.Generic.List<Definition.Class.MotionInfo>(),
                MotorSearchInfo = NewSearch(),
                IsSpeedModel = true
            };

            MotorProject.CurProject.InitLevelSet();
            institutionalLink1.InitForm(MotorProject.CurProject.PartInfos);
            motionModelControl1.RefreshForm(MotorProject.CurProject.MotionInfos, MotorProject.CurProject.IsSpeedModel);
            _motorSelect.RefreshForm(MotorProject.CurProject.MotorSearchInfo, MotorProject.CurProject.LevelSets);

            MotorProject.IsChange = false;
        }

        /// <summary>
        /// The search of a new project, which a fresh window starts from too.
        /// </summary>
        private static Definition.Class.MotorSearch NewSearch()
        {
            // Defaults are given only for the servo search fields.
            return new Definition.Class.MotorSearch()
            {
                OilSeal = 1,//伺服电机搜索各个参数的默认设置
                MotorSerial = 0,
                InertiaType = 0,
                Brake = 0,
                EncoderType = 4,
                Flange = 0,
                UseVoltage = 2,
                CableInterfaceType = 0
            };
        }

        private void tsbtnOpen_Click(object sender, EventArgs e)
        {
            if (MotorProject.IsChange)
            {
                var result = MotorUtility.ShowPromptCancelMsg(Lang.Tr("当前配置已修改，是否保存？"));
                if (result == DialogResult.Yes)
                    tsbtnSave_Click(sender, e);
                else if (result == DialogResult.Cancel)
                    return;
            }
            var fd = new OpenFileDialog {Filter = "XML|*.xml"};
            if (fd.ShowDialog() != DialogResult.OK)
                return;
            object obj=new Definition.Class.Project();
            // XmlFile.Read fills obj through ref. When it returns false, the current project and
            // IsChange stay as they were.
            if (XmlFile.Read(ref obj, fd.FileName))
            {
                MotorProject.CurProject = (Definition.Class.Project) obj;
                institutionalLink1.RefreshForm(MotorProject.CurProject.PartInfos);
                motionModelControl1.RefreshForm(MotorProject.CurProject.MotionInfos, MotorProject.CurProject.IsSpeedModel);
                // A file whose LevelSets is null or empty gets fresh level sets before the
                // selection control is refreshed with them.
                if (MotorProject.CurProject.LevelSets == null || MotorProject.CurProject.LevelSets.Count == 0)
                {
                    MotorProject.CurProject.InitLevelSet();
                }
                _motorSelect.RefreshForm(MotorProject.CurProject.MotorSearchInfo, MotorProject.CurProject.LevelSets);
                MotorProject.IsChange = false;
            }
            else
            {
                MotorUtility.ShowInfoMsg(Lang.Tr("无法识别该文件，请重新选择文件"));
            }

        }

        private void tsbtnSave_Click(object sender, EventArgs e)
        {
            // The default file name ends with a yyyyMMddHHmmss timestamp.
            var fd = new SaveFileDialog
            {
                Filter = "XML|*.xml",
                FileName = $@"MotorConfig_{DateTime.Now:yyyyMMddHHmmss}"
            };
            if (fd.ShowDialog() != DialogResult.OK)
                return;
            var f = fd.FileName;
            // Any file already at the chosen path is deleted before writing.
            if (System.IO.File.Exists(f))
                System.IO.File.Delete(f);
            MotorProject.CurProject.MotionInfos = motionModelControl1.MotionInfos;
            MotorProject.CurProject.IsSpeedModel = motionModelControl1.IsSpeedModel;
            MotorProject.CurProject.MotorSearchInfo = _motorSelect.GetSearch();
            // LevelSets is copied only here, since a tab switch does not copy it.
            MotorProject.CurProject.LevelSets = _motorSelect.LevelSets;
            XmlFile.Write(MotorProject.CurProject, f);
            MotorProject.IsChange = false;

        }  

    }
}
