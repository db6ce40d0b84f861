/*
 * Static helpers for a WinForms application: rounding, file and directory walks that clear
 * read-only flags before deleting, filling and reading ComboBox, NumericUpDown, CheckBox, TextBox
 * and TrackBar controls, placing a ComboBox over a DataGridView cell, message boxes, comparison of
 * version-like names, and moving work onto the UI thread. Combo boxes filled with ItemStruct
 * entries pair a shown Name with a Value, and the getters and setters choose between matching that
 * Value and using the raw index by checking whether the first item is an ItemStruct. The info and
 * error boxes go through Invoke, which reaches the UI thread through the first open form.
 */
namespace Utility
{
    using Ionic.Zip;
    using System;
    using System.Collections;
    using System.Collections.Generic;
    using System.Diagnostics;
    using System.Drawing;
    using System.IO;
    using System.Reflection;
    using System.Text;
    using System.Text.RegularExpressions;
    using System.Threading;
    using System.Windows.Forms;
    using Utility.ServoDataStructure;

    public static class Util
    {
        public static double GetAccurateVal(double value)
        {
            // The number of decimals follows the magnitude: values of 1 or more keep 3, and
            // smaller ones keep 3 plus the count of leading zeros, so 0.0042 (Floor(Log10) = -3)
            // is rounded to 6 places. When that count reaches 10, as for 0 (where Log10 gives
            // minus infinity) or for values below 1e-6, the value is returned without rounding.
            var returnVal = Math.Floor(Math.Log10(Math.Abs(value)));
            //默认保留3位小数
            returnVal = returnVal > 0 ? 3 : Math.Abs(returnVal)+3;
            // NaN and infinities end up as 0, since their decimal count is either NaN or 3.
            if (double.IsInfinity(value) || double.IsNaN(value))
            {
                value = 0;
            }
            return returnVal < 10 ? Math.Round(value, (Int32)returnVal) : value;
        }

        /// <summary>
        /// Deleting here clears the read-only flag first, because FileInfo.Delete refuses read-only
        /// files.
        /// </summary>
        public static class File
        {
            public static bool IsReadOnly(string path)
            {
                if (System.IO.File.Exists(path))
                {
                    var fileInfo = new FileInfo(path);
                    return fileInfo.IsReadOnly;
                }
                return false;
            }
            public static void RemoveReadOnly(string path)
            {
                if (System.IO.File.Exists(path))
                {
                    var fileInfo = new FileInfo(path);
                    if (fileInfo.IsReadOnly) fileInfo.IsReadOnly = false;
                }
            }

            /// <summary>
            /// Matches files by extension, ignoring case and the dot, or takes every file when
            /// extName is "*"; only files directly inside targetDir are collected, not those in
            /// subdirectories.
            /// </summary>
            public static void DeleteAll(string targetDir,string extName)
            {
                var fileList = new List<string>();
                GetAllFiles(new string[]{ targetDir }, fileList, extName);
                foreach (var file in fileList)
                {
                    var fileInfo = new FileInfo(file);
                    if (fileInfo.IsReadOnly) fileInfo.IsReadOnly = false;
                    fileInfo.Delete();
                }
            }

            public static void DeleteAll(string targetDir, bool isRecursion)
            {
                ForEach(targetDir, isRecursion, fileName =>
                {
                    Delete(fileName);
                });
            }

            /// <summary>
            /// Searches depth-first, testing a directory's own files before its subdirectories, and
            /// returns the first match. The empty string means nothing was found, and the recursive
            /// calls also use it to signal a miss.
            /// </summary>
            public static string Find(string targetDir, bool isRecursion, Func<string, bool> func)
            {
                foreach (var d in Directory.GetFiles(targetDir))
                {
                    if (func(d))
                    {
                        return d;
                    }
                }
                if (isRecursion)
                {
                    foreach (var d in Directory.GetDirectories(targetDir))
                    {
                        var path = Find(d,isRecursion,func);
                        if (!path.Equals(String.Empty)) return path;
                    }
                }
               
                return "";
            }
            

