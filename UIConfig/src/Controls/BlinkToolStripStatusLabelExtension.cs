using System;
using System.Collections.Generic;
using System.Threading;
using System.Windows.Forms;

namespace UIConfig.Controls
{
    /// <summary>
    /// Мигання напису рядка стану або кнопки панелі інструментів (як BlinkLabelExtension, стан окремо для кожного елемента)
    /// </summary>
    public static class BlinkToolStripStatusLabelExtension
    {
        /// <summary>
        /// Holds the items blinking right now. Worker threads remove items, so every access takes
        /// the lock.
        /// </summary>
        private static readonly HashSet<ToolStripItem> setBlinking = new HashSet<ToolStripItem>();

        public static bool IsBlining(this ToolStripItem label)
        {
            lock (setBlinking)
                return setBlinking.Contains(label);
        }

        public static void Blink(this ToolStripItem label, Int32 blinks, Int32 interval) //where blinks is the number of times to blink and interval is the number of milliseconds to sleep between each blink
        {
            lock (setBlinking)
            {
                // An item already blinking is ignored; the request is not queued.
                if (!setBlinking.Add(label))
                    return;
            }
            Action<ToolStripItem, Int32, Int32> action = InnerBlink;
            // Runs the blink on a thread-pool thread. The callback calls EndInvoke so the async
            // call completes and its exceptions surface there.
            action.BeginInvoke(label, blinks, interval, InnerBlinkCB, action);
        }

        private static void InnerBlink(ToolStripItem label, Int32 blinks, Int32 interval)
        {
            try
            {
                SwitchVisibility(label);
                // Makes blinks*2 switches in total, counting the one above. For example, 3 blinks
                // give 6 switches and end on the original visibility. With blinks ≤ 0 only the
                // first switch happens.
                for (Int32 i = 1; i < (blinks * 2); i++) // 2 visibility switches for each blink
                {
                    Thread.Sleep(interval);
                    SwitchVisibility(label);
                }
            }
            finally
            {
                // Removal sits in finally so a failed blink does not leave the item marked as
                // blinking forever.
                lock (setBlinking)
                    setBlinking.Remove(label);
            }
        }

        private static void InnerBlinkCB(IAsyncResult ar)
        {
            ((Action<ToolStripItem, Int32, Int32>)ar.AsyncState).EndInvoke(ar);
        }

        private static void SwitchVisibility(ToolStripItem label)
        {
            ToolStrip owner = label.Owner;
            // With no live owner the switch is skipped, but the loop keeps sleeping until its
            // count runs out.
            if (owner == null || owner.IsDisposed)
                return;
            if (owner.InvokeRequired)
            {
                // Without a handle BeginInvoke cannot marshal, so this switch is dropped.
                if (owner.IsHandleCreated)
                    owner.BeginInvoke(new Action<ToolStripItem>(SwitchVisibility), new Object[] { label });
                return; // must return after invoke to prevent further processing on original thread
            }
            label.Visible = !label.Visible;
        }
    }
}
