using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using SHDocVw;
using System.Runtime.InteropServices.ComTypes;
using Microsoft.Win32;
using System.Threading;
using TalmeNex.Managers;
using System.Configuration;
using System.Reflection;
using TalmeNex.Utilities;
using TalmeNex.GUI;
using System.Resources;
using CustomUIControls;
using System.Timers;
using mshtml;

namespace TalmeNex
{
    public partial class Main : Form
    {
        /// <summary>
        /// IDLE for all ellarel timers.
        /// </summary>
        public static int IDLE_TIME = 300000;
        public const string StringNull = "SMC_STRING_NULL";
        /// <summary>
        /// These are the Win32 values for the close system command and WM_SYSCOMMAND, used by
        /// WndProc and the Quit menu item.
        /// </summary>
        public const int SC_CLOSE = 0xF060;
        public const int WM_SYSCOMMAND = 0x0112;
        public delegate void NotifyCallBack(string note);
        public static string loggedNotification = "Your content has been published";
        public static string MainDomain = "http://www.blog-publisher.example";

        public static string AppExe = "talmeNex";
        private static SHDocVw.InternetExplorer curIe;
        private static IHTMLDocument2 doc;        
        private static DispatcherClassOnEnter dpEnter;
        private static DispatcherClassOnExit dpExit;
        private string domain;        
        private string lastURL;           
        private static bool eventsOverride;
        public IntPtr WinHandle;                
        public static Hooks systemHooks;
        private bool quit;
        public static string[] publishStatusArr;
        private static PublishedContent publishedGrid;
        public static ContentControl domainGrid;        
        public static Account accountForm;
        public static Signature signature;
        public static About about;
        private bool firstTimeShow;
        private static Icon enabledIcon;
        private static Icon disabledIcon;        
        private static Icon signedOutIcon;
        private TaskbarNotifier taskbarNotifier;
        private Mutex instanceMutex;
        private string[] controlsArr;
        public static bool production;
        private bool runEllarelTest;
        private ellarelTester tester;

        /// <summary>
        /// The config's MainDomain setting, when it is there, points the program at another server.
        /// </summary>
        static Main()
        {
            string domain = ConfigurationManager.AppSettings["MainDomain"];
            if (!string.IsNullOrEmpty(domain))
                MainDomain = domain;
        }