            public static void ForEach(string targetDir, bool isRecursion, Action<string> act)
            {
                foreach (var d in Directory.GetFiles(targetDir))
                {
                    act(d);
                }
                if (isRecursion)
                {
                    foreach (var d in Directory.GetDirectories(targetDir))
                    {
                        ForEach(d,isRecursion,act);
                    }
                }
            }

             /// <summary>
             /// A directory contributes only its direct files, because just Directory.GetFiles is
             /// passed down; null and empty entries are skipped. "TXT" matches "a.txt", since both
             /// sides are lower-cased.
             /// </summary>
             public static void GetAllFiles(string[] InFileNames, List<string> OutFileNames, string ExtendName)
            {
                foreach (var str in InFileNames)
                {
                    if ((str != null) && (str != ""))
                    {
                        if (!Directory.Exists(str))
                        {
                            if (System.IO.File.Exists(str))
                            {
                                if (ExtendName == "*")
                                {
                                    OutFileNames.Add(str);
                                }
                                else if (Path.GetExtension(str).TrimStart('.').ToLower() == ExtendName.ToLower())
                                {
                                    OutFileNames.Add(str);
                                }
                            }
                        }
                        else
                        {
                            var files = Directory.GetFiles(str);
                            GetAllFiles(files, OutFileNames, ExtendName);
                        }
                    }
                }
            }

            public static void DeleteDirecory(string targetDir)
            {
                // Files are deleted one by one first, which clears read-only flags, before
                // Directory.Delete removes the tree.
                DeleteAll(targetDir,true);
                Directory.Delete(targetDir, true);
            }

            public static void Delete(string FilePath)
            {
                var info = new FileInfo(FilePath);
                if (info.Exists)
                {
                    if (info.IsReadOnly) info.IsReadOnly = false;
                    info.Delete();
                }
            }
        }
       
        /// <summary>
        /// The application directory with a trailing backslash, read once when Util is first used.
        /// </summary>
        public static string PathApp = $"{Application.StartupPath}\\";

        /// <summary>
        /// Clamps to Minimum..Maximum before assigning, because setting Value outside that range
        /// throws.
        /// </summary>
        private static void SetNumericUpDown(NumericUpDown num, int val)
        {
            if (val < num.Minimum)
            {
                num.Value = num.Minimum;
            }
            else if (val > num.Maximum)
            {
                num.Value = num.Maximum;
            }
            else
            {
                num.Value = val;
            }
        }

        private static void SetNumericUpDown(NumericUpDown num, double val)
        {
            if (val < (double)num.Minimum)
            {
                num.Value = num.Minimum;
            }
            else if (val > (double)num.Maximum)
            {
                num.Value = num.Maximum;
            }
            else
            {
                num.Value = (decimal)val;
            }
        }

        /// <summary>
        /// Clears first, so the box ends up holding exactly the given items, in order.
        /// </summary>
        public static void InitCombox<T>(this ComboBox comb, IEnumerable<T> lst)
        {
            comb.Items.Clear();
            foreach (var str in lst)
            {
                comb.Items.Add(str);
            }
        }

        public static void InitCombox<T>(this ToolStripComboBox comb, IEnumerable<T> lst)
        {
            comb.Items.Clear();
            foreach (var str in lst)
            {
                comb.Items.Add(str);
            }
        }

        /// <summary>
        /// Appends without clearing. Names and values pair by index, so arrName must be at least as
        /// long as arrVal.
        /// </summary>
        public static void InitCombox(this ComboBox comb, string[] arrName, int[] arrVal)
        {
            for (var i = 0; i < arrVal.Length; i++)
            {
                var c = new ItemStruct
                        {
                            Name = arrName[i],
                            Value = arrVal[i]
                        };
                comb.Items.Add(c);
            }
        }

