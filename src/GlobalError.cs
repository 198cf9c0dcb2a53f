/*
 * Centralizes error logging and user prompts for a Windows Forms program. Each ErrorHandling
 * overload appends a timestamped entry to errorlog.log, in General.gblstrExecutableDir or else the
 * current directory. When asked, it also shows a detail box whose summary comes either from the
 * numbered Error table or from the keyed message table. The Show* methods turn a message key into
 * text through GetMessage, fill &&strMsg-style placeholders, optionally beep, and report the
 * button pressed where the box offers a choice. Message text lives in the shared gbldsMsgDtl
 * DataSet, which AddDefaultData builds and keys by PKMsgKey; until it is filled, lookups return an
 * empty string.
 */
using System;
using System.IO;
using System.Windows.Forms;
using System.Data;
using GeneralClass;
namespace SystemClass
{
    /// <summary>
    /// Holds only static state, so every form in the process shares one message table and one
    /// record of the last error.
    /// </summary>
    public static class GlobalError
    {

        #region Declaration
        /// <summary>
        /// Full exception text from the latest ErrorHandling call: the exception's ToString plus
        /// its stack trace, or the plain message when no exception was passed. Error(100) returns
        /// it, so it has to be set before Error runs, which the numbered ErrorHandling overloads
        /// do.
        /// </summary>
        public static string exMessage;
        /// <summary>
        /// Caller's message from the latest ErrorHandling call, stored before anything else in
        /// those methods; Error(130) returns it as the display text.
        /// </summary>
        public static string exMssg;
        /// <summary>
        /// Message catalogue. Tables[0] holds one row per key with a Message column, and Rows.Find
        /// on it relies on the primary key that AddDefaultData sets. While this is null, GetMessage
        /// returns an empty string for every key.
        /// </summary>
        public static DataSet gbldsMsgDtl;
        #endregion 
        
        #region Error Handling
        /// <summary>
        /// Shorthand for the numbered overload with IsMessage false, so a shown box is titled
        /// Error.
        /// </summary>
        public static void ErrorHandling(long ErrorNo, Exception Exception, bool ExpceptionShow, string ExceptionMessage, string ModuleName)
        {
            ErrorHandling(ErrorNo, Exception, ExpceptionShow, ExceptionMessage, ModuleName, false);
        }
        /// <summary>
        /// Logs one numbered error and, when ExpceptionShow is true, shows a modal detail box. Its
        /// summary is Error(ErrorNo) and its detail is the full log entry. Nothing raised inside
        /// the try reaches the caller, because both the log write and the dialog sit under catch
        /// blocks that discard the exception.
        /// </summary>
        public static void ErrorHandling(long ErrorNo, Exception Exception, bool ExpceptionShow, string ExceptionMessage, string ModuleName, bool IsMessage)
        {
            // Stored first so that Error(130), called further down, shows this call's message
            // rather than one left over from an earlier call.
            exMssg = ExceptionMessage;
            StreamWriter wr;
            string strMessage;
            string strLogFilePath = "";
            // With no exception object the log falls back to the caller's text. For example,
            // ErrorHandling(105, null, true, "Lookup failed", "Sales") logs "Lookup failed" on
            // both the Exception and Exception Message lines.
            string strException = Exception == null ? ExceptionMessage : Exception.ToString() + "\r\n" + Exception.StackTrace;

            // An empty or null executable directory falls back to the process's current directory.
            // Either way the file name errorlog.log is appended after a backslash, so a directory
            // value D gives D\errorlog.log.
            strLogFilePath = (General.gblstrExecutableDir == "" || General.gblstrExecutableDir == null
                    ? Directory.GetCurrentDirectory() : General.gblstrExecutableDir) + "\\" + "errorlog.log";

            try
            {
                // Each entry ends in \r\n and WriteLine adds another line break, so consecutive
                // entries in the log are separated by a blank line. DateTime.Now.ToString formats
                // the stamp in the current culture.
                strMessage = "Date Time         :" + DateTime.Now.ToString() +
                        "\r\nError No          :" + ErrorNo.ToString() +
                        "\r\nException         :" + strException +
                        "\r\nException Message :" + ExceptionMessage +
                        "\r\nModule Name       :" + ModuleName + "\r\n";
                // Set before Error is called below, so that code 100 displays the text of this
                // very exception.
                exMessage = strException;

                // A log file that cannot be opened or written is skipped, so the error is still
                // shown below.
                try
                {
                    // AppendText creates the file if it does not exist and appends otherwise. The
                    // writer is closed right after one entry, so the file is not held open between
                    // errors.
                    wr = File.AppendText(strLogFilePath);
                    wr.WriteLine(strMessage);
                    wr.Close();
                }
                catch { }

                // With ExpceptionShow false the call only logs, but exMessage and exMssg are still
                // updated for later Error calls.
                if (ExpceptionShow)
                {

                    // Numbers not listed in Error's switch give an empty summary, while the detail
                    // pane still carries the whole log entry.
                    string strMsg = Error(ErrorNo);
                    // The title is Message instead of Error when IsMessage is true. The box
                    // receives the title, the summary text and the full log entry as separate
                    // strings.
                    BrironexDetailMsgBox msgBox = new BrironexDetailMsgBox(IsMessage == true ? "Message" : "Error", strMsg, strMessage);
                    // ShowDialog blocks until the user closes the box. A form shown modally is not
                    // disposed when it closes, hence the explicit Dispose afterwards.
                    msgBox.ShowDialog();
                    msgBox.Dispose();
                }
            }
            catch { }

        }



