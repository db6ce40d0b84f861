/*
 * WinForms helpers that fill toolstrip combo boxes, look up ItemStruct values by name, and lay an
 * editor control over a grid cell. ShowControlInDg positions the control, sets its item height
 * through a Win32 message, and, for a combo box, selects the item that matches the cell text.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using MotorSelection.Definition.Class;
using MotorSelection.Properties;

namespace MotorSelection
{
    class UtilityControl
    {
        /// <summary>
        /// Win32 combo box message that sets item height; SetComboBoxHeight passes wParam -1, which
        /// targets the selection field rather than the list items.
        /// </summary>
        private const int CB_SETITEMHEIGHT = 0x153;

        [DllImport("user32.dll")]
        private static extern int SendMessage(IntPtr hWnd, int msg, int wParam, int lParam);

        public static void InitCombox<T>(ToolStripComboBox comb, IEnumerable<T> lst)
        {
            comb.Items.Clear();
            foreach (T it in lst)
            {
                comb.Items.Add(it);
            }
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
        public static string GetCombBoxItemStringValue(ComboBox cb, string name)
        {
            for (int i = 0; i < cb.Items.Count; i++)
            {
                ItemStruct it = (ItemStruct) (cb.Items[i]);
                if (it.Name.Equals(name))
                    return it.Value.ToString();
            }
            throw new Exception(Lang.Tr("没有找到") + name);
        }

        /// <summary>
        ///     设置ComboBoxItem的Height
        /// </summary>
        /// <param name="cb">
        /// </param>
        /// <param name="height">
        /// </param>
        /// <returns>
        /// </returns>
        private static bool SetComboBoxHeight(Control cb, int height)
        {
            // Reading Handle creates the window handle if needed; a result of -1 (CB_ERR) is
            // reported as false, and ShowControlInDg ignores it.
            int result = SendMessage(cb.Handle, CB_SETITEMHEIGHT, -1, height);
            cb.Refresh();
            return result != -1;
        }

        /// <summary>
        ///     显示出编辑的框
        /// </summary>
        /// <param name="rect">
        ///     编辑Cell的尺寸
        /// </param>
        /// <param name="str">
        ///     当前Cell的字符串内容
        /// </param>
        /// <param name="ctl">
        ///     编辑框
        /// </param>
        public static void ShowControlInDg(Rectangle rect, string str,Control ctl)
        {
            ctl.Left = rect.Left;
            ctl.Top = rect.Top;
            ctl.Width = rect.Width;
            // Called for every control type, not only combo boxes; a 22-pixel cell gives a height
            // of 16.
            SetComboBoxHeight(ctl, rect.Height - 6);
            ctl.Visible = true;
            if (ctl is ComboBox)
            {
                ComboBox cb = ctl as ComboBox;
                int r = 0;
                // No break, so the last item whose Value text equals str wins. No match selects
                // item 0, and an empty list throws on that assignment.
                for (int i = 0; i < cb.Items.Count; i++)
                {
                    if (str.Equals(((ItemStruct) (cb.Items[i])).Value.ToString()))
                        r = i;
                }
                cb.SelectedIndex = r;
                cb.Focus();
            }
        }
    }
}