        public static void InitCombox(this ToolStripComboBox comb, string[] arrName, int[] arrVal)
        {
            for (var i = 0; i < arrVal.Length; i++)
            {
                var c = new ItemStruct
                        {
                            Name = arrName[i],
                            Value = arrVal[i]
                        };
                comb.Items.Add(c);
            }
        }

        public static void InitCombox(this ComboBox comb, string[] arrName)
        {
            // Values are 0, 1, 2 … in order, matching each name's position in arrName.
            var arrVal = new int[arrName.Length];
            for (var i = 0; i < arrVal.Length; i++)
            {
                arrVal[i] = i;
            }
            InitCombox(comb, arrName, arrVal);
        }

        public static void InitCombox(this ToolStripComboBox comb, string[] arrName)
        {
            var arrVal = new int[arrName.Length];
            for (var i = 0; i < arrVal.Length; i++)
            {
                arrVal[i] = i;
            }
            InitCombox(comb, arrName, arrVal);
        }

        /// <summary>
        /// An index outside the item range falls back to the first item.
        /// </summary>
        private static void SetCombox(ComboBox comb, int index)
        {
            if (index < 0)
            {
                comb.SelectedIndex = 0;
            }
            else if (index >= comb.Items.Count)
            {
                comb.SelectedIndex = 0;
            }
            else
            {
                comb.SelectedIndex = index;
            }
        }

        /// <summary>
        /// Every item is cast to T, so all items must be T. If none matches, the current selection
        /// stays as it is.
        /// </summary>
        public static void SetCombBoxIndex<T>(ComboBox cb, Func<T, bool> func)
        {
            for (var i = 0; i < cb.Items.Count; i++)
            {
                if (func((T) cb.Items[i]))
                {
                    cb.SelectedIndex = i;
                    return;
                }
            }
        }

        /// <summary>
        /// Compares by parsing each Value's text as an int, so a Value that is not integer text
        /// throws. Returns "" when nothing matches.
        /// </summary>
        public static string GetCombBoxItemName(this ComboBox cb, int val)
        {
            for (var i = 0; i < cb.Items.Count; i++)
            {
                var c = (ItemStruct) cb.Items[i];
                if (int.Parse(c.Value.ToString()) == val)
                {
                    return c.Name;
                }
            }
            return "";
        }

        /// <summary>
        /// Uses Equals on the stored object, so a Value held as an int never equals a string
        /// argument.
        /// </summary>
        public static string GetCombBoxItemName(this ComboBox cb, string val)
        {
            for (var i = 0; i < cb.Items.Count; i++)
            {
                var c = (ItemStruct) cb.Items[i];
                if (c.Value.Equals(val))
                {
                    return c.Name;
                }
            }
            return "";
        }

        /// <summary>
        /// Unlike the name lookups, which return "", a missing name throws with a translated
        /// message.
        /// </summary>
        public static int GetCombBoxItemValue(this ComboBox cb, string name)
        {
            for (var i = 0; i < cb.Items.Count; i++)
            {
                var c = (ItemStruct) cb.Items[i];
                if (c.Name.Equals(name))
                {
                    return int.Parse(c.Value.ToString());
                }
            }
            throw new Exception(Lang.Tr("没有找到") + name);
        }

        public static double GetCombBoxItemDoubleValue(this ComboBox cb, string name)
        {
            for (var i = 0; i < cb.Items.Count; i++)
            {
                var c = (ItemStruct) cb.Items[i];
                if (c.Name.Equals(name))
                {
                    return double.Parse(c.Value.ToString());
                }
            }
            throw new Exception(Lang.Tr("没有找到") + name);
        }

        public static void SetUIControl(this Control c, float val)
        {
            SetUIControl(c, (double) val);
        }