        /// <summary>
        /// Keyed counterpart of the numbered shorthand, again passing IsMessage false.
        /// </summary>
        public static void ErrorHandling(string MessageKey, Exception Exception, bool ExpceptionShow, string ExceptionMessage, string ModuleName)
        {
            ErrorHandling(MessageKey, Exception, ExpceptionShow, ExceptionMessage, ModuleName, false);
        }
        /// <summary>
        /// Follows the same logging and display flow as the numbered overload. The log entry has no
        /// Error No line, and the summary comes from the message table by key rather than from
        /// Error.
        /// </summary>
        public static void ErrorHandling(string MessageKey, Exception Exception, bool ExpceptionShow, string ExceptionMessage, string ModuleName, bool IsMessage)
        {
            exMssg = ExceptionMessage;
            StreamWriter wr;
            string strMessage;
            string strLogFilePath = "";
            string strException = Exception == null ? ExceptionMessage : Exception.ToString() + "\r\n" + Exception.StackTrace;

            strLogFilePath = (General.gblstrExecutableDir == "" || General.gblstrExecutableDir == null
                    ? Directory.GetCurrentDirectory() : General.gblstrExecutableDir) + "\\" + "errorlog.log";

            try
            {
                // Unlike the numbered entry, this one has four fields: date, exception, message
                // and module.
                strMessage = "Date Time         :" + DateTime.Now.ToString() +
                        "\r\nException         :" + strException +
                        "\r\nException Message :" + ExceptionMessage +
                        "\r\nModule Name       :" + ModuleName + "\r\n";
                exMessage = strException;

                try
                {
                    wr = File.AppendText(strLogFilePath);
                    wr.WriteLine(strMessage);
                    wr.Close();
                }
                catch { }

                if (ExpceptionShow)
                {

                    string strMsg;
                    // The keys Exception and exMssg mean the caller's text is shown as is. Their
                    // table rows hold only the key words, so looking them up would show those
                    // words instead.
                    if (MessageKey == "Exception" || MessageKey == "exMssg")
                    {
                        strMsg = ExceptionMessage;
                    }
                    else
                    {
                        // A key missing from the table comes back unchanged, so an unknown key
                        // such as "Oops" is shown literally. With no table loaded, the summary is
                        // empty.
                        strMsg = GetMessage(MessageKey);
                    }
                    BrironexDetailMsgBox msgBox = new BrironexDetailMsgBox(IsMessage == true ? "Message" : "Error", strMsg, strMessage);
                    msgBox.ShowDialog();
                    msgBox.Dispose();
                }
            }
            catch { }

        }
        #endregion

        #region Show Messages
        /// <summary>
        /// Plays the system beep first when General.gblboolMessageBoxSound is set, as every prompt
        /// method here does. Returns true only for Yes; any other answer gives false.
        /// </summary>
        public static bool ShowYesNoMsg(string MessageKey, string Caption)
        {
            if (General.gblboolMessageBoxSound)
            {
                System.Media.SystemSounds.Beep.Play();
            }
           
          return System.Windows.Forms.DialogResult.Yes == System.Windows.Forms.MessageBox.Show(GetMessage(MessageKey), Caption, MessageBoxButtons.YesNo, MessageBoxIcon.Question);
        }

        /// <summary>
        /// The extra text fills the &amp;&amp;strMsg placeholder, or is appended on a new line when
        /// the message has none; see the one-value GetMessage.
        /// </summary>
        public static bool ShowYesNoMsg(string MessageKey, string strMsg, string Caption)
        {
            if (General.gblboolMessageBoxSound)
            {
                System.Media.SystemSounds.Beep.Play();
            }
            return System.Windows.Forms.DialogResult.Yes == System.Windows.Forms.MessageBox.Show(GetMessage(MessageKey, strMsg), Caption, MessageBoxButtons.YesNo, MessageBoxIcon.Question);
        }

        /// <summary>
        /// Two fills: strMsg replaces &amp;&amp;strMsg and strMsg1 replaces &amp;&amp;strMsg1.
        /// Unlike the one-value form, nothing is appended when the placeholders are absent.
        /// </summary>
        public static bool ShowYesNoMsg(string MessageKey, string strMsg, string strMsg1, string Caption)
        {
            if (General.gblboolMessageBoxSound)
            {
                System.Media.SystemSounds.Beep.Play();
            }
            return System.Windows.Forms.DialogResult.Yes == System.Windows.Forms.MessageBox.Show(GetMessage(MessageKey, strMsg, strMsg1), Caption, MessageBoxButtons.YesNo, MessageBoxIcon.Question);
        }