        public Main()
        {
            try
            {
                production = true;
                runEllarelTest = false;
                tester = null;

                bool isNew;
                // The named mutex lives in the Local namespace, so only one instance is allowed
                // per user session. isNew is false when another process in that session already
                // holds the name.
                instanceMutex = new Mutex(false, @"Local\" + "talmeNex", out isNew);

                if (!isNew)
                {
                    MessageBox.Show("ellarel publisher is already running.", "Oops...");
                    // quit is set before Close so that OnClosing does not cancel the close.
                    // Returning here leaves the rest of the form uninitialised.
                    quit = true;
                    Close();
                    return;
                }

                // Relative file paths then resolve next to the executable, even when the program
                // is started by auto-start from another directory.
                Environment.CurrentDirectory = Application.StartupPath;

                firstTimeShow = true;
                CheckForUnInstall();                
                if (quit)
                    return;
                DataBaseChecker.Instance.Verified = true;
                InitAddOns();
                InitStatusArray();
                // InitControlArray must follow InitializeComponent because it renames listView1
                // items. It expects exactly five items; fewer throws.
                InitializeComponent();
                InitControlArray();
                // The panels must exist before InitSignIn, which calls accountForm.Connect, and
                // before the list selection handler runs.
                LoadSettingControl();
                // This may set runEllarelTest to true, so it must run after the reset above and
                // before the check at the end of the constructor.
                CheckAccountCreation();
                // This may set forceConnect, which InitSignIn reads further down.
                CheckForUpdateRecovery();

                MessageChannel.Instance.Update(0);
                this.ShowInTaskbar = false;
                this.quit = false;

                // This creates the window handle now, so WndProc receives shutdown messages and
                // Handle can be used while the form is hidden.
                CreateControl();
                // The Show at opacity 0 passes through SetVisibleCore while firstTimeShow is still
                // true. That keeps the form hidden and clears the flag, so the next request to
                // show the form takes effect. Opacity 0 avoids any flash on screen.
                this.Opacity = 0;
                Show();
                Application.DoEvents();
                Hide();
                this.Opacity = 1;

                WindowsEnumer.Instance.RefreshIEs();

                Utils.Instance.Init(this);
                ManagersDB.Instance.Dummy();

                systemHooks = new Hooks();
                dpEnter = new DispatcherClassOnEnter(null);
                eventsOverride = false;
                Utils.Instance.DummyFunction();                
                DataSetSqlLiteTableAdapters.ParamsTableAdapter tAdapterParams = new DataSetSqlLiteTableAdapters.ParamsTableAdapter();                                
                string showWarning = (string)tAdapterParams.GetParamValue("showWarning");
                curIe = null;              
                this.Resize += new EventHandler(OnResize);
            
				
                GC.KeepAlive(instanceMutex);
                
				disabledIcon = Utils.Instance.MakeIcon(Properties.Resources.logo_icon_16_16_gray, 16, true);
                enabledIcon  = 	Utils.Instance.MakeIcon(Properties.Resources.logo_icon_16_16, 16, true);
                signedOutIcon = Utils.Instance.MakeIcon(Properties.Resources.logo_icon_16_16, 16, true);
                
				UpdatesManager.Instance.CheckForUpdates(true);
                InitNotifier();
                InitSignIn();
                // The heartbeat timer starts only after Utils and the icons are initialised. It
                // ticks every 3000 ms.
                heartBitFormTimer.Enabled = true;

                // free memory 
                TalmeNex.Managers.Hooks.SetProcessWorkingSetSize(System.Diagnostics.Process.GetCurrentProcess().Handle, (UIntPtr)0xFFFFFFFF, (UIntPtr)0xFFFFFFFF);    
                GC.Collect();

                // High Priority 
                System.Diagnostics.Process.GetCurrentProcess().PriorityClass = System.Diagnostics.ProcessPriorityClass.High;

                // This is true only on the run that flipped ellarelActivated from "false" to
                // "true".
                if ( runEllarelTest )
                    TestEllarel(new Object());                                                                                                                                                

            }
            catch (Exception e)
            {
                // A failed step leaves the form half built, so the error is shown and the program
                // quits as it does above.
                MessageBox.Show(e.Message, "Oops...");
                quit = true;
                Close();
            }
        }    

        /// <summary>
        /// Other code sets this to true to allow a real close instead of minimizing to the tray.
        /// </summary>
        public bool SetQuit
        {
            set { quit = value; }
            get { return quit; }
        }     

        private void InitControlArray()
        {
            controlsArr = new string[5];
            
            int index = 0;

            listView1.Items[index++].Text = LocalsCache.Instance.GetLocalString("ContentManagementControlLable");
            listView1.Items[index++].Text = LocalsCache.Instance.GetLocalString("DomainManagementControlLable");
            listView1.Items[index++].Text = LocalsCache.Instance.GetLocalString("AccountSettingsControlLable");
            listView1.Items[index++].Text = LocalsCache.Instance.GetLocalString("SignatureControlLable");
            listView1.Items[index++].Text = LocalsCache.Instance.GetLocalString("AboutControlLable");
        }
     
        /// <summary>
        /// This rewrites the connection string in the executable's .config file so it points at
        /// smcdb in the startup folder. The quotes keep a path with spaces intact. config.Save
        /// writes the file to disk, so the install folder must be writable.
        /// </summary>
        public void InitSQLConnection()
        {
            string connectionString = Application.StartupPath + "\\smcdb";            

            System.Configuration.Configuration config =
               ConfigurationManager.OpenExeConfiguration(Assembly.GetExecutingAssembly().Location);
                        
            ConnectionStringsSection connSection = (ConnectionStringsSection)config.GetSection("connectionStrings");            

            string oldString = connSection.ConnectionStrings["TalmeNex.Properties.Settings.EllarelConnectionString"].ConnectionString;            

            string newString = "data source=" + "\"" + connectionString + "\"";

            connSection.ConnectionStrings["TalmeNex.Properties.Settings.EllarelConnectionString"].ConnectionString = newString;            
            config.Save();


        }

        /// <summary>
        /// Six slots are allocated but only 0 to 3 are filled, so indices 4 and 5 read null.
        /// </summary>
        public static void InitStatusArray()
        {
            publishStatusArr = new string[6];
            publishStatusArr[0] = LocalsCache.Instance.GetLocalString("PublishStatusAlways");
            publishStatusArr[3] = LocalsCache.Instance.GetLocalString("PublishStatusPrompt");
            publishStatusArr[1] = LocalsCache.Instance.GetLocalString("PublishStatusNever");
            publishStatusArr[2] = LocalsCache.Instance.GetLocalString("PublishStatusDefault");
        }

        private void CheckForLanguageSelection()
        {
            // The language dialog appears only when no "lang" parameter has been stored.
            if ( Utils.Instance.IsParamExist("lang"))
                return;

            LanguageManager.Instance.ChangeLanguage();
        }

        private void InitAddOns()
        {
            AddOns.Instance.AddEllarelIEButton();
        }
        public void LoadSettingControl()
        {
            publishedGrid = new PublishedContent();
            mainSplitContainer.Panel2.Controls.Add(publishedGrid);            

            domainGrid = new ContentControl();
            domainGrid.Hide();
            mainSplitContainer.Panel2.Controls.Add(domainGrid);
            
            accountForm = new Account();
            accountForm.Hide();
            mainSplitContainer.Panel2.Controls.Add(accountForm);            

            signature = new Signature();
            signature.Hide(); 
            mainSplitContainer.Panel2.Controls.Add(signature);

            about = new About();
            about.Hide();

            mainSplitContainer.Panel2.Controls.Add(about);
                                                     
        }

        /// <summary>
        /// This does nothing until LoadSettingControl has created the signature panel.
        /// </summary>
        public static void UpdateSignature(string userName)
        {
            if (signature == null)
                return;
            signature.SetUser(userName);
        }

        public void CheckForUnInstall()
        {
            String[] args = Environment.GetCommandLineArgs();
            foreach (String curStr in args)
            {
                // The switch is written as "/u=<msi path>", and the key match ignores case.
                // Without an '=', indexing [1] throws, and the constructor's catch shows it.
                // Only the text between the first and second '=' is taken as the path.
                if (curStr.Split('=')[0].ToLower() == "/u")
                {
                    AddOns.Instance.RemoveEllarelIEButton();
                    Utils.Instance.SetAutoStart(false);
                    string msiPath = curStr.Split('=')[1];
                    string systemFolder = Environment.GetFolderPath(Environment.SpecialFolder.System);
                    // Quotes are stripped and one pair is put back, so a path with spaces reaches
                    // msiexec as a single argument.
                    System.Diagnostics.Process.Start(systemFolder + @"\msiexec.exe", "/x \"" + msiPath.Replace("\"", "") + "\"");
                    this.quit = true;
                    Close();                   
                    Application.Exit();
                }
            }
        }

        public void CheckAccountCreation()
        {
            try
            {
                DataSetSqlLiteTableAdapters.ParamsTableAdapter tAdapterParams = new DataSetSqlLiteTableAdapters.ParamsTableAdapter();
               
                String ellarelActivated = (String)tAdapterParams.GetParamValue("ellarelActivated");

                // Only the exact value "false" starts the first-run path; null or any other value
                // skips it. The flag is written before the guest account is created, so an
                // exception there is caught and the first-run path is not tried again.
                if ( ellarelActivated == "false")
                {
                    tAdapterParams.UpdateParam("true", "ellarelActivated");
                    if (production == true)
                    {
                        CreateAccount1.CreateGuestAccount();                        
                        Utils.Instance.SetAutoStart(true);
                    }
                    runEllarelTest = true;
                }
            }
            catch (Exception)
            {
            }

        }
        public void TestEllarel(Object none)
        {
         
            try
            {
                tester = new ellarelTester();
                tester.Show();
                tester.Refresh();
                // This brings the tester to the front. TopMost is cleared afterwards so it does
                // not stay above other windows.
                TalmeNex.Managers.Hooks.SetForegroundWindow(tester.Handle.ToInt32());
                tester.TopMost = false;

            }
            catch (Exception)
            {
                // If the tester window cannot be shown, the test page is opened in the browser for
                // the current user instead.
                Utils.Instance.IEOpenOnURL("http://www.blog-publisher.example/info/ellarel_test.php?user=" + Settings.Instance.User); 
            }                

        }

        /*
            after smc update, some of the saved setting values are lost.
            recover the setting.
         */

        public void CheckForUpdateRecovery()
        {            
            bool recovery = Utils.Instance.GetBooleanParam("updateDone");

            if ( !recovery)
                return;
            // forceConnect is a one-shot: InitSignIn clears it together with rememberMe after
            // using it.
            Settings.Instance.forceConnect = true;

        }

        public void InitNotifier()
        {
           
            taskbarNotifier = new TaskbarNotifier();
            
            Image skinImage = global::TalmeNex.Properties.Resources.notifySkin;
            
            Image closeImage = global::TalmeNex.Properties.Resources.tagClose;            
            
            taskbarNotifier.SetBackgroundBitmap(skinImage, Color.FromArgb(255, 255, 255, 255));
            taskbarNotifier.SetCloseBitmap(closeImage, Color.FromArgb(255, 0, 255), new Point(127, 8));
            taskbarNotifier.TitleRectangle = new Rectangle(55, 5, 80, 10);
            taskbarNotifier.ContentRectangle = new Rectangle(10, 5, 128, 40);
            taskbarNotifier.ContentClick += new EventHandler(NotifyContentClick);
        }

        public void Notify(string note)
        {
        }
        
               
        public void NotifyContentClick(object sender, EventArgs e)
        {
            try
            {
                // Only a notification whose text equals loggedNotification opens the editor.
                // Changing either string changes this behaviour.
                if (taskbarNotifier.ContentText == loggedNotification)
                {
                    DataSetSqlLiteTableAdapters.ContentElementsTableAdapter tAdapterElements = new DataSetSqlLiteTableAdapters.ContentElementsTableAdapter();                                        
                    // With no content rows, Rows[0] throws and the catch ignores the click.
                    DataSetSqlLite.ContentElementsRow elementsRow = (DataSetSqlLite.ContentElementsRow)tAdapterElements.GetLastID().Rows[0];

                    ContentEdit contentEditForm = new ContentEdit((int)elementsRow.id);

                    contentEditForm.ShowDialog();
                }
            }
            catch ( Exception )
            {
                return;
            }
            

        }     
  
        public void UpdateTrayIcon()
        {

            if (Settings.Instance.Authenticated)                        
                notifyIcon1.Icon = enabledIcon;
            else
                notifyIcon1.Icon = disabledIcon;
            
        }
        

        public void InitSignIn()
        {
          
                  
            // Either a remembered login or a post-update recovery triggers Connect. The signed-out
            // icon is shown until Connect returns, and then the icon follows Authenticated.
            if (Settings.Instance.rememberMe == true || Settings.Instance.forceConnect)
            {
                if (Settings.Instance.forceConnect)
                {
                    Settings.Instance.rememberMe = false;
                    Settings.Instance.forceConnect = false;
                    
                }
                notifyIcon1.Icon = signedOutIcon;
                accountForm.Connect();
                if ( Settings.Instance.Authenticated)                                            
                   notifyIcon1.Icon = enabledIcon;
                else
                   notifyIcon1.Icon = disabledIcon;                    
            }
            else
                notifyIcon1.Icon = disabledIcon;
            

        }

        /// <summary>
        /// These static entry points may be called before the panels exist, so they return quietly
        /// in that case.
        /// </summary>
        public static void UpdatePublishedView(bool updateDomainGrid)
        {
            if (publishedGrid == null)
                return;
            
            publishedGrid.UpdateView();

            if (updateDomainGrid == false )
                return;

            if (domainGrid == null)
                return;

            domainGrid.UpdateView();            
        }

        public static void UpdateDomainView()
        {
            if (domainGrid == null)
                return;
            
            domainGrid.UpdateView();
           
        }

         /// <summary>
         /// The first request to make the form visible is always turned into hidden, so the program
         /// starts in the tray only. Later requests pass through unchanged.
         /// </summary>
         protected override void SetVisibleCore(bool value)
         {
             if (firstTimeShow)
             {
                 base.SetVisibleCore(false);
                 firstTimeShow = false;
             }
             else
                 base.SetVisibleCore(value);
         }

         private void Main_Load(object sender, EventArgs e)
         {

         }      

        /// <summary>
        /// Hide application when minimized
        /// </summary>
         public void OnResize(Object obj, EventArgs e)
         {
            if (FormWindowState.Minimized == this.WindowState)                        
                Hide();
         }

        /// <summary>
        /// Returns the active document
        /// </summary>
        public static mshtml.IHTMLDocument2 GetDoc()
        {            
            // Once a window is cached, its document is returned and its HWND is handed to the
            // switcher.
            if (curIe != null)
            {
                object test = curIe.Document;

                Utils.Instance.Switcher.ExplorerHandle = (System.IntPtr)curIe.HWND;
                
                return curIe.Document as IHTMLDocument2;
            }

            ShellWindows shellWindows = new ShellWindows();

            Hooks.GetActiveWindow();

            // This pass only caches an Internet Explorer window. It always returns null, so the
            // document is available from the cached window on the next call.
            foreach (object ie in shellWindows)
            {
                if (ie is InternetExplorer)
                {
                    InternetExplorer found = ie as InternetExplorer;

                    string filename = System.IO.Path.GetFileNameWithoutExtension(found.FullName).ToLower();

                    if ( filename.Equals("iexplore")) /* excluding explorer from browing */
                    {
                        curIe = found;
                        object a = curIe.Document;
                        doc = curIe.Document as IHTMLDocument2;
                    }
                }
            }
             
            return null;
        }


        private void UpdateIE()
        {
            ShellWindows shellWindows = new ShellWindows();
            InternetExplorer myie = null;

            // The first shell window found is taken, whatever its type.
            foreach (SHDocVw.InternetExplorer ie in shellWindows)
            {
                curIe = ie;
                myie = curIe;
                break;
            }

            if (myie == null)
            {
                MessageBox.Show("Could not find the required IE");
                return;
            }

            curIe = myie;
        }
        
        public void SetMainWindow()
        {            
        }        

        private void resetToolStripMenuItem_Click(object sender, EventArgs e)
        {            
            DataSetSqlLiteTableAdapters.ContentElementsTableAdapter tAdapterElements = new DataSetSqlLiteTableAdapters.ContentElementsTableAdapter();
            tAdapterElements.DeleteQuery();

            DataSetSqlLiteTableAdapters.sitesInfoTableAdapter tAdapterSites = new DataSetSqlLiteTableAdapters.sitesInfoTableAdapter();
            tAdapterSites.DeleteQuery();


             DataSetSqlLiteTableAdapters.TagsTableAdapter tAdapterTags = new DataSetSqlLiteTableAdapters.TagsTableAdapter();
            tAdapterTags.DeleteQuery();
            
            DataSetSqlLiteTableAdapters.ParamsTableAdapter tAdapterParams = new DataSetSqlLiteTableAdapters.ParamsTableAdapter();
            tAdapterParams.UpdateParam("false", "showWarning");

        }

        private void getFlowStateToolStripMenuItem_Click(object sender, EventArgs e)
        {
        }

        private void getCaretPositionToolStripMenuItem_Click(object sender, EventArgs e)
        {            
            if (curIe == null)
                return;
            IHTMLDocument2 myDoc = curIe.Document as IHTMLDocument2;

            IHTMLTxtRange range = myDoc.selection.createRange() as IHTMLTxtRange;

            IHTMLTextRangeMetrics metrics = (IHTMLTextRangeMetrics)range;

            MessageBox.Show(metrics.boundingTop.ToString());

        }
                 
        private void getTitleToolStripMenuItem_Click(object sender, EventArgs e)
        {   
            MessageBox.Show((Utils.Instance.Switcher.CurrentExplorer.Document as IHTMLDocument2).title);
            
        }

        private void logButton_Click(object sender, EventArgs e)
        {
            EllarelLogger.Instance.loggingActive = true;   
        }

        private void clearButton_Click(object sender, EventArgs e)
        {
        }

        private void refreshIEsToolStripMenuItem_Click(object sender, EventArgs e)
        {
            WindowsEnumer.Instance.RefreshIEs();
        }

        private void loopIEsToolStripMenuItem_Click(object sender, EventArgs e)
        {
            WindowsEnumer.Instance.PrintIEs();    
        }
        
        private void fetchMissingDocumentsToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Utils.Instance.Switcher.FetchMissingDocuments();
        }       