        /// <summary>
        /// Only a NumericUpDown, clamped, or a TextBox accepts a double; any other control throws.
        /// </summary>
        public static void SetUIControl(this Control c, double val)
        {
            if (c is NumericUpDown)
            {
                SetNumericUpDown(c as NumericUpDown, val);
            }
            else if (c is TextBox)
            {
                (c as TextBox).Text = val.ToString();
            }
            else
            {
                throw new Exception(Lang.Tr("未实现的控件赋值"));
            }
        }

        public static void SetUIControl(this Control c, int val)
        {
            if (c is ComboBox)
            {
                var box = c as ComboBox;
                // The first item picks the mode, so the box must hold at least one item.
                // ItemStruct lists are matched by the Value's text; other lists take val as an
                // index, falling back to 0 when it is out of range.
                if (box.Items[0] is ItemStruct)
                {
                    SetCombBoxIndex<ItemStruct>(box, it => it.Value.ToString().Equals(val.ToString()));
                }
                else
                {
                    SetCombox(c as ComboBox, val);
                }
            }
            else if (c is NumericUpDown)
            {
                SetNumericUpDown(c as NumericUpDown, val);
            }
            else if (c is CheckBox)
            {
                (c as CheckBox).Checked = val != 0;
            }
            else if (c is TextBox)
            {
                (c as TextBox).Text = val.ToString();
            }
            else if (c is TrackBar)
            {
                (c as TrackBar).Value = val;
            }
            else
            {
                throw new Exception(Lang.Tr("未实现的控件赋值"));
            }
        }

        public static string GetUIControl(this Control c)
        {
            if (c is ComboBox)
            {
                var box = c as ComboBox;
                if (box.Items[0] is ItemStruct)
                {
                    // With no selection (-1), the first item's Value is returned. Plain lists
                    // return the index itself, which can be "-1".
                    return ((ItemStruct)box.Items[box.SelectedIndex > 0 ? box.SelectedIndex : 0]).Value.ToString();
                }
                return box.SelectedIndex.ToString();
            }
            if (c is NumericUpDown)
            {
                return (c as NumericUpDown).Value.ToString();
            }
            if (c is CheckBox)
            {
                return (c as CheckBox).Checked ? "1" : "0";
            }
            if (c is TextBox)
            {
                return (c as TextBox).Text;
            }
            throw new Exception(Lang.Tr("未实现的控件赋值"));
        }

        public static void ShowControlInDG(DataGridView dg, int row, int col, Control ctl, bool isFindVal)
        {
            // The control is placed in the coordinates of the grid's parent, offset by the grid's
            // position, and shrunk slightly to fit inside the cell's borders.
            var rectangle = dg.GetCellDisplayRectangle(col, row, true);
            ctl.Left = dg.Left + rectangle.Left + 1;
            ctl.Top = dg.Top + rectangle.Top + 1;
            ctl.Width = rectangle.Width - 3;
            ctl.Visible = true;
            if (isFindVal)
            {
                if (ctl is ComboBox)
                {
                    var box = ctl as ComboBox;
                    // The last item whose text equals the cell's text is selected, or item 0 when
                    // the cell is empty or nothing matches.
                    var index = 0;
                    if (dg[col, row].Value != null)
                    {
                        var str = dg[col, row].Value.ToString();
                        for (var i = 0; i < box.Items.Count; i++)
                        {
                            if (str.Equals(box.Items[i].ToString()))
                            {
                                index = i;
                            }
                        }
                    }
                    box.SelectedIndex = index;
                    box.Focus();
                }
            }
        }

