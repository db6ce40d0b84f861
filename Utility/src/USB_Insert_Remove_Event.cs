/*
 * Lets a form's window procedure detect COM-port devices arriving or being removed. Do checks for
 * a device-change message and reads the header structure its LParam points to. When that header's
 * device type is a port, Do queues the callback on the first open form, passing true for arrival
 * or false for removal. It returns true only when it queued the callback, so the caller can tell
 * that a port event was handled.
 */
using System;
using System.Runtime.InteropServices;
using System.Windows.Forms;

namespace Utility
{

    // Windowsメッセージ時のUSB-COMポート着脱のテンプレ。
    public class USB_Insert_Remove_Event
    {
        // デバイスイベント定数定義
        public const int WM_DEVICE_CHANGE = 0x219;			//　デバイス構成の変化を知らせるメッセージ
        public const int DBT_DEVICEARRIVAL = 0x8000;		//　デバイスが取り付けられたことを通知
        public const int DBT_DEVICE_REMOVE_COMPLETE = 0x8004;		//　デバイスが完全に取り外されたことを通知

        public const uint DBT_DEVTYP_PORT = 0x00000003;	 //　COMポート

        // デバイス情報構造体
        private struct DEV_BROADCAST_HDR
        {
            // 構造体のサイズ
            public uint dbch_size;
            // デバイス情報種別
            public uint dbch_devicetype;
            // 予約
            public uint dbch_reserved;
        };


        // デバイス情報構造体（ポート用）
        protected struct DEV_BROADCAST_PORT_Fixed
        {
            public uint dbcp_size;         // 構造体のサイズ
            public uint dbcp_devicetype;   // デバイス情報種別
            public uint dbcp_reserved;     // 予約
            // 残りの要素は可変であるため構造体からは除外
        };
        /// <summary>
        /// WndProc からコールすること。
        /// </summary>
        public static bool Do(Message m ,Action<bool> act)
        {
            if (m.Msg == WM_DEVICE_CHANGE)
            {
                switch (m.WParam.ToInt32())
                {
                    case DBT_DEVICE_REMOVE_COMPLETE: // USB-COM取り外し
                        // Only the fixed header is marshalled; its device-type field decides
                        // whether the broadcast describes a port.
                        var dbh2 = (DEV_BROADCAST_HDR)Marshal.PtrToStructure(m.LParam, typeof(DEV_BROADCAST_HDR));
                        if (dbh2.dbch_devicetype == DBT_DEVTYP_PORT)
                        {
                            // BeginInvoke posts the callback to the form's UI thread without
                            // waiting, so act runs after WndProc has returned.
                            System.Windows.Forms.Form i = System.Windows.Forms.Application.OpenForms[0];
                            i.BeginInvoke((EventHandler)delegate { act(false); });

                            return true;
                        }
                        break;

                    case DBT_DEVICEARRIVAL: // USB-COM接続
                        var dbh = (DEV_BROADCAST_HDR)Marshal.PtrToStructure(m.LParam, typeof(DEV_BROADCAST_HDR));
                        if (dbh.dbch_devicetype == DBT_DEVTYP_PORT)
                        {
                            System.Windows.Forms.Form i = System.Windows.Forms.Application.OpenForms[0];
                            i.BeginInvoke((EventHandler)delegate { act(true); });

                            return true;
                        }
                        break;
                }
            }
            // Other messages, other wParam codes and non-port devices all return false.
            return false;
        }
    }
}
