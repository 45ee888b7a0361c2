using System;
using System.Collections.Generic;
using System.Threading;
using System.Windows.Forms;

namespace UIConfig.Controls
{
    /// <summary>
    /// Блимання кнопки панелі інструментів (як BlinkLabelExtension для Label): видимість перемикається blinks*2 разів через interval мс
    /// </summary>
    public static class BlinkToolStripButtonExtension
    {
        private static readonly HashSet<ToolStripButton> hsBlinking = new HashSet<ToolStripButton>();

        public static bool IsBlining(this ToolStripButton button)
        {
            lock (hsBlinking)
                return hsBlinking.Contains(button);
        }

        public static void Blink(this ToolStripButton button, Int32 blinks, Int32 interval)
        {
            lock (hsBlinking)
                hsBlinking.Add(button);
            ThreadPool.QueueUserWorkItem(_ =>
            {
                try
                {
                    for (Int32 i = 0; i < blinks * 2; i++)
                    {
                        SwitchVisibility(button);
                        Thread.Sleep(interval);
                    }
                }
                finally
                {
                    lock (hsBlinking)
                        hsBlinking.Remove(button);
                }
            });
        }

        private static void SwitchVisibility(ToolStripButton button)
        {
            ToolStrip owner = button.Owner;
            if (owner != null && owner.IsHandleCreated && owner.InvokeRequired)
            {
                owner.BeginInvoke(new Action<ToolStripButton>(SwitchVisibility), button);
                return;
            }
            button.Visible = !button.Visible;
        }
    }
}