        /// <summary>
        /// Editing the one cell at (row, col) shows ctl over it instead of the grid's own editor.
        /// The cell is kept in ctl.Tag, and closing the drop-down, pressing Enter or losing focus
        /// hides ctl and writes SelectedItem back to that cell. Each call adds new handlers, so
        /// binding the same pair twice runs them twice.
        /// </summary>
        public static void BindComboxToDataGridView(DataGridView DG, int row, int col, ComboBox ctl)
        {
            ctl.Visible = false;
            Action<object, EventArgs> dropDownClosed = (sender, e) =>
            {
                var comboBox = sender as ComboBox;
                comboBox.Visible = false;
                var dgCell = comboBox.Tag as DataGridViewCell;
                dgCell.Value = comboBox.SelectedItem;
            };

            ctl.DropDownClosed += dropDownClosed.Invoke;

            ctl.KeyDown += (sender, e) =>
            {
                if (e.KeyCode.Equals(Keys.Return))
                {
                    // Enter commits the value and then moves the current cell one row down, unless
                    // it is already on the last row.
                    dropDownClosed(sender,null);
                    var dgCell = ((ComboBox) sender).Tag as DataGridViewCell;
                    if (dgCell.RowIndex + 1 < DG.RowCount) DG.CurrentCell = DG[dgCell.ColumnIndex, dgCell.RowIndex + 1];
                }
            };

            ctl.LostFocus += (sender, e) =>
            {
                dropDownClosed(sender,e);
            };

            DG.CellBeginEdit += (sender, e) =>
            {
                if (e.ColumnIndex < 0 || e.RowIndex < 0)
                {
                    return;
                }
                if ((e.ColumnIndex == col) && e.RowIndex == row)
                {
                    ctl.Tag = DG.CurrentCell;
                    ShowControlInDG(DG, e.RowIndex, e.ColumnIndex, ctl, true);
                    // Cancelling keeps the grid's built-in editor closed, so only ctl edits this
                    // cell.
                    e.Cancel = true;
                }
            };
        }

        public static void FormDockToPanel(Form f, Panel p, bool panelResize)
        {
            f.Location = new Point(0, 0);
            // TopLevel has to be false before the form can be given the panel as its parent.
            // panelResize chooses whether the panel takes the form's size or the form takes the
            // panel's.
            f.TopLevel = false;
            f.TopMost = false;
            f.ControlBox = false;
            f.FormBorderStyle = FormBorderStyle.None;
            f.StartPosition = FormStartPosition.Manual;
            if (panelResize)
            {
                p.Size = f.ClientSize;
            }
            else
            {
                f.Size = p.ClientSize;
            }
            f.Parent = p;
            f.Visible = true;
        }

        public static void ShowInfoMsg(string info)
        {
            // Null or empty text shows nothing; otherwise the box is shown on the UI thread
            // through Invoke.
            if (string.IsNullOrEmpty(info)) return;
            Invoke(()=>MessageBox.Show(info, Lang.Tr("提示"), MessageBoxButtons.OK, MessageBoxIcon.Asterisk));
        }

        public static void ShowErrMsg(string info)
        {
            if (string.IsNullOrEmpty(info)) return;
            Invoke(()=>MessageBox.Show(info, Lang.Tr("错误"), MessageBoxButtons.OK, MessageBoxIcon.Hand));
            
        }

        /// <summary>
        /// Unlike the info and error boxes, these call MessageBox on the current thread and return
        /// the user's choice.
        /// </summary>
        public static  DialogResult ShowAskMsg(string mStr)
        {
            return MessageBox.Show(mStr, Lang.Tr("询问"), MessageBoxButtons.OKCancel, MessageBoxIcon.Question);
        }

        public static DialogResult ShowPromptMsg(string mStr)
        {
            return MessageBox.Show(mStr, Lang.Tr("提示"), MessageBoxButtons.YesNo, MessageBoxIcon.Question);
        }

        public static DialogResult ShowPromptCancelMsg(string mStr)
        {
            return MessageBox.Show(mStr, Lang.Tr("提示"), MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question);
        }

        public static bool IsNullOrEmpty(NumericUpDown a)
        {
            // Checks the text in the box rather than Value, so a cleared field counts as empty. It
            // returns true and shows a prompt in that case.
            UpDownBase upDown = a;
            if (!string.IsNullOrEmpty(upDown.Text))
            {
                return false;
            }
            ShowInfoMsg(Lang.Tr("设定值不能为空，请重新设置！"));
            return true;
        }

