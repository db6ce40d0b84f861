/*
 * Provides shared static helpers for the motor-selection forms: status images and their
 * explanatory texts, thread-aware message boxes, combo box and control value setters, and an XML
 * round-trip copy. The status images are loaded once into static fields and handed out by the
 * GetImage overloads. ImageDescription3 to 6 state the same 80% servo and 85% stepper threshold
 * that GetImage(double, MotorSelectionToolType) applies. Info and error messages go through Invoke
 * so a background thread can show them on a form's thread. The value helpers cast combo items to
 * ItemStruct where they search by name, and they throw on a missing name or an unsupported
 * control.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Threading;
using System.Windows.Forms;
using System.Xml.Serialization;
using MotorSelection.Definition.Class;
using MotorSelection.Definition.Enum;
using MotorSelection.Properties;
using ZedGraph;

namespace MotorSelection
{
    /// <summary>
    ///     一些方法的工具类
    /// </summary>
    public static class MotorUtility
    {
        /// <summary>
        /// The images load from the picture folder beside the program the first time the class
        /// is used. A missing file makes the type initializer throw, and loaded files stay locked
        /// while their images live.
        /// </summary>
        internal static string PathPicture = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "picture");

        internal static Image OkImage = Image.FromFile(Path.Combine(PathPicture, "OK.png"));

        internal static Image AlarmImage = Image.FromFile(Path.Combine(PathPicture, "Alarm.png"));

        internal static Image ErrImage = Image.FromFile(Path.Combine(PathPicture, "Err.png"));

        internal static Image AddImage = Image.FromFile(Path.Combine(PathPicture, "Add.png"));

        internal static Image AddOnImage = Image.FromFile(Path.Combine(PathPicture, "Add-on.png"));


        /// <summary>
        /// Explains the inertia-ratio symbols; Lang.IsChinese is also true when no language check
        /// is set, so the Chinese text is the default.
        /// </summary>
        internal static string ImageDescription1
        {
            get
            {
                return Lang.IsChinese
                    ? "电机轴的负载惯量和转子惯量的比值。\r\n推荐惯量比为判定基准。判定基准以下用○，超过判定基准用△。"
                    : "The ratio of the load inertia of the motor shaft to the rotor inertia. \r\nRecommended inertia ratio is the criterion. Use ○ for the following criteria and exceed △ for the criteria.";
            }
        }

        internal static string ImageDescription2
        {
            get
            {
                return Lang.IsChinese
                    ? "额定转速以下用○，超过额定转速但在容许最高转速以下用△，超过最高转速用×表示。"
                    : "Use ○ below the rated speed, △ above the rated speed but below the allowable maximum speed, and × if it exceeds the maximum speed.";
            }
        }

        internal static string ImageDescription3
        {
            get
            {
                // The 80 or 85 written into the text matches the 0.8 or 0.85 threshold in
                // GetImage(double, MotorSelectionToolType), so the two must change together;
                // ImageDescription4 to 6 make the same choice.
                string str = MotorProject.Type == MotorSelectionToolType.Servo ? "80" : "85";
                return (Lang.IsChinese
                    ? string.Format("将平均负载和额定转矩的比列以％表示。\r\n判定基准是{0}%以下为○，超过{0}%未超过100%的为△，超过100%的为×。", str)
                    : string.Format(
                        "The ratio of average load to rated torque is expressed in %. \r\nThe judgment criterion is ○ below {0}%, △ over {0}% but not over 100%, and × over 100%.", str));
            }
        }

        internal static string ImageDescription4
        {
            get
            {
                string str = MotorProject.Type == MotorSelectionToolType.Servo ? "80" : "85";
                return (Lang.IsChinese
                    ? string.Format("将摩擦转矩和额定转矩的比例以％表示。\r\n判定基准是{0}%以下为○，超过{0}%未超过100%为△，超过100%为×。",
                        str)
                    : string.Format(
                        "The ratio of friction torque and rated torque is expressed in %. \r\nThe judgment criterion is ○ below {0}%, △ over {0}% and △ over 100%, and × over 100%.", str));
            }
        }

        internal static string ImageDescription5
        {
            get
            {
                string str = MotorProject.Type == MotorSelectionToolType.Servo ? "80" : "85";
                return (Lang.IsChinese
                    ? string.Format("将最大转矩和允许最大转矩的比例以％表示。\r\n判定基准是{0}%以下为○，超过{0}%未超过100%为△，超过100%为×。",
                        str)
                    : string.Format(
                        "The ratio of the maximum torque to the allowable maximum torque is expressed in %. \r\nThe judgment criterion is ○ below {0}%, △ over {0}% and △ over 100%, and × over 100%.", str));
            }
        }

        internal static string ImageDescription6
        {
            get
            {
                string str = MotorProject.Type == MotorSelectionToolType.Servo ? "80" : "85";
                return (Lang.IsChinese
                    ? string.Format("将停止保持转矩和额定转矩的比例以％表示。\r\n判定基准是{0}%以下为○，超过{0}%未超过100%为△，超过100%为×。",
                        str)
                    : string.Format(
                        "The ratio of stop holding torque to rated torque is expressed in %. \r\nThe judgment criterion is ○ below {0}%, △ over {0}% and △ over 100%, and × over 100%.", str));
            }
        }

        #region

        /// <summary>
        /// Inside this class, Func&lt;T, bool&gt; in SetCombBoxIndex resolves to the nested
        /// delegate below rather than System.Func, so lambdas convert to it but an existing
        /// System.Func instance does not.
        /// </summary>
        public delegate void Action();

        public delegate void Action<in T1, in T2>(T1 arg1, T2 arg2);

        public delegate void Action<in T1, in T2, in T3>(T1 arg1, T2 arg2, T3 arg3);

        public delegate TResult Func<out TResult>();

        public delegate TResult Func<in T, out TResult>(T arg);

        #endregion

        #region Image

        /// <summary>
        ///     根据数据获取对应的图片【电机选定工具使用】
        /// </summary>
        /// <param name="data">
        /// </param>
        /// <param name="type">
        /// </param>
        /// <returns>
        /// </returns>
        internal static Image GetImage(double data, MotorSelectionToolType type)
        {
            // Servo loads pass up to 0.8, others up to 0.85. With Servo, 0.8 gives OK because the
            // bound is inclusive, 0.9 gives Alarm and 1.05 gives Err; NaN fails both comparisons
            // and gets Err.
            double d = (type == MotorSelectionToolType.Servo ? 0.8 : 0.85);
            if (data <= d)
                return OkImage;
            if (data > d && data <= 1)
            {
                return AlarmImage;
            }
            return ErrImage;
        }

        /// <summary>
        ///     根据数据获取对应的图片
        /// </summary>
        /// <param name="data">
        ///     当前输入值
        /// </param>
        /// <param name="rate">
        ///     合格值
        /// </param>
        /// <param name="max">
        ///     最大值
        /// </param>
        /// <returns>
        /// </returns>
        internal static Image GetImage(double data, double rate,double max)
        {
            // Three bands: up to rate is OK, up to max is Alarm, and above max is Err. With rate
            // 0.8 and max 1.2, a value of 1.0 gives Alarm; if rate is not below max, the Alarm
            // band is empty.
            if (data <= rate)
                return OkImage;
            if (data > rate && data <= max)
            {
                return AlarmImage;
            }
            return ErrImage;
        }

        /// <summary>
        ///     根据数据获取对应的图片
        /// </summary>
        /// <param name="data">
        ///     当前输入值
        /// </param>
        /// <param name="rate">
        ///     合格值
        /// </param>
        /// <returns>
        /// </returns>
        internal static Image GetImage(double data, double rate)
        {
            // Two bands only, so this overload never returns ErrImage; NaN falls through to
            // AlarmImage.
            if (data <= rate)
                return OkImage;
            return AlarmImage;
        }

        #endregion

        #region 弹出窗口信息

        internal static void Invoke(MethodInvoker act)
        {

            // The test is the thread's background flag, so a foreground non-UI thread runs act
            // directly, while thread-pool and other background threads are marshalled.
            if (System.Threading.Thread.CurrentThread.IsBackground)
            {
                // Control.Invoke blocks until act has run on the first open form's thread; at
                // least one form must be open, or the OpenForms index throws.
                Application.OpenForms[0].Invoke(new EventHandler((param0, param1) => act()));
            }
            else
            {
                act();
            }
        }

        /// <summary>
        ///     弹出信息框
        /// </summary>
        /// <param name="info">
        ///     输入的信息
        /// </param>
        internal static void ShowInfoMsg(string info)
        {
            // Null or empty text shows nothing at all.
            if (string.IsNullOrEmpty(info))
                return;
            Invoke(() => MessageBox.Show(info, Lang.Tr("提示"), MessageBoxButtons.OK, MessageBoxIcon.Asterisk));
        }

        /// <summary>
        ///     弹出错误框
        /// </summary>
        /// <param name="info">
        /// </param>
        internal static void ShowErrMsg(string info)
        {
            if (string.IsNullOrEmpty(info))
                return;
            Invoke(() => MessageBox.Show(info, Lang.Tr("错误"), MessageBoxButtons.OK, MessageBoxIcon.Error));
        }

        /// <summary>
        ///     弹出提示框
        /// </summary>
        /// <param name="mStr">
        /// </param>
        /// <returns>
        /// </returns>
        internal static DialogResult ShowAskMsg(string mStr)
        {
            // Unlike ShowInfoMsg and ShowErrMsg, this is not routed through Invoke, so it runs on
            // whichever thread calls it; the result is OK or Cancel.
            return MessageBox.Show(mStr, Lang.Tr("询问"), MessageBoxButtons.OKCancel, MessageBoxIcon.Question);
        }

        /// <summary>
        ///     弹出提示框（取消）
        /// </summary>
        /// <param name="mStr">
        /// </param>
        /// <returns>
        /// </returns>
        internal static DialogResult ShowPromptCancelMsg(string mStr)
        {
            // Returns Yes, No or Cancel; it is also shown on the calling thread.
            return MessageBox.Show(mStr, Lang.Tr("提示"), MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question);
        }

        #endregion

        #region Combox

        /// <summary>
        ///     初始化下拉框
        /// </summary>
        /// <typeparam name="T">
        /// </typeparam>
        /// <param name="comb">
        /// </param>
        /// <param name="lst">
        /// </param>
        internal static void InitCombox<T>(this ComboBox comb, IEnumerable<T> lst)
        {
            // Existing items are removed first; lst is then enumerated once and each element is
            // added in order.
            comb.Items.Clear();
            foreach (T it in lst)
            {
                comb.Items.Add(it);
            }
        }

        /// <summary>
        /// 设置Combox
        /// </summary>
        /// <param name="comb">
        /// </param>
        /// <param name="index">
        /// </param>
        private static void SetCombox(ComboBox comb, int index)
        {
            // Any index outside 0 to Count-1 falls back to the first item; with no items,
            // assigning 0 still throws.
            if (index < 0)
                comb.SelectedIndex = 0;
            else if (index >= comb.Items.Count)
            {
                comb.SelectedIndex = 0;
            }
            else
            {
                comb.SelectedIndex = index;
            }
        }

        internal static void SetCombBoxIndex<T>(ComboBox cb, Func<T, bool> func)
        {
            // The first item for which func returns true becomes selected. If none matches, the
            // current selection is left unchanged. Every item must be a T, or the cast throws.
            for (int i = 0; i < cb.Items.Count; i++)
            {
                T it = (T) (cb.Items[i]);
                if (func(it))
                {
                    cb.SelectedIndex = i;
                    break;
                }
            }
        }

        /// <summary>
        ///     设置控件的值
        /// </summary>
        /// <param name="comb">
        /// </param>
        /// <param name="val">
        /// </param>
        internal static void SetUiControl(Control comb, int val)
        {
            // Dispatches on control type; any type not listed below throws with a translated
            // message.
            if (comb is ComboBox)
            {
                ComboBox cb = comb as ComboBox;
                // Only the first item's type decides between matching by value and treating val as
                // an index, and an empty combo box throws here. Values compare as strings, so val
                // 3 matches a Value of 3 or "3".
                if (cb.Items[0] is ItemStruct)
                    SetCombBoxIndex<ItemStruct>(cb, it => it.Value.ToString().Equals(val.ToString()));
                else
                    SetCombox(comb as ComboBox, val);
            }
            else if (comb is NumericUpDown)
            {
                // val is clamped into the control's range rather than rejected.
                SetNumericUpDown(comb as NumericUpDown, val);
            }
            else if (comb is CheckBox)
            {
                (comb as CheckBox).Checked = (val == 0) ? false : true;
            }
            else if (comb is TextBox)
            {
                (comb as TextBox).Text = val.ToString();
            }
            else if (comb is TrackBar)
            {
                (comb as TrackBar).Value = val;
            }
            else
                throw new Exception(Lang.Tr("未实现的控件赋值"));
        }

        private static void SetNumericUpDown(NumericUpDown num, int val)
        {
            // Clamps into Minimum to Maximum; with a range of 0 to 100, val 150 becomes 100 and -5
            // becomes 0.
            if (val < num.Minimum)
                num.Value = num.Minimum;
            else if (val > num.Maximum)
            {
                num.Value = num.Maximum;
            }
            else
                num.Value = val;
        }

        /// <summary>
        ///     获取Combbox中Item的值
        /// </summary>
        /// <param name="cb">
        /// </param>
        /// <param name="name">
        /// </param>
        /// <returns>
        ///     返回该项的值
        /// </returns>
        internal static int GetCombBoxItemValue(ComboBox cb, string name)
        {
            // Searches by Name and returns the first match's Value parsed as int. A non-integer
            // value throws FormatException, and a missing name throws with the translated
            // not-found text followed by the name.
            for (int i = 0; i < cb.Items.Count; i++)
            {
                ItemStruct it = (ItemStruct) (cb.Items[i]);
                if (it.Name.Equals(name))
                    return int.Parse(it.Value.ToString());
            }
            throw new Exception(Lang.Tr("没有找到") + name);
        }

        /// <summary>
        ///     获取Combbox中Item的值
        /// </summary>
        /// <param name="cb">
        /// </param>
        /// <param name="name">
        /// </param>
        /// <returns>
        ///     返回该项的值
        /// </returns>
        internal static double GetCombBoxItemDoubleValue(this ComboBox cb, string name)
        {
            // Same search as GetCombBoxItemValue, but the value is parsed with double.Parse under
            // the current culture's number format.
            for (int i = 0; i < cb.Items.Count; i++)
            {
                ItemStruct it = (ItemStruct) (cb.Items[i]);
                if (it.Name.Equals(name))
                    return double.Parse(it.Value.ToString());
            }
            throw new Exception(Lang.Tr("没有找到") + name);
        }

        #endregion

        #region DeepCopy

        /// <summary>
        ///     深度拷贝一个对象
        /// </summary>
        /// <param name="obj">
        ///     需要拷贝的对象
        /// </param>
        /// <returns>
        ///     拷贝后的对象
        /// </returns>
        internal static T DeepCopyByXml<T>(T obj)
        {
            object retval;
            using (var ms = new MemoryStream())
            {
                // The serializer is built for the static type T, so T needs a public parameterless
                // constructor and only public read/write members are copied. A derived object
                // whose type T does not declare through XmlInclude fails.
                var xml = new XmlSerializer(typeof (T));
                xml.Serialize(ms, obj);

                // Rewinds before reading; otherwise Deserialize would start at the end of what was
                // just written.
                ms.Seek(0, SeekOrigin.Begin);
                retval = xml.Deserialize(ms);
                ms.Close();
            }
            return (T) retval;
        }

        #endregion
    }
}
