/*
 * Shows one MechanicalPropertyControl per drive axis and keeps each paired with a
 * MechanicalProConfig, laid out directly on panel1 for a single axis or on tabs for several. The
 * three menu items load .svp files into the configs, write their sampling data back out, and run a
 * measurement on the selected axis through a modal config dialog. _slaveAdds, _mechanicalPro and
 * _mechanicalProperty are parallel lists indexed by axis position, rebuilt on each Load.
 * MechUtility reads single-axis and multi-axis files and rejects any whose data Check() flags as
 * unusable.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Utility;
using WeifenLuo.WinFormsUI.Docking;
using Utility.ServoDataStructure;

namespace ServoMechanicalProperties
{
    public partial class MechanicalPropertyForm : DockContent
    {

        
        /// <summary>
        /// Backing field for Instance; holds the one form shown by the host.
        /// </summary>
        private static MechanicalPropertyForm _mInstance;
        public static MechanicalPropertyForm Instance
        {
            get
            {
                // A disposed form cannot be shown again, so a new one is built whenever the cached
                // one is gone or disposed.
                if (_mInstance == null || _mInstance.IsDisposed)
                    _mInstance = new MechanicalPropertyForm();
                return _mInstance;
            }
        }

        /// <summary>
        /// Tab captions by axis position: the first axis becomes "Axis-X", the second "Axis-Y", the
        /// third "Axis-Z".
        /// </summary>
        private readonly String[] _axisName = {"X", "Y", "Z"};

        //机械特性参数作用域
        private List<MechanicalProConfig> _mechanicalPro = new List<MechanicalProConfig>();
        /// <summary>
        /// Slave address of each axis, in the order the host reported them; that order fixes each
        /// axis's index in the other two lists.
        /// </summary>
        private List<byte> _slaveAdds = new List<byte>();

        /// <summary>
        /// Control for each axis, at the same index as its config in _mechanicalPro.
        /// </summary>
        List<MechanicalPropertyControl> _mechanicalProperty = new List<MechanicalPropertyControl>();

        // 多轴Panel 如果伺服性单轴，则displayPanel
        readonly TabControl _tabControl = new TabControl();

        public MechanicalPropertyForm()
        {
            InitializeComponent();
            _tabControl.Dock = DockStyle.Fill;
        }

        //窗体加载事件
        //判断当前轴数
        private void MechanicalPropertyForm_Load(object sender, EventArgs e)
        {
            // All three lists are rebuilt together so their indexes stay aligned with _slaveAdds.
            _mechanicalProperty = new List<MechanicalPropertyControl>();
            _mechanicalPro = new List<MechanicalProConfig>();
            _tabControl.TabPages.Clear();
            if (panel1.Controls.Contains(_tabControl))
                panel1.Controls.Remove(_tabControl);
            // When the host supplies no axis query, the previous _slaveAdds (initially empty) is
            // kept; with zero axes the else branch adds an empty tab control.
            if (InteractiveInterface.GetAxisCount != null)
                _slaveAdds = InteractiveInterface.GetAxisCount();
            // A single axis gets no tab; _tabControl then stays off the panel, and its
            // SelectedIndex of -1 is mapped to axis 0 by the measure handler.
            if (_slaveAdds.Count == 1)
            {
                _mechanicalPro.Add(new MechanicalProConfig(_slaveAdds[0]));
                var mech = new MechanicalPropertyControl { Dock = DockStyle.Fill };
                panel1.Controls.Add(mech);
                mech.InitForm(_mechanicalPro[0], _slaveAdds[0]);
                _mechanicalProperty.Add(mech);
            }
            else//增加Tab
            {
                panel1.Controls.Add(_tabControl);
                for (int i = 0; i < _slaveAdds.Count; i++)
                {
                    var mech = new MechanicalPropertyControl { Dock = DockStyle.Fill };
                    _mechanicalPro.Add(new MechanicalProConfig(_slaveAdds[i]));
                    _tabControl.TabPages.Add("Axis-" + _axisName[i]);
                    _tabControl.TabPages[i].Controls.Add(mech);
                    // The config and the slave address go to the control together, so the control
                    // works on the same config object this form saves and loads.
                    mech.InitForm(_mechanicalPro[i], _slaveAdds[i]);
                    _mechanicalProperty.Add(mech);
                }
            }
        }
        //打开文件事件
        private void 打开文件ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            OpenFileDialog openFileDialog = new OpenFileDialog { Filter = "SVP|*.svp" };

            if(openFileDialog.ShowDialog() != DialogResult.OK)
                return;

            String path = openFileDialog.FileName;

            // Offline, the chosen path is only handed to the OpenFile hook, if one is set, and
            // nothing is loaded into this form's configs.
            if(!InteractiveInterface.IsSerialPortOpen())
            {
                if (MachPaopertiesComm.OpenFile != null)
                    MachPaopertiesComm.OpenFile(path);
                return;
            }

            // The file shape is chosen from a fresh axis query: one axis expects a bare SampData
            // file, more expect a MechSampData holding one entry per axis.
            if (InteractiveInterface.GetAxisCount().Count == 1)
            {
                if(!OpenSingelFile(path))
                    return;
            }
            else if(!OpenMultFile(path))
                return;

            MachPaopertiesComm.ShowFilePath(path);
            // Only axes whose loaded data passes Check() as false are processed and redrawn. For
            // each, the order is SaveDataProcess, then DataProcess, then SmoothNumer on the
            // matching control.
            for (int i = 0; i < _mechanicalPro.Count; i++)
            {
                if(!_mechanicalPro[i].SamplingData.Check())
                {
                    _mechanicalPro[i].SaveDataProcess();
                    _mechanicalPro[i].DataProcess();
                    _mechanicalProperty[i].SmoothNumer();
                }
            }
        }

        //保存文件事件
        private void 保存文件ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Saving is refused when every axis's data reports Check() as true, meaning no axis
            // holds data.
            if(_mechanicalPro.TrueForAll(o => o.SamplingData.Check()))
            {
                Util.ShowInfoMsg(Lang.Tr("当前无可保存的数据！"));
                return;
            }
            //显示指定文件保存目录并得出保存文件路径
            SaveFileDialog saveFileDialog = new SaveFileDialog { Filter = @"SVP|*.svp", FileName = MachPaopertiesComm.GetFileName() };

            if (saveFileDialog.ShowDialog() != DialogResult.OK)
                return;

            String path = saveFileDialog.FileName;
            //检查文件是否已存在,若已存在则删除旧文件
            if (System.IO.File.Exists(path))
                System.IO.File.Delete(path);
            //  元数据的写入
            if (InteractiveInterface.GetAxisCount().Count == 1)
            {
                var data = _mechanicalPro[0].SamplingData;
                XMLFile.Write(data, path);
                return;
            }
            var mech = new MechSampData();
            mech.MechDatas = _mechanicalPro.ConvertAll(o => o.SamplingData);
            XMLFile.Write(mech, path);
        }

        //测定事件
        private void 测定ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if(InteractiveInterface.IsSerialPortOpen())
            {
                // SelectedIndex is -1 when no tab is selected, including the single-axis layout;
                // axis 0 is used then.
                int index = _tabControl.SelectedIndex;
                if (index == -1)
                    index = 0;
                byte slaveAdd = _slaveAdds[index];
                MechanicalProConfigForm mechanicalProConfigForm = new MechanicalProConfigForm(_mechanicalPro[index],slaveAdd);
                var result = mechanicalProConfigForm.ShowDialog();
                // A form shown with ShowDialog is not disposed on close, so it is disposed here
                // once its result is taken.
                mechanicalProConfigForm.Dispose();
                if(result != DialogResult.OK)
                    return;
                // Only after OK: the new sampling data is reported to the host hook, then
                // processed and the chart redrawn. Unlike the open path, SaveDataProcess is not
                // called here.
                MachPaopertiesComm.SetSampData(slaveAdd , _mechanicalPro[index].SamplingData);
                _mechanicalPro[index].DataProcess();
                _mechanicalProperty[index].SmoothNumer();
            }
            else
            {
                Util.ShowInfoMsg(Lang.Tr("离线状态无法进行此操作。"));
            }
        }

        /// <summary>
        /// 打开多轴文件
        /// </summary>
        private bool OpenMultFile(string filepath)
        {
            MechSampData sample;
            if(!MechUtility.OpenMultFile(filepath,out sample))
                return false;
            // Axes are filled by position, so a file holding more axes than this form configured
            // is refused. Axes beyond the file's count keep their previous data.
            if (sample.MechDatas.Count > _mechanicalPro.Count)
            {
                Util.ShowInfoMsg(Lang.Tr("当前软件伺服类型无法打开该文件"));
                return false;
            }
            // File entry i goes to axis i.
            for (int i = 0; i < sample.MechDatas.Count; i++)
            {
                _mechanicalPro[i].SamplingData = sample.MechDatas[i];
            }
            return true;
        }
        /// <summary>
        /// 打开单轴文件
        /// </summary>
        private bool OpenSingelFile(string filepath)
        {
            SampData sample;
            if (!MechUtility.OpenSingelFile(filepath,out sample))
                return false;
            // The single-axis layout has exactly one config, at index 0.
            _mechanicalPro[0].SamplingData = sample;
            return true;
        }
    }

    /// <summary>
    /// File readers shared by this form and callers through OpenFile; each shows its own message on
    /// failure and returns false, leaving a fresh empty object in the out value.
    /// </summary>
    public class MechUtility
    {
        public static bool OpenMultFile(string filepath,out MechSampData data)
        {
            data = new MechSampData();
            MechSampData obj = new MechSampData();
            obj.ReadFile(filepath);
            // MechDatas stays null when the file could not be read as multi-axis data.
            if(obj.MechDatas == null)
            {
                Util.ShowInfoMsg(Lang.Tr("当前软件伺服类型无法打开该文件"));
                return false;
            }
            // The file is rejected only when every entry fails Check(); a file with at least one
            // usable axis is accepted whole.
            if (obj.MechDatas.TrueForAll(o => o.Check()))
            {
                Util.ShowErrMsg(Lang.Tr("该图表数据格式不正确，请重新选择文件！"));
                return false;
            }
            data = obj;
            return true;
        }

        public static bool OpenSingelFile(string filepath,out SampData data)
        {
            data = new SampData();
            object obj = new SampData();
            // Read fills obj in place, with the SampData instance passed in as the starting value;
            // false means the file is not single-axis data.
            if (!XMLFile.Read(ref obj, filepath))
            {
                Util.ShowInfoMsg(Lang.Tr("当前软件伺服类型无法打开该文件"));
                return false;
            }
            if (((SampData)obj).Check())
            {
                Util.ShowErrMsg(Lang.Tr("该图表数据格式不正确，请重新选择文件！"));
                return false;
            }
            data = (SampData) obj;
            return true;
        }

        /// <summary>
        /// Tries the single-axis format first and falls back to multi-axis. ver is the entry count
        /// minus one: 0 for a single-axis file or a one-entry multi-axis file, 2 for a three-axis
        /// file. A single-axis result is wrapped in a one-entry MechSampData, so callers always
        /// receive the same shape.
        /// </summary>
        public static bool OpenFile(string filepath, out MechSampData data, out int ver)
        {
            data = new MechSampData();
            ver = 0;
            object obj = new SampData();
            if (!XMLFile.Read(ref obj, filepath))
            {
                MechSampData mechData = new MechSampData();
                mechData.ReadFile(filepath);

                if (mechData.MechDatas == null || mechData.MechDatas.TrueForAll(tmp => tmp.Check()))
                {
                    Util.ShowErrMsg(Lang.Tr("该图表数据格式不正确，请重新选择文件！"));
                    return false;
                }

                ver = mechData.MechDatas.Count - 1;
                
                data = mechData;
                return true;
            }
            if (((SampData)obj).Check())
            {
                Util.ShowErrMsg(Lang.Tr("该图表数据格式不正确，请重新选择文件！"));
                return false;
            }
            data = new MechSampData { MechDatas = new List<SampData> { (SampData)obj } };
            return true;
        }
    }
}
