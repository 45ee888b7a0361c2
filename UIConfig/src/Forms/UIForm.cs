/*
 * Base form that restores its saved layout when it loads and saves it when it closes, through the
 * shared UserConfiguration object. The constructor attaches both handlers, so every derived form
 * gets this behaviour, and these handlers run before any Load handler a derived form adds later.
 * An MDI container also restores its child windows after its own layout, passing UIRestoreEvent
 * along, and on closing saves the children before itself. Exceptions are only written to the
 * trace, so a configuration failure never stops the form from loading or closing.
 */
using System;
using System.Diagnostics;
using System.Windows.Forms;

namespace UIConfig.Forms
{
    //базовый класс формы c увеличеннной функциональностью конфигурации пользовательского интерфейса
    public class UIForm :  Form
    {
        /// <summary>
        /// Passed to the MDI child restore call; it plays no part for forms that are not MDI
        /// containers.
        /// </summary>
        public RestoreUIConfigDelegate UIRestoreEvent;              
        public UIForm()
        {
            this.Load += new EventHandler(this.formLoad);
            this.FormClosing += new FormClosingEventHandler(this.formClosing);
        }

        private void formLoad(object sender, EventArgs e)
        {
            try
            {
                UserConfiguration.Configuration.GetFrmConfiguration(this);
                if (IsMdiContainer)
                {
                    UserConfiguration.Configuration.GetMdiChildrenConfiguration(this, UIRestoreEvent);
                }
            }
            catch (Exception exp)
            {
                Trace.WriteLine(exp.Message);
            }
        }
        private void formClosing(object sender, FormClosingEventArgs e)
        {
            try
            {
                if (IsMdiContainer)
                {
                    UserConfiguration.Configuration.SetMdiChildrenConfiguration(this);
                }
                UserConfiguration.Configuration.SetFrmConfiguration(this);
            }
            catch (Exception exp)
            {
                Trace.WriteLine(exp.Message);
            }
        }
    }
}