        /// <summary>
        /// Maps the three answers to an int: Yes gives 1, Cancel gives -1, and anything else, in
        /// practice No, stays 0. Callers can therefore test the sign.
        /// </summary>
        public static int ShowYesNoCancelMsg(string MessageKey, string Caption)
        {
            int intOption = 0;
            if (General.gblboolMessageBoxSound)
            {
                System.Media.SystemSounds.Beep.Play();
            }
            // Closing this box with Esc or the title-bar button returns Cancel, so that case is
            // reported as -1 too.
            System.Windows.Forms.DialogResult msg = System.Windows.Forms.MessageBox.Show(GetMessage(MessageKey), Caption, MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question);
            if (msg == System.Windows.Forms.DialogResult.Yes)
                intOption = 1;
            else if (msg == System.Windows.Forms.DialogResult.Cancel)
                intOption = -1;
            return intOption;
        }

        /// <summary>
        /// Same mapping as above, with the message built by GetMessage(key, strMsg).
        /// </summary>
        public static int ShowYesNoCancelMsg(string MessageKey, string strMsg, string Caption)
        {
            int intOption = 0;
            if (General.gblboolMessageBoxSound)
            {
                System.Media.SystemSounds.Beep.Play();
            }
            System.Windows.Forms.DialogResult msg = System.Windows.Forms.MessageBox.Show(GetMessage(MessageKey, strMsg), Caption, MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question);
            if (msg == System.Windows.Forms.DialogResult.Yes)
                intOption = 1;
            else if (msg == System.Windows.Forms.DialogResult.Cancel)
                intOption = -1;
            return intOption;
        }

        /// <summary>
        /// Same mapping again, with two placeholder values filled by GetMessage.
        /// </summary>
        public static int ShowYesNoCancelMsg(string MessageKey, string strMsg, string strMsg1, string Caption)
        {
            int intOption = 0;
            if (General.gblboolMessageBoxSound)
            {
                System.Media.SystemSounds.Beep.Play();
            }
            System.Windows.Forms.DialogResult msg = System.Windows.Forms.MessageBox.Show(GetMessage(MessageKey, strMsg, strMsg1), Caption, MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question);
            if (msg == System.Windows.Forms.DialogResult.Yes)
                intOption = 1;
            else if (msg == System.Windows.Forms.DialogResult.Cancel)
                intOption = -1;
            return intOption;
        }


        /// <summary>
        /// Returns true only when OK is pressed. This box uses the exclamation icon, unlike the
        /// Yes/No prompts, which use the question icon.
        /// </summary>
        public static bool ShowOkCancelMsg(string MessageKey, string Caption)
        {
            if (General.gblboolMessageBoxSound)
            {
                System.Media.SystemSounds.Beep.Play();
            }
            return System.Windows.Forms.DialogResult.OK == System.Windows.Forms.MessageBox.Show(GetMessage(MessageKey), Caption, MessageBoxButtons.OKCancel, MessageBoxIcon.Exclamation);
        }

        /// <summary>
        /// Fills or appends strMsg as GetMessage(key, strMsg) does, then asks OK or Cancel.
        /// </summary>
        public static bool ShowOkCancelMsg(string MessageKey, string strMsg, string Caption)
        {
            if (General.gblboolMessageBoxSound)
            {
                System.Media.SystemSounds.Beep.Play();
            }
            return System.Windows.Forms.DialogResult.OK == System.Windows.Forms.MessageBox.Show(GetMessage(MessageKey, strMsg), Caption, MessageBoxButtons.OKCancel, MessageBoxIcon.Exclamation);
        }

        public static bool ShowOkCancelMsg(string MessageKey, string strMsg, string strMsg1, string Caption)
        {
            if (General.gblboolMessageBoxSound)
            {
                System.Media.SystemSounds.Beep.Play();
            }
            return System.Windows.Forms.DialogResult.OK == System.Windows.Forms.MessageBox.Show(GetMessage(MessageKey, strMsg, strMsg1), Caption, MessageBoxButtons.OKCancel, MessageBoxIcon.Exclamation);
        }

        /// <summary>
        /// Retry gives true and Cancel gives false. The message is built the same way as in the
        /// other prompts.
        /// </summary>
        public static bool ShowRetryCancelMsg(string MessageKey, string Caption)
        {
            if (General.gblboolMessageBoxSound)
            {
                System.Media.SystemSounds.Beep.Play();
            }
            return System.Windows.Forms.DialogResult.Retry == System.Windows.Forms.MessageBox.Show(GetMessage(MessageKey), Caption, MessageBoxButtons.RetryCancel, MessageBoxIcon.Question);
        }
        
        public static bool ShowRetryCancelMsg(string MessageKey, string strMsg, string Caption)
        {
            if (General.gblboolMessageBoxSound)
            {
                System.Media.SystemSounds.Beep.Play();
            }
            return System.Windows.Forms.DialogResult.Retry == System.Windows.Forms.MessageBox.Show(GetMessage(MessageKey, strMsg), Caption, MessageBoxButtons.RetryCancel, MessageBoxIcon.Question);
        }