        /// <summary>
        /// The form may be minimized, so its state is restored after showing it before it is
        /// brought to the front.
        /// </summary>
        private void notifyIcon1_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            Show();
            WindowState = FormWindowState.Normal;
            TalmeNex.Managers.Hooks.SetForegroundWindow(this.Handle.ToInt32());
        }

        private void openControlToolStripMenuItem_Click_1(object sender, EventArgs e)
        {
            Show();
            WindowState = FormWindowState.Normal;

        }

        /// <summary>
        /// Unless quit is true, closing is cancelled and the form is minimized, which OnResize
        /// turns into hiding it in the tray.
        /// </summary>
        protected override void OnClosing(CancelEventArgs e)
        {
            if (!this.quit)
            {
                e.Cancel = true;
                ShowInTaskbar = false;
                WindowState = FormWindowState.Minimized;
            }                
            else
            {
                try
                {
                    // The tray icon is disposed on a real close so it does not stay in the
                    // notification area after the process exits.
                    this.notifyIcon1.Dispose();
                }
                catch (Exception)
                {
                }
                e.Cancel = false;
            }
            
            base.OnClosing(e);
        }

        /// <summary>
        /// Shutdown handling. On WM_QUERYENDSESSION, quit is set and 1 is returned so the session
        /// may end and a later close is not turned into a minimize. On WM_ENDSESSION, the form
        /// closes for real when the session ends. Exceptions thrown by the base handler are
        /// swallowed here.
        /// </summary>
        protected override void WndProc(ref Message m)
        {
            int WM_QUERYENDSESSION = 0x0011;
            int WM_ENDSESSION = 0x0016;
            if (m.Msg == WM_QUERYENDSESSION)
            {
                this.quit = true;
                m.Result = new IntPtr(1);
            }
            else if (m.Msg == WM_ENDSESSION)
            {
                // wParam is zero when the session goes on after all.
                this.quit = m.WParam != IntPtr.Zero;
                if (this.quit)
                    Close();
            }
            // Unless quitting, the title-bar close only minimizes to the tray. Returning here
            // keeps the base handler from turning SC_CLOSE into WM_CLOSE.
            if (m.Msg == Main.WM_SYSCOMMAND && (int)m.WParam == Main.SC_CLOSE && !this.quit)
            {
                ShowInTaskbar = false;
                WindowState = FormWindowState.Minimized; 
                return;
            }
            
            try
            {
                base.WndProc(ref m);
            }
            catch (Exception)
            {
            }             
        }