        public static bool IsNullOrEmpty(NumericUpDown a, string msg)
        {
            UpDownBase upDown = a;
            if (!string.IsNullOrEmpty(upDown.Text))
            {
                return false;
            }
            ShowInfoMsg(msg);
            return true;
        }

        public static bool IsNullOrEmpty(TextBox a, string msg)
        {
            if (!string.IsNullOrEmpty(a.Text))
            {
                return false;
            }
            ShowInfoMsg(msg);
            return true;
        }

        /// <summary>
        /// 强制覆盖只读属性
        /// </summary>
        public static void WriteAllText(string filePath,string content)
        {
            // An existing file is deleted and written again with Encoding.Default, then its
            // earlier read-only flag is restored; a new file is left writable.
            var fileInfo = new FileInfo(filePath);
            var readonlyFlag = false;
            if (fileInfo.Exists)
            {
                readonlyFlag = fileInfo.IsReadOnly;
                fileInfo.IsReadOnly = false;
                fileInfo.Delete();
            }
            System.IO.File.WriteAllText(filePath,content, Encoding.Default);
            fileInfo.IsReadOnly = readonlyFlag;
        }

        /// <summary>
        /// Unlike GetAllFiles, this goes down into subdirectories and keeps every file whatever its
        /// extension. Any non-empty path that is not a directory is added as given, whether or not
        /// it exists.
        /// </summary>
        public static void GetAllFileNames(string[] inFileNames, List<string> outFileNames)
        {
            foreach (var buffer in inFileNames)
            {
                if (!string.IsNullOrEmpty(buffer))
                {
                    if (!Directory.Exists(buffer))
                    {
                        outFileNames.Add(buffer);
                    }
                    else
                    {
                        GetAllFileNames(Directory.GetFiles(buffer), outFileNames);
                        GetAllFileNames(Directory.GetDirectories(buffer), outFileNames);
                    }
                }
            }
        }

        /// <summary>
        /// 获取磁盘剩余容量
        /// </summary>
        /// <param name="driveName"></param>
        /// <returns></returns>
        public static ulong GetDriveFreeSpace(string driveName)
        {

            // The result is in bytes.
            var driveInfo = new DriveInfo(driveName);
            return (ulong)driveInfo.AvailableFreeSpace;
        }

        /// <summary>
        /// Sums file lengths in bytes over the whole tree; a missing directory counts as 0.
        /// </summary>
        public static long GetDirectorySize(string dirPath)
        {
            if (!Directory.Exists(dirPath))
            {
                return 0;
            }
            long sum = 0;
            var dirInfo = new DirectoryInfo(dirPath);
            foreach (var fsInfo in dirInfo.GetFiles())
            {
                sum += fsInfo.Length;
            }
            DirectoryInfo[] dirs = dirInfo.GetDirectories();
            if (dirs.Length > 0)
            {
                for (int i = 0; i < dirs.Length; i++)
                {
                    sum += GetDirectorySize(dirs[i].FullName);
                }
            }
            return sum;
        }

        /// <summary>
        /// 删除指定目录下的所有文件
        /// </summary>
        /// <param name="directory">目的目录</param>
        public static void DeleteAllFiles(string directory)
        {
            // Only files directly in the directory are deleted; subdirectories and their contents
            // remain.
            var files = Directory.GetFiles(directory);
            foreach (string file in files)
            {
                Util.File.Delete(file);
            }
        }

        #region 版本比对

        static  List<string> CompareList(string s)
        {
            var list = new List<string>();
            // Keeps runs of letters or underscores and runs of digits and drops everything else,
            // so "v1.10b" gives v, 1, 10, b.
            var m = Regex.Matches(s, @"([a-zA-Z_]+|[0-9]+)");
            foreach (Match c in m)
            {
                list.Add(c.Value);
            }
            return list;
        }

