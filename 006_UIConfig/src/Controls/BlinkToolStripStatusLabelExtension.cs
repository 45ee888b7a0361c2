using System;
using System.Collections.Generic;
using System.Threading;
using System.Windows.Forms;

namespace UIConfig.Controls
{
    /// <summary>
    /// Мигання напису рядка стану (як BlinkLabelExtension, стан окремо для кожного напису)
    /// </summary>
    public static class BlinkToolStripStatusLabelExtension
    {
        private static readonly HashSet<ToolStripStatusLabel> setBlinking = new HashSet<ToolStripStatusLabel>();

        public static bool IsBlining(this ToolStripStatusLabel label)
        {
            lock (setBlinking)
                return setBlinking.Contains(label);
        }

        public static void Blink(this ToolStripStatusLabel label, Int32 blinks, Int32 interval) //where blinks is the number of times to blink and interval is the number of milliseconds to sleep between each blink
        {
            lock (setBlinking)
            {
                if (!setBlinking.Add(label))
                    return;
            }
            Action<ToolStripStatusLabel, Int32, Int32> action = InnerBlink;
            action.BeginInvoke(label, blinks, interval, InnerBlinkCB, action);
        }

        private static void InnerBlink(ToolStripStatusLabel label, Int32 blinks, Int32 interval)
        {
            try
            {
                SwitchVisibility(label);
                for (Int32 i = 1; i < (blinks * 2); i++) // 2 visibility switches for each blink
                {
                    Thread.Sleep(interval);
                    SwitchVisibility(label);
                }
            }
            finally
            {
                lock (setBlinking)
                    setBlinking.Remove(label);
            }
        }

        private static void InnerBlinkCB(IAsyncResult ar)
        {
            ((Action<ToolStripStatusLabel, Int32, Int32>)ar.AsyncState).EndInvoke(ar);
        }

        private static void SwitchVisibility(ToolStripStatusLabel label)
        {
            ToolStrip owner = label.Owner;
            if (owner == null || owner.IsDisposed)
                return;
            if (owner.InvokeRequired)
            {
                if (owner.IsHandleCreated)
                    owner.BeginInvoke(new Action<ToolStripStatusLabel>(SwitchVisibility), new Object[] { label });
                return; // must return after invoke to prevent further processing on original thread
            }
            label.Visible = !label.Visible;
        }
    }
}
