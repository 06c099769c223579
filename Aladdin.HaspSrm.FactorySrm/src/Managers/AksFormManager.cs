/*
 * Base class for managers that drive one form: it holds the application context and the managed
 * form, shows that form modeless or modal, and gives derived managers message-box helpers. Every
 * message helper funnels into one of three ShowMsg overloads, which resolve the box title, turn
 * [NL] markers into line breaks, show the box and then check the shared
 * ErrorTranslator.SessionTimeOut flag. When that flag is set, the context's timeout handling is
 * launched and, on the result-code path, the other open forms are also closed. The class can also
 * grey or enable the window's Close command and swap the cursor to wait and back.
 */
namespace Aladdin.HaspSrm.FactorySrm.Managers
{
    using Aladdin.HaspSrm.FactorySrm;
    using Aladdin.HaspSrm.FactorySrm.Forms;
    using Aladdin.HaspSrm.FactorySrm.Utilities;
    using Aladdin.VendorCenter.FactoryDB;
    using System;
    using System.Collections.Generic;
    using System.Runtime.InteropServices;
    using System.Windows.Forms;

    public class AksFormManager
    {
        /// <summary>
        /// Supplies the main form's name, the database session and LaunchSessionTimeout, all used
        /// by the helpers below.
        /// </summary>
        protected MainAppContext _appContext;
        protected AksForm _managedForm;
        /// <summary>
        /// Cursor saved by SetCursorWait so SetCursorBack can restore it.
        /// </summary>
        private Cursor _oldCursor;
        private const int MF_ENABLED = 0;
        private const int MF_GRAYED = 1;
        private const int SC_CLOSE = 0xf060;

        /// <summary>
        /// Leaves _appContext null, and IsSessionTimeOut and the timeout branch of the instance
        /// ShowMsg overloads dereference it.
        /// </summary>
        protected AksFormManager()
        {
            this._managedForm = new AksForm();
        }

        public AksFormManager(MainAppContext inApplicationContext, AksForm inAksForm)
        {
            this._appContext = inApplicationContext;
            this._managedForm = inAksForm;
        }

        /// <summary>
        /// Closes every open AksForm except the main form, after a session timeout has been
        /// handled.
        /// </summary>
        private void CloseOpenForms()
        {
            // Forms are gathered first because closing one removes it from Application.OpenForms,
            // and changing that collection inside the foreach would throw.
            List<Form> list = new List<Form>();
            foreach (Form form in Application.OpenForms)
            {
                // The main form is matched by Name, so any other form with the same Name is also
                // left open.
                if (form.Name != this._appContext.MainForm.Name)
                {
                    AksForm item = form as AksForm;
                    if (item != null)
                    {
                        list.Add(form);
                    }
                }
            }
            for (int i = 0; i < list.Count; i++)
            {
                // Each Close is wrapped on its own so an exception from one form does not stop the
                // rest from closing.
                try
                {
                    list[i].Close();
                }
                catch
                {
                }
            }
        }

        [DllImport("user32.dll")]
        private static extern int EnableMenuItem(IntPtr hMenu, int wIDEnableItem, int wEnable);
        /// <summary>
        /// Greys or enables the Close entry of the window's system menu, which also governs the
        /// title-bar close button; reading Handle creates the window handle if none exists yet.
        /// </summary>
        protected void EnableClose(bool inEnable)
        {
            // user32 is Windows' own: elsewhere the close box stays as it is.
            if (this._managedForm != null && Environment.OSVersion.Platform == PlatformID.Win32NT)
            {
                // 1 and 0 are the values of MF_GRAYED and MF_ENABLED, and 0xf060 below is
                // SC_CLOSE.
                int num = 1;
                if (inEnable)
                {
                    num = 0;
                }
                EnableMenuItem(GetSystemMenu(this._managedForm.Handle, false), 0xf060, num);
            }
        }

        [DllImport("user32.dll")]
        private static extern IntPtr GetSystemMenu(IntPtr hWnd, bool bRevert);
        protected static string GetResourcesString(HaspSrmStringID inHaspSrmString)
        {
            return AksToolbox.GetString(inHaspSrmString);
        }