        /// <summary>
        /// Compares piece by piece. Two digit runs compare as numbers, so "v1.10" sorts after
        /// "v1.9"; any other pair, including digit runs too long for int, compares as strings. If
        /// every shared piece is equal, the name with more pieces is greater.
        /// </summary>
        public static int CompareNameDelegate(string a, string b)
        {

            var str1 = CompareList(a);
            var str2 = CompareList(b);

            var len1 = Math.Min(str1.Count, str2.Count);
            for (var i = 0; i < len1; ++i)
            {
                int res;
                int n1, n2;
                if (int.TryParse(str1[i], out n1) && int.TryParse(str2[i], out n2))
                {
                    res = n1.CompareTo(n2);
                }
                else
                {
                    res = str1[i].CompareTo(str2[i]);
                }

                if (res != 0)
                {
                    return res;
                }
            }
            return str1.Count.CompareTo(str2.Count);
        }
        #endregion

        #region 跨线程调用

        public static void Invoke(MethodInvoker act)
        {
            // Background threads pass act to Control.Invoke on the first open form and wait for it
            // to finish, so at least one form must be open. Any other thread runs act directly.
            if (Thread.CurrentThread.IsBackground)
            {
                EventHandler handler = delegate
                {
                    act();
                };
                var form = Application.OpenForms[0];
                // The handler has a sender and an args parameter, so a two-element array of nulls
                // is passed for them.
                form.Invoke(handler, new object[2]);
            }
            else
            {
                act();
            }
        }

        #endregion

        #region MyRegion

        public static object GetSelectCombVal(ComboBox comb)
        {
            // No selection gives a boxed 0; otherwise it gives the ItemStruct's Value, or the
            // index when the items are plain.
            if (comb.SelectedIndex == -1) return 0;
            return comb.Items[comb.SelectedIndex] is ItemStruct ? ((ItemStruct) comb.Items[comb.SelectedIndex]).Value : comb.SelectedIndex;
        }

        public static string GetComboxName(ComboBox comb, object o)
        {
            // Every item must be an ItemStruct. Returns null when nothing matches, unlike
            // GetCombBoxItemName, which returns "".
            for (var i = 0; i < comb.Items.Count; i++)
            {
                var item = (ItemStruct) comb.Items[i];
                if (CheckObjectEqual(item.Value , o)) return item.Name;
            }
            return null;
        }

        /// <summary>
        /// A string o2 matches by trimmed text. Otherwise Equals is tried, then both values are
        /// parsed as doubles, so an int 5 and a double 5.0 match. Text that cannot be parsed counts
        /// as unequal.
        /// </summary>
        private static bool CheckObjectEqual(object o1, object o2)
        {
            if (o2 is string)
            {
                return o1.ToString().Trim() == o2.ToString().Trim();
            }
            if (o1.Equals(o2))
                return true;
            try
            {                
                double d1 = double.Parse(o1.ToString());
                double d2 = double.Parse(o2.ToString());
                if (d1 == d2)
                    return true;
            }
            catch (Exception)
            { }
            return false;
        }

        #endregion

        /// <summary>
        /// 扫描指定程序的实例
        /// </summary>
        /// <param name="exePath">exe的执行路径</param>
        /// <returns>true-存在相同进程,false-不存在相同进程</returns>
        public static bool PrevInstance(string exePath)
        {
            //执行路径的文件名
            var exeName = Path.GetFileNameWithoutExtension(exePath);
            // The calling process counts too when it has this name, which is why more than one
            // match is required.
            var processes = Process.GetProcessesByName(exeName);
            return processes.Length > 1;
        }

        public static void SyncInvoke(Form form,Action act)
        {
            // BeginInvoke followed by EndInvoke runs act on the form's thread and waits until it
            // has finished.
            var res = form.BeginInvoke(new EventHandler((obj, args) =>
            {
                act();
            }));
            form.EndInvoke(res);
        }
    }
}