        /// <summary>
        /// This builds a SC_CLOSE message and passes it straight to WndProc, without sending it to
        /// the window. quit must be set first; otherwise WndProc only minimizes.
        /// </summary>
        private void quitEllarelToolStripMenuItem_Click(object sender, EventArgs e)
        {
            System.Windows.Forms.Message m;

            m = new System.Windows.Forms.Message();
            m.Msg = WM_SYSCOMMAND;
            m.WParam = (IntPtr)SC_CLOSE;
            m.HWnd = this.Handle;

            this.quit = true;
            // With quit true, the base handler turns SC_CLOSE into a close, and OnClosing then
            // lets it through. Mono's base handler does not, so Close follows; where the form is
            // closed already it only disposes it again.
            this.WndProc(ref m);
            Close();
        }

        private void onToolStripMenuItem_Click(object sender, EventArgs e)
        {
            EllarelLogger.Instance.loggingActive = true; 
        }

        private void loggingToolStripMenuItem_Click(object sender, EventArgs e)
        {

        }

        private void offToolStripMenuItem_Click(object sender, EventArgs e)
        {
            EllarelLogger.Instance.loggingActive = false; 
        }

        /// <summary>
        /// The list order must match the panels built in LoadSettingControl: 0 content, 1 domains,
        /// 2 account, 3 signature, 4 about. Every panel is hidden first, so any other index leaves
        /// Panel2 empty.
        /// </summary>
        private void listView1_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (listView1.SelectedItems.Count == 0)
                return;