        public static bool ShowRetryCancelMsg(string MessageKey, string strMsg, string strMsg1, string Caption)
        {
            if (General.gblboolMessageBoxSound)
            {
                System.Media.SystemSounds.Beep.Play();
            }
            return System.Windows.Forms.DialogResult.Retry == System.Windows.Forms.MessageBox.Show(GetMessage(MessageKey, strMsg, strMsg1), Caption, MessageBoxButtons.RetryCancel, MessageBoxIcon.Question);
        }


        /// <summary>
        /// Takes its caption from General.gblstrRGProductName; the other Show overloads take the
        /// caption from the caller.
        /// </summary>
        public static void Show(string MessageKey)
        {
            if (General.gblboolMessageBoxSound)
            {
                System.Media.SystemSounds.Beep.Play();
            }
            System.Windows.Forms.MessageBox.Show(GetMessage(MessageKey), General.gblstrRGProductName, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
        }

        public static void Show(string MessageKey, string Caption)
        {
            if (General.gblboolMessageBoxSound)
            {
                System.Media.SystemSounds.Beep.Play();
            }
            System.Windows.Forms.MessageBox.Show(GetMessage(MessageKey), Caption, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
        }

        /// <summary>
        /// Single fill value: it goes where &amp;&amp;strMsg stands if the text has it, otherwise
        /// on its own line after the text.
        /// </summary>
        public static void Show(string MessageKey, string strMsg, string Caption)
        {
            if (General.gblboolMessageBoxSound)
            {
                System.Media.SystemSounds.Beep.Play();
            }
            System.Windows.Forms.MessageBox.Show(GetMessage(MessageKey, strMsg), Caption, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
        }

        public static void Show(string MessageKey, string strMsg, string strMsg1, string Caption)
        {
            if (General.gblboolMessageBoxSound)
            {
                System.Media.SystemSounds.Beep.Play();
            }
            System.Windows.Forms.MessageBox.Show(GetMessage(MessageKey, strMsg, strMsg1), Caption, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
        }

        /// <summary>
        /// Three fill values, replaced inside GetMessage from &amp;&amp;strMsg2 down to
        /// &amp;&amp;strMsg.
        /// </summary>
        public static void Show(string MessageKey, string strMsg, string strMsg1, string strMsg2, string Caption)
        {
            if (General.gblboolMessageBoxSound)
            {
                System.Media.SystemSounds.Beep.Play();
            }
            System.Windows.Forms.MessageBox.Show(GetMessage(MessageKey, strMsg, strMsg1, strMsg2), Caption, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
        }

        /// <summary>
        /// Four fill values, replaced inside GetMessage from &amp;&amp;strMsg3 down to
        /// &amp;&amp;strMsg.
        /// </summary>
        public static void Show(string MessageKey, string strMsg, string strMsg1, string strMsg2, string strMsg3, string Caption)
        {
            if (General.gblboolMessageBoxSound)
            {
                System.Media.SystemSounds.Beep.Play();
            }
            System.Windows.Forms.MessageBox.Show(GetMessage(MessageKey, strMsg, strMsg1, strMsg2, strMsg3), Caption, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
        }
        #endregion

        /// <summary>
        /// Looks the key up in Tables[0] by primary key. With no table loaded it returns an empty
        /// string, and with a missing key it returns the key itself. A found row gives its Message
        /// text, or its AlternateMessage text when General.gblboolUseCaptionMaster is set and
        /// General.gblstrLang is not 0.
        /// </summary>
        public static string GetMessage(string MessageKey)
        {
            string strMssg = "";

            if (gbldsMsgDtl != null)
            {
                // Rows.Find needs the table's primary key to be set, which AddDefaultData does as
                // its last step. Without it Find throws, and that exception is not caught here.
                DataRow dr = gbldsMsgDtl.Tables[0].Rows.Find(MessageKey);
                if (dr != null)
                {
                    // The default table from AddDefaultData has only PKMsgKey and Message, so this
                    // branch needs a message table that also carries an AlternateMessage column.
                    if (General.gblboolUseCaptionMaster && General.gblstrLang!=0)
                    {
                        strMssg += BrironexConvert.ToString(dr["AlternateMessage"]);
                    }
                    else
                    {
                        strMssg += BrironexConvert.ToString(dr["Message"]);
                    }
                }
                else
                {
                    // Example: GetMessage("NoSuchKey") returns "NoSuchKey", so a mistyped key
                    // still shows text instead of an empty box.
                    strMssg = MessageKey;
                }
            }
            return strMssg;
        }

        /// <summary>
        /// Fills one value. For a text with &amp;&amp;strMsg, such as "ASCChrgDueOn", the value
        /// replaces the token. For a text without it, such as "NtValid", the result is " Not Valid
        /// Data", a line break, and the value.
        /// </summary>
        public static string GetMessage(string MessageKey, string strMsg)
        {

            string strMssg = GetMessage(MessageKey);
            if (strMssg.Contains("&&strMsg"))
            {
                strMssg = strMssg.Replace("&&strMsg", strMsg);
            }
            else
            {
                strMssg = strMssg + "\r\n" + strMsg;
            }
            return strMssg;
        }

        /// <summary>
        /// Replaces &amp;&amp;strMsg1 before &amp;&amp;strMsg because the shorter token is a prefix
        /// of the longer one; done the other way, "&amp;&amp;strMsg1" would turn into the first
        /// value followed by 1. For key MachineLoged with "Admin" and "PC2", the result is " Admin
        /// User Already Logged On  PC2  machine".
        /// </summary>
        public static string GetMessage(string MessageKey, string strMsg, string strMsg1)
        {
            string strMssg = GetMessage(MessageKey);
            strMssg = strMssg.Replace("&&strMsg1", strMsg1);
            strMssg = strMssg.Replace("&&strMsg", strMsg);
            return strMssg;
        }

        /// <summary>
        /// Same longest-token-first order: &amp;&amp;strMsg2, then &amp;&amp;strMsg1, then
        /// &amp;&amp;strMsg. A token absent from the text is left alone, and its value simply does
        /// not appear.
        /// </summary>
        public static string GetMessage(string MessageKey, string strMsg, string strMsg1, string strMsg2)
        {
            string strMssg = GetMessage(MessageKey);

            strMssg = strMssg.Replace("&&strMsg2", strMsg2);
            strMssg = strMssg.Replace("&&strMsg1", strMsg1);
            strMssg = strMssg.Replace("&&strMsg", strMsg);
            return strMssg;
        }

        /// <summary>
        /// Extends the order to &amp;&amp;strMsg3. Each Replace swaps every occurrence, so a token
        /// used twice in a message is filled twice.
        /// </summary>
        public static string GetMessage(string MessageKey, string strMsg, string strMsg1, string strMsg2, string strMsg3)
        {
            string strMssg = GetMessage(MessageKey);

            strMssg = strMssg.Replace("&&strMsg3", strMsg3);
            strMssg = strMssg.Replace("&&strMsg2", strMsg2);
            strMssg = strMssg.Replace("&&strMsg1", strMsg1);
            strMssg = strMssg.Replace("&&strMsg", strMsg);
            return strMssg;
        }

        #region Return Error String

        /// <summary>
        /// Maps a numbered error to its summary text. Numbers not listed here, including anything
        /// below 100 or above 142, return an empty string.
        /// </summary>
        public static string Error(long ErrorNo)
        {
            string strmsg = "";
            switch (ErrorNo)
            {
                // Code 100 returns exMessage, the full exception text stored by the most recent
                // ErrorHandling call, rather than a fixed sentence.
                case 100:
                    strmsg = exMessage;
                    break;
                case 101:
                    strmsg = "Not Valid Data ";
                    break;
                case 102:
                    strmsg = "Field Not found";
                    break;
                case 103:
                    strmsg = "Data Is Not Deleted As It is being  Useing By Some Other Data ";
                    break;
                case 104:
                    strmsg = "Format not Contain Required Fields ";
                    break;
                case 105:
                    strmsg = " Problem in Getting Data.";
                    break;
                case 106:
                    strmsg = "Data is not saved properly.";
                    break;
                case 107:
                    strmsg = "Deletion is not possible.";
                    break;
                case 108:
                    strmsg = "Account Current Balances not updated.";
                    break;
                // Codes 109 and 112 return the same text, so the summary alone does not tell them
                // apart; the log entry still records the number.
                case 109:
                    strmsg = "Problem in Voucher Entry.";
                    break;
                case 110:
                    strmsg = "Problem occured during execution. Unable to complete the operation.";
                    break;
                case 111:
                    strmsg = "Problem in Posting Data.";
                    break;

                case 112:
                    strmsg = "Problem in Voucher Entry.";
                    break;
                case 113:
                    strmsg = "Unable To Complete operation.";
                    break;
                case 114:
                    strmsg = "Problem occured during Generate New Lot. Unable to complete the operation.";
                    break;
                case 115:
                    strmsg = "Problem occured during Stock Updation. Unable to complete the operation.";
                    break;
                case 116:
                    strmsg = "Data not Update properly.";
                    break;
                case 117:
                    strmsg = "Check the DataLink Properties.";
                    break;
                case 118:
                    strmsg = "Problem in Creating Payment Voucher.";
                    break;
                case 119:
                    strmsg = "Problem in Cancelling Data.";
                    break;
                case 120:
                    strmsg = "Problem occured during Duplicate Check.";
                    break;
                case 121:
                    strmsg = "Unable to check Credit.";
                    break;
                case 122:
                    strmsg = "Problem in Reposting Data.";
                    break;
                case 123:
                    strmsg = "No Vouchers to Repost.";
                    break;
                case 124:
                    strmsg = "Problem occured during Calculate Promotions. Unable to complete the operation.";
                    break;

                case 125:
                    strmsg = "Problem occured during Free Product Promotion. Unable to complete the operation.";
                    break;
                case 126:
                    strmsg = "Problem occured during Getting Free Product. Unable to complete the operation.";
                    break;
                case 127:
                    strmsg = "Problem occured during Data table searching. Unable to complete the operation.";
                    break;
                case 128:
                    strmsg = "Problem in Creating Receipt Voucher.. Unable to complete the operation.";
                    break;
                case 129:
                    strmsg = "Problem in Creating Sales Service Voucher.";
                    break;
                // Code 130 returns exMssg, the caller's own message from the most recent
                // ErrorHandling call. For example, ErrorHandling(130, ex, true, "Stock not found",
                // "Sales") shows "Stock not found" as the summary.
                case 130:
                    strmsg = exMssg;
                    break;

                case 131:
                    strmsg = "Format File does not exist";
                    break;
                case 132:
                    strmsg = "Saving Sales As Overlimit";
                    break;
                case 133:
                    strmsg = "Format of File Is Not Proper ,Import Not Possible";
                    break;
                case 134:
                    strmsg = "Invalid Parameters.Please Check URL in SMS Option.";
                    break;
                case 135:
                    strmsg = "Problem occured during deploying database. Unable to complete the operation.";
                    break;
                case 136:
                    strmsg = "User don't have System administrator Right. Unable to complete the operation.";
                    break;
                case 137:
                    strmsg = "Problem while Connecting to Creditcard Machine.";
                    break;
                case 138:
                    strmsg = "Not Getting Proper Response From Credit Card Machine.Please Try Again";
                    break;
                case 139:
                    strmsg = "There is Some Problem While Import Data";
                    break;
                case 140:
                    strmsg = "There is Some Problem While Export Data";
                    break;

                case 141:
                    strmsg = "Invalid Details in Credit Card Master.";
                    break;
                    
                case 142:
                    strmsg = "Database Connection Not Available";
                    break;
            }
            return strmsg;
        } 
        #endregion
        /// <summary>
        /// Replaces gbldsMsgDtl with a new one-table DataSet holding the built-in messages,
        /// discarding any catalogue loaded before. Rows go in first and the PKMsgKey primary key is
        /// set last. That assignment checks that keys are unique, so adding a row with a repeated
        /// key makes it throw.
        /// </summary>
        public static void AddDefaultData()
        {

            gbldsMsgDtl = new DataSet();
            DataTable dtblMsg = new DataTable();
            // Key column that later becomes the primary key; GetMessage matches the requested key
            // against it.
            dtblMsg.Columns.Add("PKMsgKey", typeof(System.String));
            dtblMsg.Columns.Add("Message", typeof(System.String));
            gbldsMsgDtl.Tables.Add(dtblMsg);
            
            // Each row is created from the table's schema with NewRow and only becomes part of the
            // table once Rows.Add is called.
            DataRow dr = dtblMsg.NewRow();
            dr["PKMsgKey"] = "InValPas";
            dr["Message"] = " Invalid Password";
            dtblMsg.Rows.Add(dr);
            dr = dtblMsg.NewRow();
            dr["PKMsgKey"] = "NtDisConnUser";
            dr["Message"] = " Cannot Disconnect As There Are Some Other Users Working";
            dtblMsg.Rows.Add(dr);
            dr = dtblMsg.NewRow();
            dr["PKMsgKey"] = "UserSucDisConn";
            dr["Message"] = " All The Users Have Been Successfully Disconnected";
            dtblMsg.Rows.Add(dr);
            dr = dtblMsg.NewRow();
            dr["PKMsgKey"] = "NtValid";
            dr["Message"] = " Not Valid Data";
            dtblMsg.Rows.Add(dr);
            dr = dtblMsg.NewRow();
            dr["PKMsgKey"] = "SerialNo";
            dr["Message"] = " Please Provide Serial No";
            dtblMsg.Rows.Add(dr);
            dr = dtblMsg.NewRow();
            dr["PKMsgKey"] = "RegName";
            dr["Message"] = " Please Provide Registration Name";
            dtblMsg.Rows.Add(dr);
            dr = dtblMsg.NewRow();
            dr["PKMsgKey"] = "Address";
            dr["Message"] = " Please Provide Address";
            dtblMsg.Rows.Add(dr);
            dr = dtblMsg.NewRow();
            dr["PKMsgKey"] = "Station";
            dr["Message"] = " Please Provide Station Name";
            dtblMsg.Rows.Add(dr);
            dr = dtblMsg.NewRow();
            dr["PKMsgKey"] = "RegKey";
            dr["Message"] = " Please Provide Registration Key";
            dtblMsg.Rows.Add(dr);
            dr = dtblMsg.NewRow();
            dr["PKMsgKey"] = "NoOfUsers";
            dr["Message"] = " Please Provide No. Of Users";
            dtblMsg.Rows.Add(dr);
            dr = dtblMsg.NewRow();
            dr["PKMsgKey"] = "NoOfLoc";
            dr["Message"] = " Please Provide No. Of Locations";
            dtblMsg.Rows.Add(dr);
            dr = dtblMsg.NewRow();
            dr["PKMsgKey"] = "Demo";
            dr["Message"] = " Demo Version";
            dtblMsg.Rows.Add(dr);
            dr = dtblMsg.NewRow();
            dr["PKMsgKey"] = "PassInCorr";
            dr["Message"] = " Password Not Correct";
            dtblMsg.Rows.Add(dr);
            dr = dtblMsg.NewRow();
            dr["PKMsgKey"] = "ASCChrgDueFrom";
            // Texts may embed &&strMsg, &&strMsg1 and so on. The GetMessage overloads that take
            // values fill them, while a text shown through the key-only overload keeps the raw
            // tokens.
            dr["Message"] = "  AS Your ASC Charges IS Due From  &&strMsg   Please Deposit Your AMC Charges To Enable Us \r\n To Continue Further Upgrades And Services";
            dtblMsg.Rows.Add(dr);
            dr = dtblMsg.NewRow();
            dr["PKMsgKey"] = "ASCChrgDueOn";
            dr["Message"] = "  Your ASC Charges IS Due On  &&strMsg  \r\n Please Deposit Your AMC Charges To Continue Further Upgrades And Services";
            dtblMsg.Rows.Add(dr);
            dr = dtblMsg.NewRow();
            dr["PKMsgKey"] = "LogOn";
            dr["Message"] = " The System Could Not Log You On. Make Sure Your UserName And Password Are Correct. &&strMsg  Letters In Password Must Be Typed Using The Correct Case";
            dtblMsg.Rows.Add(dr);
            dr = dtblMsg.NewRow();
            dr["PKMsgKey"] = "ValMailAdd";
            dr["Message"] = " The Email Address Is Not Valid";
            dtblMsg.Rows.Add(dr);
            dr = dtblMsg.NewRow();
            dr["PKMsgKey"] = "MachineLoged";
            // Uses two placeholders, so it needs a two-value overload such as GetMessage(key,
            // strMsg, strMsg1) to fill both.
            dr["Message"] = " &&strMsg User Already Logged On  &&strMsg1  machine";
            dtblMsg.Rows.Add(dr);
            dr = dtblMsg.NewRow();
            dr["PKMsgKey"] = "ShareLicNode";
            dr["Message"] = " Sharing By More Than Licensed Nodes, First Close Program From Other Nodes";
            dtblMsg.Rows.Add(dr);
            dr = dtblMsg.NewRow();
            dr["PKMsgKey"] = "BillLoc";
            dr["Message"] = " Billing Location Cannot Greater Then No Of Registered Location";
            dtblMsg.Rows.Add(dr);
            dr = dtblMsg.NewRow();
            dr["PKMsgKey"] = "GettingData";
            dr["Message"] = "  Problem in Getting Data";
            dtblMsg.Rows.Add(dr);
            dr = dtblMsg.NewRow();
            dr["PKMsgKey"] = "ChkDLProperty";
            dr["Message"] = " Check the DataLink Properties";
            dtblMsg.Rows.Add(dr);
            dr = dtblMsg.NewRow();
            dr["PKMsgKey"] = "DemOver";
            dr["Message"] = " The System Could Not Log You On. Demonstration Period Over";
            dtblMsg.Rows.Add(dr);
            dr = dtblMsg.NewRow();
            dr["PKMsgKey"] = "SerDiscon";
            dr["Message"] = " Your License is Valid Till Date : &&strMsg  To Continue Further Upgrades And Services Please Contact to BRIRONEX";
            dtblMsg.Rows.Add(dr);
            dr = dtblMsg.NewRow();
            // These two rows let the keys resolve through GetMessage as well, where they yield
            // just the key word with a leading space.
            dr["PKMsgKey"] = "exMssg";
            dr["Message"] = " exMssg";
            dtblMsg.Rows.Add(dr);
            dr = dtblMsg.NewRow();
            dr["PKMsgKey"] = "Exception";
            dr["Message"] = " Exception";
            dtblMsg.Rows.Add(dr);
            dr = dtblMsg.NewRow();
            dr["PKMsgKey"] = "DBBackUpSuc";
            dr["Message"] = "  Database Backup Successfully";
            dtblMsg.Rows.Add(dr);
            dr = dtblMsg.NewRow();
            dr["PKMsgKey"] = "ProbInDeployDB";
            dr["Message"] = " Problem occurred during deploying database. Unable to complete the operation";
            dtblMsg.Rows.Add(dr);
            dr = dtblMsg.NewRow();
            dr["PKMsgKey"] = "DBConnNt";
            dr["Message"] = " Database Connection Not Available";
            dtblMsg.Rows.Add(dr);
            dr = dtblMsg.NewRow();
            dr["PKMsgKey"] = "NtSaveProper";
            dr["Message"] = " Data is not saved properly";
            dtblMsg.Rows.Add(dr);
            dr = dtblMsg.NewRow();
            dr["PKMsgKey"] = "UnableToComp";
            dr["Message"] = " Unable To Complete operation";
            dtblMsg.Rows.Add(dr);
            dr = dtblMsg.NewRow();
            dr["PKMsgKey"] = "AlreadyUpd";
            dr["Message"] = "  Already Update";
            dtblMsg.Rows.Add(dr);
            dr = dtblMsg.NewRow();
            dr["PKMsgKey"] = "DBNtExDefData";
            dr["Message"] = " Database not Exists, Do you Want to Create Default Data";
            dtblMsg.Rows.Add(dr);
            dr = dtblMsg.NewRow();
            dr["PKMsgKey"] = "DBVersionUpd";
            dr["Message"] = "  Database Version Is  &&strMsg  Application Version Is  &&strMsg1  Do You Want To Update Database";
            dtblMsg.Rows.Add(dr);
            dr = dtblMsg.NewRow();
            dr["PKMsgKey"] = "DBVerNtCont";
            dr["Message"] = "  Database Version Is   &&strMsg  Application Version Is   &&strMsg1  Cannot Continue'";
            dtblMsg.Rows.Add(dr);
            dr = dtblMsg.NewRow();
            dr["PKMsgKey"] = "InvalidConn";
            dr["Message"] = " Database Connection Not Available, Do you Want to Continue";
            dtblMsg.Rows.Add(dr);
            dr = dtblMsg.NewRow();
            dr["PKMsgKey"] = "ServerNF";
            dr["Message"] = " Server Not found, please check Server Name in Data Link Properties";
            dtblMsg.Rows.Add(dr);
            dr = dtblMsg.NewRow();
            dr["PKMsgKey"] = "ServiceNF";
            dr["Message"] = " RetailGraph could not connect to the database. \r\n Verify that the server that is hosting the database is operational, \r\n and that network problems are not blocking communication with the server \r\n start SQL services or Login in RetailGraph at Server Machine";
            dtblMsg.Rows.Add(dr);
            dr = dtblMsg.NewRow();
            dr["PKMsgKey"] = "DBNF";
            dr["Message"] = " Database Not Found, please check Database Name in Data Link Properties";
            dtblMsg.Rows.Add(dr);
            dr = dtblMsg.NewRow();
            dr["PKMsgKey"] = "UIDPWDNF";
            dr["Message"] = " Unable to Login, Please Check User Name Or Password in Data Link Properties";
            dtblMsg.Rows.Add(dr);
            dr = dtblMsg.NewRow();
            dr["PKMsgKey"] = "DBUpdNotCompleted";
            dr["Message"] = " Database updation is aborted by user, Do you Want to Update It";
            dtblMsg.Rows.Add(dr);
            dr = dtblMsg.NewRow();
            dr["PKMsgKey"] = "LogOutToRun";
            dr["Message"] = " All Other Users Should be Logout to Run this Option";
            dtblMsg.Rows.Add(dr);
            // Set only after all rows are in. From here on, Rows.Find in GetMessage can locate a
            // message by its key.
            gbldsMsgDtl.Tables[0].PrimaryKey = new DataColumn[1] { gbldsMsgDtl.Tables[0].Columns["PKMsgKey"] };


        }

        /// <summary>
        /// Numbered overload with AutoClose. Logging and the summary match the six-argument
        /// version; only the way the box is shown differs.
        /// </summary>
        public static void ErrorHandling(long ErrorNo, Exception Exception, bool ExpceptionShow, string ExceptionMessage, string ModuleName, bool IsMessage, bool AutoClose)
        {
            exMssg = ExceptionMessage;
            StreamWriter wr;
            string strMessage;
            string strLogFilePath = "";
            string strException = Exception == null ? ExceptionMessage : Exception.ToString() + "\r\n" + Exception.StackTrace;

            strLogFilePath = (General.gblstrExecutableDir == "" || General.gblstrExecutableDir == null
                    ? Directory.GetCurrentDirectory() : General.gblstrExecutableDir) + "\\" + "errorlog.log";

            try
            {
                strMessage = "Date Time         :" + DateTime.Now.ToString() +
                        "\r\nError No          :" + ErrorNo.ToString() +
                        "\r\nException         :" + strException +
                        "\r\nException Message :" + ExceptionMessage +
                        "\r\nModule Name       :" + ModuleName + "\r\n";
                exMessage = strException;

                try
                {
                    wr = File.AppendText(strLogFilePath);
                    wr.WriteLine(strMessage);
                    wr.Close();
                }
                catch { }

                if (ExpceptionShow)
                {
                    string strMsg = Error(ErrorNo);
                    BrironexDetailMsgBox msgBox = new BrironexDetailMsgBox(IsMessage == true ? "Message" : "Error", strMsg, strMessage);
                    // With AutoClose the box is shown modelessly and the method returns at once.
                    // It is not disposed here, since a form shown with Show is disposed when it
                    // closes.
                    if (AutoClose)
                    {
                        msgBox.AutoClose = true;
                        msgBox.Show();
                    }
                    else
                    {
                        msgBox.ShowDialog();
                        msgBox.Dispose();
                    }
                }
            }
            catch { }
        }

    }
}
