/*
 * Relays named events. Each public method raises its matching event with the given arguments and
 * does nothing when no handler is attached. Code holding the instance can fire these events
 * without referencing the subscribers.
 */
using System;

namespace Utility.ServoDataStructure
{
    public class NotifyEvent
    {
        public event EventHandler OnEvent;
        public event EventHandler MouseClick;
        public event EventHandler BlankeLabel;
        public event EventHandler CloseTimer;
        public event EventHandler OpenTimer;
        public event EventHandler ChangeRTControlsState;
        public event Action<string> ShowFilePath; 

        /// <summary>
        /// Both arguments default to null, so handlers may receive a null sender and null
        /// EventArgs.
        /// </summary>
        public void Notify(object sender = null, EventArgs e = null)
        {
            if (OnEvent != null) OnEvent(sender, e);
        }

        public void Mouse_Click(object sender, EventArgs e)
        {
            if (MouseClick != null) MouseClick(sender, e);
        }
        public void Change_RTControlsState(object sender,EventArgs e)
        {
            if (ChangeRTControlsState != null) ChangeRTControlsState(sender, e);
        }
        public void Blanking_Label(object sender, EventArgs e)
        {
            if (BlankeLabel != null) BlankeLabel(sender, e);
        }

        public void Close_Timer(object sender = null, EventArgs e = null)
        {
            if (CloseTimer != null) CloseTimer(sender, e);
        }

        public void Open_Timer(object sender = null, EventArgs e = null)
        {
            if (OpenTimer != null) OpenTimer(sender, e);
            
        }

        /// <summary>
        /// Unlike the others, passes only a path string, matching its Action&lt;string&gt; event.
        /// </summary>
        public void Show_FilePath(string filepath)
        {
            if (ShowFilePath != null) ShowFilePath(filepath);
        }
    }
}