            foreach (Control ctrl in mainSplitContainer.Panel2.Controls)
                ctrl.Hide();

            int index = listView1.SelectedIndices[0];

            if (index == 0)
            {
                publishedGrid.Show();
            }
            else if (index == 1)
            {
                domainGrid.Show();
            }
            else if (index == 2)
            {
                accountForm.Show();
            }
            else if (index == 3)
            {
                signature.Show();
            }
            else if (index == 4)
            {
                about.Show();
            }
        }

        /// <summary>
        /// This toggles the client. Disabling also resets the switcher and the window enumerator.
        /// Enabling picks the icon from the current sign-in state.
        /// </summary>
        public void UpdateClientEnabling()
        {
            if (Utils.Instance.ClientEnabled == true)
            {
                Utils.Instance.ClientEnabled = false;
                notifyIcon1.Icon = disabledIcon;
                contextMenuStrip1.Items["disableToolStripMenuItem"].Text = "Enable";
                Utils.Instance.Switcher.Reset();
                WindowsEnumer.Instance.Reset();
            }
            else
            {
                Utils.Instance.ClientEnabled = true;
                contextMenuStrip1.Items["disableToolStripMenuItem"].Text = "Disable";
                if (Settings.Instance.Authenticated)
                    notifyIcon1.Icon = enabledIcon;
                else
                    notifyIcon1.Icon = signedOutIcon;
            }

            accountForm.UpdateLoggingState();
        }

        private void disableToolStripMenuItem_Click(object sender, EventArgs e)
        {
            UpdateClientEnabling();

        }

        private void contextMenuStrip1_Opening(object sender, CancelEventArgs e)
        {

        }

        private void onToolStripMenuItem1_Click(object sender, EventArgs e)
        {
            EllarelLogger.Instance.loggingActive = true;
        }

        /// <summary>
        /// Unlike the Debug reset, this also clears the credentials and sets ellarelActivated to
        /// "false". The next start therefore runs the first-run path again: guest account,
        /// auto-start and the tester.
        /// </summary>
        private void resetToolStripMenuItem1_Click(object sender, EventArgs e)
        {            
            DataSetSqlLiteTableAdapters.ContentElementsTableAdapter tAdapterElements = new DataSetSqlLiteTableAdapters.ContentElementsTableAdapter();
            tAdapterElements.DeleteQuery();

            DataSetSqlLiteTableAdapters.sitesInfoTableAdapter tAdapterSites = new DataSetSqlLiteTableAdapters.sitesInfoTableAdapter();
            tAdapterSites.DeleteQuery();

            DataSetSqlLiteTableAdapters.TagsTableAdapter tAdapterTags = new DataSetSqlLiteTableAdapters.TagsTableAdapter();
            tAdapterTags.DeleteQuery();

            DataSetSqlLiteTableAdapters.ParamsTableAdapter tAdapterParams = new DataSetSqlLiteTableAdapters.ParamsTableAdapter();

            tAdapterParams.UpdateParam("false", "showWarning");
            tAdapterParams.UpdateParam("false", "rememberMe");

            tAdapterParams.UpdateParam("", "user");
            tAdapterParams.UpdateParam("", "pass");


            tAdapterParams.UpdateParam("false", "ellarelActivated");
            tAdapterParams.UpdateParam("", "signature");            
            tAdapterParams.UpdateParam("", "tags");
        }

        private void getIntroToolStripMenuItem_Click(object sender, EventArgs e)
        {
        }

        private void heartBitFormTimer_Tick(object sender, EventArgs e)
        {
            try
            {
                // A Windows Forms timer passes a plain EventArgs, so the cast gives null for the
                // second argument.
                Utils.Instance.HeartBit(sender, e as System.Timers.ElapsedEventArgs);
                
            }
            catch (Exception)  
            {

            }
            
        }

        private void domainToolStripMenuItem_Click(object sender, EventArgs e)
        {

        }

        private void ellarelinfoToolStripMenuItem_Click(object sender, EventArgs e)
        {
           // MainDomain is static, so everything that reads it afterwards uses the new host.
           MainDomain = "http://www.blog-publisher-test.example";         
          
        }

        private void ellarelcomToolStripMenuItem_Click(object sender, EventArgs e)
        {
            MainDomain = "http://www.blog-publisher.example";   
        }

        private void menuStrip1_ItemClicked(object sender, ToolStripItemClickedEventArgs e)
        {

        }

        private void mainSplitContainer_Panel2_Paint(object sender, PaintEventArgs e)
        {

        }

        private void toolStripMenuItem1_Click(object sender, EventArgs e)
        {
            LanguageManager.Instance.ChangeLanguage();
        }
       
    }
}