        /// <summary>
        /// Returns true once the error box has been shown; since the flag is still set, that box's
        /// ShowMsg also launches the timeout handling and closes the open forms.
        /// </summary>
        protected bool IsSessionTimeOut()
        {
            this._appContext.ContextInfo.HaspSrmDB.HaspValidateSession();
            if (ErrorTranslator.SessionTimeOut)
            {
                this.ShowErrorMsg(FactorySrmResult.BSAPP_FDB_SERVER_SESSION_TIME_RUN_OUT, GetResourcesString(HaspSrmStringID.RELOGIN_Title), GetResourcesString(HaspSrmStringID.SESSION_TIMOUT_Operation_Not_Possible));
                return true;
            }
            return false;
        }

        protected DialogResult ShowAsteriskMsg(FactorySrmResult inRc, string inTitle, string inMsg)
        {
            return this.ShowMsg(inRc, inTitle, inMsg, MessageBoxIcon.Asterisk, MessageBoxButtons.OK);
        }

        protected DialogResult ShowAsteriskMsg(string inTitle, string inMsg)
        {
            return this.ShowMsg(inTitle, inMsg, MessageBoxIcon.Asterisk, MessageBoxButtons.OK);
        }

        protected DialogResult ShowErrorMsg(FactorySrmResult inRc, string inTitle, string inMsg)
        {
            return this.ShowMsg(inRc, inTitle, inMsg, MessageBoxIcon.Hand, MessageBoxButtons.OK);
        }

        protected DialogResult ShowErrorMsg(string inTitle, string inMsg)
        {
            return this.ShowMsg(inTitle, inMsg, MessageBoxIcon.Hand, MessageBoxButtons.OK);
        }

        protected DialogResult ShowExclamationMsg(string inTitle, string inMsg)
        {
            return this.ShowMsg(inTitle, inMsg, MessageBoxIcon.Exclamation, MessageBoxButtons.OK);
        }

        protected static DialogResult ShowExclamationMsg(MainAppContext context, string inTitle, string inMsg)
        {
            return ShowMsg(context, inTitle, inMsg, MessageBoxIcon.Exclamation, MessageBoxButtons.OK);
        }

        protected DialogResult ShowExclamationMsg(FactorySrmResult inRc, string inTitle, string inMsg)
        {
            return this.ShowMsg(inRc, inTitle, inMsg, MessageBoxIcon.Exclamation, MessageBoxButtons.OK);
        }

        protected DialogResult ShowInfoMsg(FactorySrmResult inRc, string inTitle, string inMsg)
        {
            return this.ShowMsg(inRc, inTitle, inMsg, MessageBoxIcon.Asterisk, MessageBoxButtons.OK);
        }

        protected DialogResult ShowInfoMsg(string inTitle, string inMsg)
        {
            return this.ShowMsg(inTitle, inMsg, MessageBoxIcon.Asterisk, MessageBoxButtons.OK);
        }

        /// <summary>
        /// Result-code variant: the text for inRc is inserted into inMsg before the box is shown.
        /// </summary>
        private DialogResult ShowMsg(FactorySrmResult inRc, string inTitle, string inMsg, MessageBoxIcon icon, MessageBoxButtons inButtons)
        {
            DialogResult result;
            string applicationMessageBoxTitle = AksToolbox.GetApplicationMessageBoxTitle(inTitle);
            string str2 = FactorySrmResultMapper.ErrorMessage(inRc);
            // inMsg is a format string whose {0} receives the mapped text, e.g. "Save failed:
            // {0}"; literal braces must be doubled or string.Format throws.
            string text = string.Format(inMsg, str2);
            text = text.Replace("[NL]", "\r\n");
            // Question and Exclamation texts are left as written; every other icon gets a trailing
            // period.
            switch (icon)
            {
                case MessageBoxIcon.Question:
                case MessageBoxIcon.Exclamation:
                    break;
                default:
                    if (!text.EndsWith("."))
                    {
                        text = text + ".";
                    }
                    break;
            }
            // Collapses any run of trailing dots, e.g. "{0}." with mapped text "Timeout." gives
            // "Timeout..", which becomes "Timeout."; an ellipsis "..." also ends up as a single
            // period.
            if (text.EndsWith(".."))
            {
                text = text.TrimEnd(new char[] { '.' }) + ".";
            }
            result = MessageBox.Show(text, applicationMessageBoxTitle, inButtons, icon);
            // The flag is read after the box closes, so the timeout handling runs only once the
            // user has seen the message.
            if (ErrorTranslator.SessionTimeOut)
            {
                this._appContext.LaunchSessionTimeout();
                this.CloseOpenForms();
            }
            return result;
        }

