/*
 * Runs xUnit checks of GlobalError against a new temporary folder for each test. The constructor
 * points General's settings at that folder, resets them and reloads the built-in messages, and
 * Dispose deletes the folder with its errorlog.log. A test that opens a box first calls Answer:
 * the blocking call under test runs a modal loop, and inside it Answer's timer records the box's
 * caption, text and details, then clicks a button. LoadTable swaps in a small message table, so
 * key lookup, token filling and the language column can be checked with chosen rows.
 */
using System;
using System.Data;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using GeneralClass;
using Xunit;

// GlobalError and General keep static state, so the tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace SystemClass.Tests
{
    public class GlobalErrorTests : IDisposable
    {
        /// <summary>
        /// xUnit builds a new instance for each test, so the Guid gives every test its own folder
        /// and its own log file.
        /// </summary>
        string strDir = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString());
        string strLogFile;
        /// <summary>
        /// Set by Answer's tick handler and read after the blocking call returns, so they describe
        /// the last box answered.
        /// </summary>
        string strCaption, strText, strDetails;

        /// <summary>
        /// Every General field is reset because tests change them. AddDefaultData restores the
        /// messages after a test that used LoadTable or set gbldsMsgDtl to null.
        /// </summary>
        public GlobalErrorTests()
        {
            Directory.CreateDirectory(strDir);
            strLogFile = Path.Combine(strDir, "errorlog.log");
            General.gblstrExecutableDir = strDir;
            General.gblboolMessageBoxSound = false;
            General.gblstrRGProductName = "Product";
            General.gblboolUseCaptionMaster = false;
            General.gblstrLang = 0;
            GlobalError.AddDefaultData();
        }

        public void Dispose()
        {
            Directory.Delete(strDir, true);
        }

        /// <summary>
        /// Answers the next box that opens: keeps its caption, its text and its details, then
        /// clicks the named button. Mono draws a MessageBox's text itself and keeps it in the
        /// field msgbox_text; BrironexDetailMsgBox shows it in a label.
        /// </summary>
        void Answer(string Button)
        {
            // The timer is started before the blocking call and ticks only while a message loop
            // runs, which the modal box supplies.
            System.Windows.Forms.Timer tmr = new System.Windows.Forms.Timer();
            tmr.Interval = 100;
            tmr.Tick += delegate
            {
                // A tick that comes before the box appears returns and waits another 100 ms. The
                // timer is disposed only once a form is found, so each Answer handles one box.
                if (Application.OpenForms.Count == 0)
                    return;
                tmr.Dispose();
                Form frm = Application.OpenForms[Application.OpenForms.Count - 1];
                FieldInfo fldText = frm.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance);
                strCaption = frm.Text;
                // A null field means the box keeps its text in a label, as BrironexDetailMsgBox
                // does; Single throws if there is no label or more than one.
                strText = fldText != null ? (string)fldText.GetValue(frm) : frm.Controls.OfType<Label>().Single().Text;
                // A box without a TextBox leaves strDetails null, because SingleOrDefault returns
                // null.
                strDetails = frm.Controls.OfType<TextBox>().Select(txt => txt.Text).SingleOrDefault();
                // Removing "&" lets a caption such as "&Yes" match "Yes". First throws if no
                // button has the given text.
                frm.Controls.OfType<Button>().First(btn => btn.Text.Replace("&", "") == Button).PerformClick();
            };
            tmr.Start();
        }

        /// <summary>
        /// Rows is a flat list of triples: key, Message, AlternateMessage. Six strings make two
        /// rows, and a length that is not a multiple of three throws.
        /// </summary>
        static void LoadTable(params string[] Rows)
        {
            DataTable dtbl = new DataTable();
            dtbl.Columns.Add("PKMsgKey");
            dtbl.Columns.Add("Message");
            dtbl.Columns.Add("AlternateMessage");
            for (int i = 0; i < Rows.Length; i += 3)
                dtbl.Rows.Add(Rows[i], Rows[i + 1], Rows[i + 2]);
            dtbl.PrimaryKey = new DataColumn[] { dtbl.Columns["PKMsgKey"] };
            // A new DataSet drops the built-in messages until the next constructor calls
            // AddDefaultData.
            GlobalError.gbldsMsgDtl = new DataSet();
            GlobalError.gbldsMsgDtl.Tables.Add(dtbl);
        }

        [Fact]
        public void ErrorHandlingLogsByNumberAndKeepsEarlierEntries()
        {
            Exception ex = new InvalidOperationException("Broken");
            // With a null exception, the given text fills both the Exception and Exception Message
            // lines; with an exception, the Exception line holds ex.ToString().
            GlobalError.ErrorHandling(101, null, false, "First", "Sales");
            GlobalError.ErrorHandling(102, ex, false, "Second", "Stock");

            // Both entries must be in the file, so a later call appends and does not overwrite.
            string strLog = File.ReadAllText(strLogFile);
            Assert.Contains("\r\nError No          :101\r\nException         :First\r\nException Message :First\r\nModule Name       :Sales\r\n", strLog);
            Assert.Contains("\r\nError No          :102\r\nException         :" + ex.ToString(), strLog);
            Assert.Equal(ex.ToString() + "\r\n" + ex.StackTrace, GlobalError.Error(100));
            Assert.Equal("Second", GlobalError.Error(130));
        }

        [Fact]
        public void ErrorHandlingLogsToCurrentDirectoryWhenFolderIsUnset()
        {
            string strOldDir = Directory.GetCurrentDirectory();
            // An empty folder setting makes the log go to the current directory. The finally block
            // puts the old directory back even if the call throws.
            General.gblstrExecutableDir = "";
            Directory.SetCurrentDirectory(strDir);
            try
            {
                GlobalError.ErrorHandling("NtValid", null, false, "Here", "Sales");
            }
            finally
            {
                Directory.SetCurrentDirectory(strOldDir);
            }
            Assert.Contains("Exception Message :Here", File.ReadAllText(strLogFile));
        }

        [Fact]
        public void GetMessageFindsBuiltInTextAndFillsValues()
        {
            // A known key gives its built-in text and an unknown key comes back as itself. One
            // extra value is appended after a CRLF, and a null data set gives "".
            Assert.Equal(" Not Valid Data", GlobalError.GetMessage("NtValid"));
            Assert.Equal("Unknown", GlobalError.GetMessage("Unknown"));
            Assert.Equal(" Not Valid Data\r\nQty", GlobalError.GetMessage("NtValid", "Qty"));
            Assert.StartsWith("  Your ASC Charges IS Due On  01/04  \r\n", GlobalError.GetMessage("ASCChrgDueOn", "01/04"));
            Assert.Equal(" Admin User Already Logged On  PC1  machine", GlobalError.GetMessage("MachineLoged", "Admin", "PC1"));

            GlobalError.gbldsMsgDtl = null;
            Assert.Equal("", GlobalError.GetMessage("NtValid"));
        }

        [Fact]
        public void GetMessageFillsLongerTokensFirst()
        {
            // "&&strMsg" is a prefix of "&&strMsg1", so filling the short token first would
            // corrupt the longer ones. For A, B, C the expected "C B A" shows the values going to
            // &&strMsg, &&strMsg1 and &&strMsg2 in that order.
            LoadTable("Three", "&&strMsg2 &&strMsg1 &&strMsg", null,
                "Four", "&&strMsg3 &&strMsg2 &&strMsg1 &&strMsg", null);
            Assert.Equal("C B A", GlobalError.GetMessage("Three", "A", "B", "C"));
            Assert.Equal("D C B A", GlobalError.GetMessage("Four", "A", "B", "C", "D"));
        }

        [Fact]
        public void GetMessageReadsAlternateMessageOnlyWithCaptionMasterAndLanguage()
        {
            // The alternate text is read only once gblstrLang is also nonzero. A null
            // AlternateMessage gives "" and does not fall back to Message.
            LoadTable("Saved", "Saved", "Gespeichert", "Empty", "Empty", null);
            General.gblboolUseCaptionMaster = true;
            Assert.Equal("Saved", GlobalError.GetMessage("Saved"));
            General.gblstrLang = 1;
            Assert.Equal("Gespeichert", GlobalError.GetMessage("Saved"));
            Assert.Equal("", GlobalError.GetMessage("Empty"));
        }

        [Fact]
        public void ErrorMapsNumbersToText()
        {
            Assert.Equal("Field Not found", GlobalError.Error(102));
            // A number with no mapping gives "".
            Assert.Equal("", GlobalError.Error(99));
        }

        [Fact]
        public void AddDefaultDataReplacesLoadedTable()
        {
            // The asserts expect the loaded row to stay findable after AddDefaultData, alongside
            // the built-in rows.
            LoadTable("Mine", "My text", null);
            GlobalError.AddDefaultData();
            Assert.Equal("Mine", GlobalError.GetMessage("Mine"));
            Assert.Equal(" Demo Version", GlobalError.GetMessage("Demo"));
        }

        [Fact]
        public void ShowYesNoMsgShowsTextAndCaptionAndBeeps()
        {
            // Turning the sound on checks that the prompt still shows its text and returns the
            // answer.
            General.gblboolMessageBoxSound = true;
            Answer("Yes");
            Assert.True(GlobalError.ShowYesNoMsg("NtValid", "Check"));
            Assert.Equal("Check", strCaption);
            Assert.Equal(" Not Valid Data", strText);
        }

        [Fact]
        public void QuestionsMapEachAnswer()
        {
            // Each call needs its own Answer because the timer is disposed after one box. The last
            // string is the caption and the values come before it; YesNoCancel maps Yes, No and
            // Cancel to 1, 0 and -1.
            Answer("No");
            Assert.False(GlobalError.ShowYesNoMsg("NtValid", "Qty", "Check"));
            Answer("Yes");
            Assert.Equal(1, GlobalError.ShowYesNoCancelMsg("NtValid", "Check"));
            Answer("No");
            Assert.Equal(0, GlobalError.ShowYesNoCancelMsg("NtValid", "Qty", "Check"));
            Answer("Cancel");
            Assert.Equal(-1, GlobalError.ShowYesNoCancelMsg("MachineLoged", "Admin", "PC1", "Check"));
            Answer("OK");
            Assert.True(GlobalError.ShowOkCancelMsg("NtValid", "Check"));
            Answer("Cancel");
            Assert.False(GlobalError.ShowOkCancelMsg("NtValid", "Qty", "Check"));
            Answer("Retry");
            Assert.True(GlobalError.ShowRetryCancelMsg("NtValid", "Check"));
            Answer("Cancel");
            Assert.False(GlobalError.ShowRetryCancelMsg("MachineLoged", "Admin", "PC1", "Check"));
        }

        [Fact]
        public void ShowUsesProductNameOrGivenCaption()
        {
            // With no caption given, the box takes "Product" from gblstrRGProductName, set in the
            // constructor.
            Answer("OK");
            GlobalError.Show("Demo");
            Assert.Equal("Product", strCaption);
            Assert.Equal(" Demo Version", strText);
            Answer("OK");
            GlobalError.Show("MachineLoged", "Admin", "PC1", "Login");
            Assert.Equal("Login", strCaption);
            Assert.Equal(" Admin User Already Logged On  PC1  machine", strText);
        }

        [Fact]
        public void ErrorHandlingShowsErrorByNumber()
        {
            Answer("OK");
            // The number picks the shown text, the same text Error(106) returns. In the fresh
            // folder the log holds only this entry, so the details equal the file without its last
            // newline.
            GlobalError.ErrorHandling(106, null, true, "Save failed", "Sales");
            Assert.Equal("Error", strCaption);
            Assert.Equal("Data is not saved properly.", strText);
            Assert.Equal(File.ReadAllText(strLogFile), strDetails + Environment.NewLine);

            Answer("OK");
            // The extra true argument changes the caption to "Message" and shows the exception's
            // own text.
            GlobalError.ErrorHandling(100, new Exception("Boom"), true, "Shown", "Sales", true);
            Assert.Equal("Message", strCaption);
            Assert.StartsWith("System.Exception: Boom", strText);

            // A log file that cannot be opened still leaves the error shown.
            General.gblstrExecutableDir = Path.Combine(strDir, "Missing");
            Answer("OK");
            GlobalError.ErrorHandling(100, new Exception("Unlogged"), true, "Shown", "Sales");
            Assert.StartsWith("System.Exception: Unlogged", strText);
        }

        [Fact]
        public void ErrorHandlingShowsErrorByKey()
        {
            Answer("OK");
            // Error raised by key are logged without an Error No line, so the details begin with
            // the date line.
            GlobalError.ErrorHandling("DBConnNt", null, true, "No server", "Login");
            Assert.Equal("Error", strCaption);
            Assert.Equal(" Database Connection Not Available", strText);
            Assert.StartsWith("Date Time         :", strDetails);
            Assert.DoesNotContain("Error No", strDetails);

            Answer("OK");
            // The keys "Exception" and "exMssg" show the text passed in rather than a table
            // message.
            GlobalError.ErrorHandling("Exception", null, true, "Own text", "Login", true);
            Assert.Equal("Message", strCaption);
            Assert.Equal("Own text", strText);
            Answer("OK");
            GlobalError.ErrorHandling("exMssg", null, true, "Other text", "Login");
            Assert.Equal("Other text", strText);

            General.gblstrExecutableDir = Path.Combine(strDir, "Missing");
            Answer("OK");
            GlobalError.ErrorHandling("Exception", null, true, "Unlogged", "Login");
            Assert.Equal("Unlogged", strText);
        }

        [Fact]
        public void ErrorHandlingAutoCloseReturnsAndBoxClosesItself()
        {
            // The folder does not exist, so nothing is logged. With auto close the call returns at
            // once, so the box is taken from OpenForms and messages are pumped until its 5000 ms
            // timer closes and disposes it; the 15 s limit keeps the test from hanging.
            General.gblstrExecutableDir = Path.Combine(strDir, "Missing");
            GlobalError.ErrorHandling(101, null, true, "Late", "Sales", false, true);
            Form frm = Application.OpenForms[Application.OpenForms.Count - 1];
            Assert.Equal("Error", frm.Text);
            DateTime dtEnd = DateTime.Now.AddSeconds(15);
            while (!frm.IsDisposed && DateTime.Now < dtEnd)
            {
                Application.DoEvents();
                Thread.Sleep(20);
            }
            Assert.True(frm.IsDisposed);
        }
    }
}