        protected DialogResult ShowQuestionMsg(FactorySrmResult inRc, string inTitle, string inMsg)
        {
            return this.ShowMsg(inRc, inTitle, inMsg, MessageBoxIcon.Question, MessageBoxButtons.YesNo);
        }

        protected DialogResult ShowQuestionMsg(string inTitle, string inMsg)
        {
            return this.ShowMsg(inTitle, inMsg, MessageBoxIcon.Question, MessageBoxButtons.YesNo);
        }

        protected static DialogResult ShowQuestionMsg(MainAppContext context, string inTitle, string inMsg)
        {
            return ShowMsg(context, inTitle, inMsg, MessageBoxIcon.Question, MessageBoxButtons.YesNo);
        }

        protected DialogResult ShowQuestionMsg(string inTitle, string inMsg, MessageBoxIcon icon)
        {
            return this.ShowMsg(inTitle, inMsg, icon, MessageBoxButtons.YesNo);
        }

        /// <summary>
        /// Because the icon is chosen by the caller, any icon other than Question or Exclamation
        /// also gets the trailing period here.
        /// </summary>
        protected DialogResult ShowQuestionMsg(FactorySrmResult inRc, string inTitle, string inMsg, MessageBoxIcon icon)
        {
            return this.ShowMsg(inRc, inTitle, inMsg, icon, MessageBoxButtons.YesNo);
        }

        /// <summary>
        /// Plain-text variant: no format substitution, no punctuation fixes, and on timeout the
        /// open forms are not closed.
        /// </summary>
        private DialogResult ShowMsg(string inTitle, string inMsg, MessageBoxIcon icon, MessageBoxButtons inButtons)
        {
            string applicationMessageBoxTitle = AksToolbox.GetApplicationMessageBoxTitle(inTitle);
            inMsg = inMsg.Replace("[NL]", "\r\n");
            DialogResult result = MessageBox.Show(inMsg, applicationMessageBoxTitle, inButtons, icon);
            if (ErrorTranslator.SessionTimeOut)
            {
                this._appContext.LaunchSessionTimeout();
            }
            return result;
        }

        /// <summary>
        /// Static form for callers without a manager instance; the context to notify on timeout is
        /// passed in.
        /// </summary>
        private static DialogResult ShowMsg(MainAppContext context, string inTitle, string inMsg, MessageBoxIcon icon, MessageBoxButtons inButtons)
        {
            string applicationMessageBoxTitle = AksToolbox.GetApplicationMessageBoxTitle(inTitle);
            inMsg = inMsg.Replace("[NL]", "\r\n");
            DialogResult result = MessageBox.Show(inMsg, applicationMessageBoxTitle, inButtons, icon);
            if (ErrorTranslator.SessionTimeOut)
            {
                context.LaunchSessionTimeout();
            }
            return result;
        }
        
        /// <summary>
        /// Does nothing if no cursor was ever saved; the saved cursor is kept, so a later call
        /// restores it again.
        /// </summary>
        protected void SetCursorBack()
        {
            if (this._oldCursor != null)
            {
                Cursor.Current = this._oldCursor;
            }
        }

        /// <summary>
        /// Skipping the save when the wait cursor is already showing keeps a second call from
        /// overwriting the saved cursor with the wait cursor.
        /// </summary>
        protected void SetCursorWait()
        {
            if (Cursor.Current != null && Cursor.Current != Cursors.WaitCursor)
            {
                _oldCursor = Cursor.Current;
                Cursor.Current = Cursors.WaitCursor;
            }
        }

        public virtual void Show()
        {
            this._managedForm.Show();
        }

        /// <summary>
        /// Blocks until the form closes; its DialogResult is discarded.
        /// </summary>
        public virtual void ShowDialog()
        {
            this._managedForm.ShowDialog();
        }

        protected enum CloneProtectionType
        {
            DISABLED,
            ENABLED = 2
        }

        protected enum ProductOperationType
        {
            ADD,
            REMOVE,
            EDIT
        }
    }
}
