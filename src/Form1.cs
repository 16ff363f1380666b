/*
 * Runs a settings dialog for disk protection. It shows the attached disks, the protection status,
 * whether the tray applet is visible, and whether all users may change settings. The constructors
 * build the controls and then call CommonInit, which runs MyInit and starts a BackgroundWorker.
 * MyInit attaches to the driver through utilityClass, reads the current state and records it as
 * the start states. User edits only flip fields on utilityClass or the checkbox, and
 * AnyChangesInUI compares them with the start states to enable Apply. OK and Apply commit through
 * SaveChanges, and Cancel can revert. The worker re-reads two registry values about once a second
 * and pushes them into the UI when it completes.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Data;
using System.Diagnostics;
using System.Windows.Forms;
using System.Security.Permissions;
using System.Runtime.InteropServices;
using Microsoft.Win32;

namespace HPCplApp
{
    public partial class Form1 : Form
    {
        //Images for hard drive icon
        Image m_img_hd_Uninitialized_32x32;
        /// <summary>
        /// These and the uninitialized image above are taken by key from imageListDrives in MyInit.
        /// UpdateDriveList gives each disk one of them.
        /// </summary>
        Image m_img_hd_Disabled_32x32;
        Image m_img_hd_Enabled_32x32;
        Image m_img_hd_Parked_32x32;

        //Constants to set button size
        static private uint COMMON_BUTTON_WIDTH = 130;
        static private uint COMMON_BUTTON_HEIGHT = 36;

        //Local variable maintain the drive information array
        private FlowLayoutPanel[] DiskPanels;
        /// <summary>
        /// Sixteen slots, sized in MyInit and filled by AttachToDriver. A null slot means no disk
        /// and is skipped when the drive list is built. DiskPanels holds the panel built for the
        /// same index, so a redraw can dispose the old panel first.
        /// </summary>
        private DiskDisplayInfo[] DiskInfo;

        //Local variable for dotted lines bitmap image
        private ImageList imageListDottedLines;

        //Local variables to hold values that we need to remember on exit
        private bool m_bElevated = false;
        /// <summary>
        /// Passed to the about box. The parameterless constructor leaves it empty.
        /// </summary>
        private string m_sVersion;
        /// <summary>
        /// Set by AttachToDriver. When true, the status label shows the all-SSD text and every
        /// drive image is the uninitialized one, whatever the protection state.
        /// </summary>
        private bool m_bAllDisksSSD = false;
        private bool m_bUSecChecked = false;

        /// <summary>
        /// These three start states are the baseline that AnyChangesInUI and ProcessCancelClick
        /// compare against. MyInit sets them, and ApplyButton_Click resets them after a save.
        /// </summary>
        private bool m_HideShowButtonStartState = false;      // false = hidden, true = visible
        /// <summary>
        /// The background refresh also overwrites this when it adopts a stored protection mode, so
        /// an adopted mode does not count as a user edit.
        /// </summary>
        private bool m_DisableEnableButtonStartState;         // false = disabled, true = enabled
        private bool m_USecControlSetttingsStartState = false; // false = admin only, true = all users

        /// <summary>
        /// Protection state last applied: set at load and by SaveChanges, which picks enable or
        /// disable and the stored FreeFallProtectionMode from it.
        /// </summary>
        private bool m_bIsDriveGuardEnabled = false;

        private TextBox HP3DDescriptionTextBox1;
        private TextBox HP3DDescriptionTextBox2;
        private Panel OuterPanel;
        private FlowLayoutPanel DiskPanelAll;
        /// <summary>
        /// Holds the state the UI edits (m_ProtectionEnabled, m_IsSystrayVisible,
        /// m_SettingsCanChange). SaveChanges commits it from here.
        /// </summary>
        private HpCplAppUtil utilityClass;
        private Label CautionLabel;
        /// <summary>
        /// When false, the protection button, the user-control tab button and the caution label are
        /// hidden. MyInit and each background pass refresh it from the registry.
        /// </summary>
        private bool m_bAllowFreeFallProtectionEditsRegValue;
        /// <summary>
        /// Last stored FreeFallProtectionMode. It is written by the worker thread in DoWork and
        /// read on completion.
        /// </summary>
        private bool m_bFreeFallProtectionModeRegValue;
        /// <summary>
        /// Set in MyInit before the worker starts, so DoWork always has a path and value names to
        /// read.
        /// </summary>
        private string m_strFixedKeyPath;
        private string m_strAllowFreeFallProtectionEdits;
        private string m_strFreeFallProtectionMode;
        /// <summary>
        /// Runs the endless refresh loop: DoWork sleeps and reads, then the completion handler
        /// applies the values and restarts it.
        /// </summary>
        private BackgroundWorker m_BackgroundWorker1;
        private TabControl tabControl1;
        private TabPage tabPage1;
        private TabPage tabPage2;
        private Button GeneralButton;
        private Button UserControlButton;
        private TableLayoutPanel tableLayoutPanel1;
        private Panel panel1;
        private Label OptionsLabel;
        private Label StatusLabel;
        private Label SettingsLabel;
        private Button DisableEnableButton;
        private Label ProtectionStatusLabel;
        private Label HP3DDriveGuardLabel;
        private PictureBox pictureBox3;
        private Button HideShowButton;
        private Label SysTrayStatusLabel;
        private Label IconInSystemTrayLabel;
        /// <summary>
        /// The new modifier hides the inherited Form property of the same name, so inside this
        /// class the name means this button field. The same holds for CancelButton below.
        /// </summary>
        private new Button HelpButton;
        private Button AboutButton;
        private Button OKButton;
        private new Button CancelButton;
        private Button ApplyButton;
        private Panel AppletTitleBar;
        private Panel panelMessages;
        private Label WindowHeaderLabel;
        private Label UControlSettingLabel3;
        private Label UControlSettingLabel2;
        private Label UControlSettingLabel1;
        private CheckBox USecControlSetttingsCheckBox;
        private Button SecurityButton;
        private Panel ErrorPanel;
        private Label ErrorTextMessageLabel;
        private PictureBox pictureBox2;
        /// <summary>
        /// The handlers use these images by index. The designer keys are: 0 button2_disabled, 1
        /// button2_hit, 2 button2_normal, 3 button2_rollover, 4 tab, 5 button_disabled, 6
        /// button_hit, 7 button_normal and 8 button_rollover. Reordering the list changes every
        /// button's look.
        /// </summary>
        private ImageList imageList1;
        private ImageList imageListDrives;
        private IContainer components;

        //Run-time strings, filled from the resources by LocalizeControls
        private string m_sProtectionEnabled;
        private string m_sProtectionDisabled;
        private string m_sAllDisksSSD;
        private string m_sDisableButton;
        private string m_sEnableButton;
        private string m_sTrayVisible;
        private string m_sTrayHidden;
        private string m_sHideButton;
        private string m_sShowButton;
        private string m_sSaveChangesText;
        private string m_sSaveChangesCaption;

        /// <summary>
        /// Called with null, this Win32 function returns the handle of the module that started the
        /// process. MyInit passes that handle to AttachToDriver.
        /// </summary>
        [DllImport("kernel32.dll", CharSet = CharSet.Unicode)]
        private static extern IntPtr GetModuleHandleW(string lpModuleName);

        /// <summary>
        /// Used when a version string is available for the about box. Otherwise it does the same as
        /// the parameterless constructor.
        /// </summary>
        public Form1(string sVersion)
        {
            // Stays false until every step has finished. The finally block then knows whether
            // construction threw part way.
            bool bSuccess = false;
            try
            {
                // IsProcessElevated returns a number, and any nonzero value counts as elevated.
                // HideShowSecurityButton later combines this flag with the admin check.
                if (HpCplAppUtil.IsProcessElevated() != 0)
                {
                    m_bElevated = true;
                }
                else
                {
                    m_bElevated = false;
                }
                // Must run before CommonInit, because MyInit reads image lists and sets properties
                // on controls created here.
                this.InitializeComponent();
                this.CommonInit(sVersion);
                bSuccess = true;
            }
            finally
            {
                // If anything above threw, the half-built form and its components are disposed
                // here. The exception still reaches the caller.
                if (!bSuccess)
                {
                    base.Dispose(true);
                }
            }
        }

        /// <summary>
        /// Same sequence as the versioned constructor, but the about box receives an empty version
        /// string.
        /// </summary>
        public Form1()
        {
            bool bSuccess = false;
            try
            {
                if (HpCplAppUtil.IsProcessElevated() != 0)
                {
                    m_bElevated = true;
                }
                else
                {
                    m_bElevated = false;
                }
                this.InitializeComponent();
                this.CommonInit(string.Empty);
                bSuccess = true;
            }
            finally
            {
                if (!bSuccess)
                {
                    base.Dispose(true);
                }
            }
        }


        //---
        /// <summary>
        /// GetRegistryValue
        /// </summary>
        private bool GetRegistryValue(string KeyPath, string ValueName, ref bool bValue)
        {
            RegistryKey rk = null;
            Object objResult = null;
            string strResult = null;
            Boolean bSuccess = false;

            try
            {
                // Opens the key read-only under HKEY_LOCAL_MACHINE. A missing key gives null,
                // which leaves bValue and the false result untouched.
                rk = Microsoft.Win32.Registry.LocalMachine.OpenSubKey(KeyPath, false);

                if (null != rk)
                {
                    // GetValue returns null when the value name does not exist.
                    objResult = rk.GetValue(ValueName);

                    if (objResult != null)
                    {
                            strResult = objResult.ToString();
                            // Lowercasing does not change the outcome, because Convert.ToBoolean
                            // parses "True" and "true" alike. Text other than true or false makes
                            // it throw, and the catch below swallows that with bValue unchanged.
                            strResult = strResult.ToLowerInvariant();
                            if (!string.IsNullOrEmpty(strResult))
                            {
                                bSuccess = true;
                                // For example, a stored "True" becomes "true" and then true. This
                                // is the only place bValue is written, so callers pre-load their
                                // ref variable with the default they want.
                                bValue = Convert.ToBoolean(strResult);
                            }
                     }
                }
            }
            catch (Exception)
            {
            }
            finally
            {
                // Closed on every path, including after an exception.
                if (null != rk)
                {
                    rk.Close();
                }
            }
            return bSuccess;
        }

        /// <summary>
        /// Writes bValue as the string "True" or "False" with kind String, which is the form
        /// GetRegistryValue parses back. The key is opened, not created, so nothing is written if
        /// it is missing, and any exception is swallowed.
        /// </summary>
        private void SetRegistryValue(string KeyPath, string ValueName, bool bValue)
        {
            RegistryKey rk = null;

            try
            {
                rk = Microsoft.Win32.Registry.LocalMachine.OpenSubKey(KeyPath, true);

                if (null != rk)
                {
                        rk.SetValue(ValueName, bValue.ToString(), RegistryValueKind.String);
                }
            }
            catch (Exception)
            {
            }
            finally
            {
                if (null != rk)
                {
                    rk.Close();
                }
            }
        }
        /// <summary>
        /// AnyChangesInUI
        /// </summary>
        bool AnyChangesInUI()
        {
            // Returns true if any of the three settings differs from its start state. For example,
            // toggling protection once makes this true, and toggling it back makes it false again.
            if (m_DisableEnableButtonStartState == utilityClass.m_ProtectionEnabled &&
                 m_USecControlSetttingsStartState == USecControlSetttingsCheckBox.Checked &&
                 m_HideShowButtonStartState == utilityClass.m_IsSystrayVisible)
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// Image 7 is the normal look of the larger buttons.
        /// </summary>
        private void EnableApplyButton()
        {
            // enable
            ApplyButton.BackgroundImage = imageList1.Images[7];
            ApplyButton.Enabled = true;
        }

        /// <summary>
        /// A click on Apply keeps the pressed image set by ApplyButton_Click and only forces the
        /// white background. Any other caller shows image 5, the disabled look.
        /// </summary>
        private void DisableApplyButton(bool bDueToClickingApply)
        {
            // if user clicks on apply, the button is left white. Else show the disabled image.
            if (bDueToClickingApply)
            {
                // Set  to white
                ApplyButton.BackColor = Color.White;
            }
            else
            {
                // Set  to disabled
                ApplyButton.BackgroundImage = imageList1.Images[5];
                ApplyButton.BackColor = Color.White;
            }
            ApplyButton.Enabled = false;
        }

        [System.Runtime.ExceptionServices.HandleProcessCorruptedStateExceptions]
        protected override void Dispose(bool disposing)
        {
            // components owns the three image lists. The finally block makes sure the base form is
            // disposed even if disposing them throws.
            if (disposing)
            {
                try
                {
                    if (components != null)
                    {
                        components.Dispose();
                    }
                }
                finally
                {
                    base.Dispose(true);
                }
            }
            else
            {
                base.Dispose(false);
            }
        }

        /// <summary>
        /// MyInit
        /// </summary>
        private void MyInit()
        {
            // Looked up by the keys given in InitializeComponent, so renaming a key there breaks
            // these lookups.
            m_img_hd_Uninitialized_32x32 = this.imageListDrives.Images["hd_Uninitialized_32x32.png"];
            m_img_hd_Disabled_32x32 = this.imageListDrives.Images["hd_Disabled_32x32.png"];
            m_img_hd_Enabled_32x32 = this.imageListDrives.Images["hd_Enabled_32x32.png"];
            m_img_hd_Parked_32x32 = this.imageListDrives.Images["hd_Parked_32x32.png"];

            // Created before LocalizeControls, which stores the drive text formats on this object.
            utilityClass = new HpCplAppUtil();

            LocalizeControls();

            // Both arrays have the same sixteen slots, and index i in one matches index i in the
            // other.
            DiskInfo = new DiskDisplayInfo[16];
            DiskPanels = new FlowLayoutPanel[16];
	        for (int i = 0; i < DiskPanels.Length; i++)
	        {
		        DiskPanels[i] = null;
                DiskInfo[i] = null;
	        }

            // attach to util driver
            IntPtr hModule = GetModuleHandleW(null);
            Boolean bInSafeMode = false;
            m_bAllDisksSSD = false;
            // The drive list is updated only when the attach result is ATTACH. The status update
            // below runs either way, using whatever the protection state and SSD flag hold.
            if (DRIVER_ATTACH_STATE.ATTACH == utilityClass.AttachToDriver(hModule, ref DiskInfo, ref bInSafeMode, ref m_bAllDisksSSD))
            {
                // Builds the drive panels only when attaching succeeds. Otherwise DiskPanelAll
                // stays empty.
                UpdateDriveList(utilityClass.m_ProtectionEnabled, m_bAllDisksSSD);
            }

            utilityClass.GetRunsOnStartup();
            // Tray visibility is taken from whether the tray process is running right now.
            utilityClass.m_IsSystrayVisible = IsTrayAppRunning();
            //--
            UpdateDisableEnableStatus(utilityClass.m_ProtectionEnabled, m_bAllDisksSSD);
            // Remember initial state of various states
            m_DisableEnableButtonStartState = utilityClass.m_ProtectionEnabled;
            // Seeds the last-applied protection state. The first background pass compares the
            // stored mode against this value.
            m_bIsDriveGuardEnabled = m_DisableEnableButtonStartState;
            m_HideShowButtonStartState = utilityClass.m_IsSystrayVisible;
            // False means only the labels are refreshed. The tray process is not started or
            // stopped at load.
            UpdateHiddenVisibleStatus(false);
            // Setting Checked from code does not raise Click, so the Apply button logic in
            // USecControlSetttings_Click does not run here.
            USecControlSetttingsCheckBox.Checked = m_USecControlSetttingsStartState = utilityClass.m_SettingsCanChange;
            // Must follow the Checked assignment above, because it reads the checkbox state.
            HideShowSecurityButton();

            // Whatever ProtectionButtonState reports enables or disables the protection button.
            if (utilityClass.ProtectionButtonState())
                DisableEnableButton.Enabled = true;
            else
                DisableEnableButton.Enabled = false;
            //--

            //--Hide DisableEnable Button and User Control Button
            m_strFixedKeyPath = "Software\\MellaDor\\IXVEVO 3D DriveGuard";
            // Value names under the fixed key path above. GetRegistryValue and SetRegistryValue
            // reopen that key on every call.
            m_strAllowFreeFallProtectionEdits = "AllowFreeFallProtectionEdits";
            m_strFreeFallProtectionMode = "FreeFallProtectionMode";
            // These defaults hold when the key or value is absent: edits are not allowed, and
            // protection mode is the driver's, so the background refresh adopts nothing.
            // GetRegistryValue leaves the ref argument untouched in that case.
            m_bAllowFreeFallProtectionEditsRegValue = false;
            m_bFreeFallProtectionModeRegValue = m_bIsDriveGuardEnabled;

            // A missing or unreadable value keeps the defaults set just above.
            GetRegistryValue(m_strFixedKeyPath, m_strAllowFreeFallProtectionEdits, ref m_bAllowFreeFallProtectionEditsRegValue);
            GetRegistryValue(m_strFixedKeyPath, m_strFreeFallProtectionMode, ref m_bFreeFallProtectionModeRegValue);

            // Hides the editing controls at load. The background completion handler later sets
            // their visibility from the same flag on every pass.
            if (false == m_bAllowFreeFallProtectionEditsRegValue)
            {
                DisableEnableButton.Visible = false;
                UserControlButton.Enabled = false;
                UserControlButton.Visible = false;
                CautionLabel.Visible = false;
            }
            //--
        }//MyInit

        /// <summary>
        /// HideShowSecurityButton
        /// </summary>
        private void HideShowSecurityButton()
        {
            // The checkbox is enabled when the process is elevated or the user is an admin. The
            // security button is shown only when that holds and the box is also checked. For
            // example, elevated with the box unchecked gives an enabled box and a hidden button,
            // and not elevated and not admin gives a disabled box and a hidden button.
            var bAdmin = HpCplAppUtil.IsAdmin();

            if ((true != m_bElevated) && (false == bAdmin))
	        {
		        USecControlSetttingsCheckBox.Enabled = false;
	        }
	        else
	        {
		        USecControlSetttingsCheckBox.Enabled = true;
	        }
            if ((true == m_bElevated) || (true == bAdmin))
            {
                if (true == USecControlSetttingsCheckBox.Checked)
                {
                    SecurityButton.Visible = true;
                    SecurityButton.Enabled = true;
                }
                else
                {
                    SecurityButton.Visible = false;
                    SecurityButton.Enabled = false;
                }
            }
            else
            {
                SecurityButton.Visible = false;
                SecurityButton.Enabled = false;
            }
        }//HideShowSecurityButton

        /// <summary>
        /// backgroundWorker1_RunWorkerCompleted
        /// </summary>
        private void backgroundWorker1_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            //--Hide DisableEnable Button and User Control Button
            DisableEnableButton.Visible = m_bAllowFreeFallProtectionEditsRegValue;
            // This handler is raised through the synchronization context captured by
            // RunWorkerAsync, which is the form's UI thread here, so controls can be touched. The
            // values it applies were read in DoWork.
            UserControlButton.Enabled = m_bAllowFreeFallProtectionEditsRegValue;
            UserControlButton.Visible = m_bAllowFreeFallProtectionEditsRegValue;
            CautionLabel.Visible = m_bAllowFreeFallProtectionEditsRegValue;
            //--

            //--Update UI with the Drive List from registry
            Boolean bValue = m_bFreeFallProtectionModeRegValue;
            
            // The stored mode is pushed into the UI only when it differs from the protection state
            // last applied or adopted, and then becomes that state and the start state. An equal
            // value leaves the current, possibly edited, state alone.
            if (m_bIsDriveGuardEnabled != bValue)
            {
                // For example, with a stored mode of false and a last-applied state of true,
                // protection is set false in memory, the labels and drive images are redrawn, and
                // the start state becomes false, so Apply is not lit by this change.
                ChangeDisableEnableStatus(bValue);
                UpdateDisableEnableStatus(utilityClass.m_ProtectionEnabled, m_bAllDisksSSD);
                UpdateDriveList(utilityClass.m_ProtectionEnabled, m_bAllDisksSSD);
                m_bIsDriveGuardEnabled = bValue;
                m_DisableEnableButtonStartState = m_bIsDriveGuardEnabled;
            }
            // Restarting from the completion handler makes the refresh an endless loop of roughly
            // one pass per second for as long as the form exists.
            m_BackgroundWorker1.RunWorkerAsync();
            //--
        }//backgroundWorker1_RunWorkerCompleted

        #region Windows Form Designer generated code

        /// <summary>
        /// This method is required for Windows Forms designer support.
        /// Do not change the method contents inside the source code editor. The Forms designer might
        /// not be able to load this method if it was changed manually.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(HPCplApp.Form1));
            this.tabControl1 = new System.Windows.Forms.TabControl();
            this.tabPage1 = new System.Windows.Forms.TabPage();
            this.OuterPanel = new System.Windows.Forms.Panel();
            this.DiskPanelAll = new System.Windows.Forms.FlowLayoutPanel();
            this.ErrorPanel = new System.Windows.Forms.Panel();
            this.ErrorTextMessageLabel = new System.Windows.Forms.Label();
            this.HelpButton = new System.Windows.Forms.Button();
            this.AboutButton = new System.Windows.Forms.Button();
            this.DisableEnableButton = new System.Windows.Forms.Button();
            this.ProtectionStatusLabel = new System.Windows.Forms.Label();
            this.HP3DDriveGuardLabel = new System.Windows.Forms.Label();
            this.pictureBox3 = new System.Windows.Forms.PictureBox();
            this.HideShowButton = new System.Windows.Forms.Button();
            this.SysTrayStatusLabel = new System.Windows.Forms.Label();
            this.panel1 = new System.Windows.Forms.Panel();
            this.OptionsLabel = new System.Windows.Forms.Label();
            this.StatusLabel = new System.Windows.Forms.Label();
            this.SettingsLabel = new System.Windows.Forms.Label();
            this.IconInSystemTrayLabel = new System.Windows.Forms.Label();
            this.pictureBox2 = new System.Windows.Forms.PictureBox();
            this.tabPage2 = new System.Windows.Forms.TabPage();
            this.SecurityButton = new System.Windows.Forms.Button();
            this.UControlSettingLabel3 = new System.Windows.Forms.Label();
            this.UControlSettingLabel2 = new System.Windows.Forms.Label();
            this.UControlSettingLabel1 = new System.Windows.Forms.Label();
            this.USecControlSetttingsCheckBox = new System.Windows.Forms.CheckBox();
            this.GeneralButton = new System.Windows.Forms.Button();
            this.UserControlButton = new System.Windows.Forms.Button();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.OKButton = new System.Windows.Forms.Button();
            this.CancelButton = new System.Windows.Forms.Button();
            this.ApplyButton = new System.Windows.Forms.Button();
            this.AppletTitleBar = new System.Windows.Forms.Panel();
            this.WindowHeaderLabel = new System.Windows.Forms.Label();
            this.panelMessages = new System.Windows.Forms.Panel();
            this.HP3DDescriptionTextBox2 = new System.Windows.Forms.TextBox();
            this.HP3DDescriptionTextBox1 = new System.Windows.Forms.TextBox();
            this.imageList1 = new System.Windows.Forms.ImageList(this.components);
            this.imageListDrives = new System.Windows.Forms.ImageList(this.components);
            this.imageListDottedLines = new System.Windows.Forms.ImageList(this.components);
            this.CautionLabel = new System.Windows.Forms.Label();
            this.tabControl1.SuspendLayout();
            this.tabPage1.SuspendLayout();
            this.OuterPanel.SuspendLayout();
            this.ErrorPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox3)).BeginInit();
            this.panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).BeginInit();
            this.tabPage2.SuspendLayout();
            this.tableLayoutPanel1.SuspendLayout();
            this.AppletTitleBar.SuspendLayout();
            this.panelMessages.SuspendLayout();
            this.SuspendLayout();
            //
            // tabControl1
            //
            this.tabControl1.AccessibleRole = System.Windows.Forms.AccessibleRole.PropertyPage;
            resources.ApplyResources(this.tabControl1, "tabControl1");
            this.tabControl1.Controls.Add(this.tabPage1);
            this.tabControl1.Controls.Add(this.tabPage2);
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.SelectedIndex = 0;
            this.tabControl1.SizeMode = System.Windows.Forms.TabSizeMode.FillToRight;
            this.tabControl1.TabStop = false;
            //
            // tabPage1
            //
            this.tabPage1.AccessibleRole = System.Windows.Forms.AccessibleRole.PageTab;
            this.tabPage1.BackColor = System.Drawing.SystemColors.Window;
            resources.ApplyResources(this.tabPage1, "tabPage1");
            this.tabPage1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.tabPage1.Controls.Add(this.OuterPanel);
            this.tabPage1.Controls.Add(this.ErrorPanel);
            this.tabPage1.Controls.Add(this.HelpButton);
            this.tabPage1.Controls.Add(this.AboutButton);
            this.tabPage1.Controls.Add(this.DisableEnableButton);
            this.tabPage1.Controls.Add(this.ProtectionStatusLabel);
            this.tabPage1.Controls.Add(this.HP3DDriveGuardLabel);
            this.tabPage1.Controls.Add(this.pictureBox3);
            this.tabPage1.Controls.Add(this.HideShowButton);
            this.tabPage1.Controls.Add(this.SysTrayStatusLabel);
            this.tabPage1.Controls.Add(this.panel1);
            this.tabPage1.Controls.Add(this.IconInSystemTrayLabel);
            this.tabPage1.Controls.Add(this.pictureBox2);
            this.tabPage1.Name = "tabPage1";
            //
            // OuterPanel
            //
            resources.ApplyResources(this.OuterPanel, "OuterPanel");
            this.OuterPanel.BackColor = System.Drawing.Color.Gainsboro;
            this.OuterPanel.Controls.Add(this.DiskPanelAll);
            this.OuterPanel.MinimumSize = new System.Drawing.Size(889, 91);
            this.OuterPanel.Name = "OuterPanel";
            //
            // DiskPanelAll
            //
            resources.ApplyResources(this.DiskPanelAll, "DiskPanelAll");
            this.DiskPanelAll.BackColor = System.Drawing.Color.Gainsboro;
            this.DiskPanelAll.MinimumSize = new System.Drawing.Size(889, 91);
            this.DiskPanelAll.Name = "DiskPanelAll";
            //
            // ErrorPanel
            //
            resources.ApplyResources(this.ErrorPanel, "ErrorPanel");
            this.ErrorPanel.BackColor = System.Drawing.Color.Gainsboro;
            this.ErrorPanel.Controls.Add(this.ErrorTextMessageLabel);
            this.ErrorPanel.MinimumSize = new System.Drawing.Size(889, 26);
            this.ErrorPanel.Name = "ErrorPanel";
            //
            // ErrorTextMessageLabel
            //
            this.ErrorTextMessageLabel.AccessibleRole = System.Windows.Forms.AccessibleRole.StaticText;
            resources.ApplyResources(this.ErrorTextMessageLabel, "ErrorTextMessageLabel");
            this.ErrorTextMessageLabel.MinimumSize = new System.Drawing.Size(889, 24);
            this.ErrorTextMessageLabel.Name = "ErrorTextMessageLabel";
            //
            // HelpButton
            //
            this.HelpButton.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            resources.ApplyResources(this.HelpButton, "HelpButton");
            this.HelpButton.BackColor = System.Drawing.SystemColors.Window;
            this.HelpButton.ForeColor = System.Drawing.Color.Black;
            this.HelpButton.MinimumSize = new System.Drawing.Size(130, 36);
            this.HelpButton.Name = "HelpButton";
            this.HelpButton.UseVisualStyleBackColor = false;
            this.HelpButton.Click += new System.EventHandler(this.HelpButton_Click);
            this.HelpButton.MouseClick += new System.Windows.Forms.MouseEventHandler(this.HelpButton_MouseClick);
            this.HelpButton.MouseDown += new System.Windows.Forms.MouseEventHandler(this.HelpButton_MouseDown);
            this.HelpButton.MouseEnter += new System.EventHandler(this.HelpButton_MouseEnter);
            this.HelpButton.MouseLeave += new System.EventHandler(this.HelpButton_MouseLeave);
            this.HelpButton.MouseHover += new System.EventHandler(this.HelpButton_MouseEnter);
            this.HelpButton.MouseUp += new System.Windows.Forms.MouseEventHandler(this.HelpButton_MouseUp);
            //
            // AboutButton
            //
            resources.ApplyResources(this.AboutButton, "AboutButton");
            this.AboutButton.BackColor = System.Drawing.Color.Transparent;
            this.AboutButton.ForeColor = System.Drawing.Color.Black;
            this.AboutButton.MinimumSize = new System.Drawing.Size(130, 36);
            this.AboutButton.Name = "AboutButton";
            this.AboutButton.UseVisualStyleBackColor = false;
            this.AboutButton.Click += new System.EventHandler(this.AboutButton_Click);
            this.AboutButton.MouseClick += new System.Windows.Forms.MouseEventHandler(this.AboutButton_MouseClick);
            this.AboutButton.MouseDown += new System.Windows.Forms.MouseEventHandler(this.AboutButton_MouseDown);
            this.AboutButton.MouseEnter += new System.EventHandler(this.AboutButton_Enter);
            this.AboutButton.MouseLeave += new System.EventHandler(this.AboutButton_Leave);
            this.AboutButton.MouseHover += new System.EventHandler(this.AboutButton_Enter);
            this.AboutButton.MouseUp += new System.Windows.Forms.MouseEventHandler(this.AboutButton_MouseUp);
            //
            // DisableEnableButton
            //
            this.DisableEnableButton.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            resources.ApplyResources(this.DisableEnableButton, "DisableEnableButton");
            this.DisableEnableButton.BackColor = System.Drawing.SystemColors.Window;
            this.DisableEnableButton.ForeColor = System.Drawing.Color.Black;
            this.DisableEnableButton.MinimumSize = new System.Drawing.Size(130, 36);
            this.DisableEnableButton.Name = "DisableEnableButton";
            this.DisableEnableButton.UseVisualStyleBackColor = false;
            this.DisableEnableButton.Click += new System.EventHandler(this.DisableEnableButton_Click);
            this.DisableEnableButton.MouseClick += new System.Windows.Forms.MouseEventHandler(this.DisableEnableButton_MouseClick);
            this.DisableEnableButton.MouseDown += new System.Windows.Forms.MouseEventHandler(this.DisableEnableButton_MouseDown);
            this.DisableEnableButton.MouseEnter += new System.EventHandler(this.DisableEnableButton_MouseEnter);
            this.DisableEnableButton.MouseLeave += new System.EventHandler(this.DisableEnableButton_MouseLeave);
            this.DisableEnableButton.MouseUp += new System.Windows.Forms.MouseEventHandler(this.DisableEnableButton_MouseUp);
            //
            // ProtectionStatusLabel
            //
            this.ProtectionStatusLabel.AccessibleRole = System.Windows.Forms.AccessibleRole.StaticText;
            resources.ApplyResources(this.ProtectionStatusLabel, "ProtectionStatusLabel");
            this.ProtectionStatusLabel.Name = "ProtectionStatusLabel";
            //
            // HP3DDriveGuardLabel
            //
            resources.ApplyResources(this.HP3DDriveGuardLabel, "HP3DDriveGuardLabel");
            this.HP3DDriveGuardLabel.Name = "HP3DDriveGuardLabel";
            //
            // pictureBox3
            //
            resources.ApplyResources(this.pictureBox3, "pictureBox3");
            this.pictureBox3.MinimumSize = new System.Drawing.Size(37, 37);
            this.pictureBox3.Name = "pictureBox3";
            this.pictureBox3.TabStop = false;
            //
            // HideShowButton
            //
            this.HideShowButton.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            resources.ApplyResources(this.HideShowButton, "HideShowButton");
            this.HideShowButton.BackColor = System.Drawing.SystemColors.Window;
            this.HideShowButton.ForeColor = System.Drawing.Color.Black;
            this.HideShowButton.MinimumSize = new System.Drawing.Size(130, 36);
            this.HideShowButton.Name = "HideShowButton";
            this.HideShowButton.UseVisualStyleBackColor = false;
            this.HideShowButton.Click += new System.EventHandler(this.HideShowButton_Click);
            this.HideShowButton.MouseClick += new System.Windows.Forms.MouseEventHandler(this.HideShowButton_MouseClick);
            this.HideShowButton.MouseDown += new System.Windows.Forms.MouseEventHandler(this.HideShowButton_MouseDown);
            this.HideShowButton.MouseEnter += new System.EventHandler(this.HideShowButton_MouseEnter);
            this.HideShowButton.MouseLeave += new System.EventHandler(this.HideShowButton_MouseLeave);
            this.HideShowButton.MouseUp += new System.Windows.Forms.MouseEventHandler(this.HideShowButton_MouseUp);
            //
            // SysTrayStatusLabel
            //
            this.SysTrayStatusLabel.AccessibleRole = System.Windows.Forms.AccessibleRole.StaticText;
            resources.ApplyResources(this.SysTrayStatusLabel, "SysTrayStatusLabel");
            this.SysTrayStatusLabel.Name = "SysTrayStatusLabel";
            //
            // panel1
            //
            resources.ApplyResources(this.panel1, "panel1");
            this.panel1.BackColor = System.Drawing.Color.Transparent;
            this.panel1.Controls.Add(this.OptionsLabel);
            this.panel1.Controls.Add(this.StatusLabel);
            this.panel1.Controls.Add(this.SettingsLabel);
            this.panel1.Name = "panel1";
            //
            // OptionsLabel
            //
            resources.ApplyResources(this.OptionsLabel, "OptionsLabel");
            this.OptionsLabel.ForeColor = System.Drawing.Color.White;
            this.OptionsLabel.Name = "OptionsLabel";
            //
            // StatusLabel
            //
            resources.ApplyResources(this.StatusLabel, "StatusLabel");
            this.StatusLabel.ForeColor = System.Drawing.Color.White;
            this.StatusLabel.Name = "StatusLabel";
            //
            // SettingsLabel
            //
            resources.ApplyResources(this.SettingsLabel, "SettingsLabel");
            this.SettingsLabel.ForeColor = System.Drawing.Color.White;
            this.SettingsLabel.Name = "SettingsLabel";
            //
            // IconInSystemTrayLabel
            //
            resources.ApplyResources(this.IconInSystemTrayLabel, "IconInSystemTrayLabel");
            this.IconInSystemTrayLabel.Name = "IconInSystemTrayLabel";
            //
            // pictureBox2
            //
            resources.ApplyResources(this.pictureBox2, "pictureBox2");
            this.pictureBox2.MinimumSize = new System.Drawing.Size(37, 37);
            this.pictureBox2.Name = "pictureBox2";
            this.pictureBox2.TabStop = false;
            //
            // tabPage2
            //
            this.tabPage2.AccessibleRole = System.Windows.Forms.AccessibleRole.PageTab;
            this.tabPage2.BackColor = System.Drawing.SystemColors.Window;
            resources.ApplyResources(this.tabPage2, "tabPage2");
            this.tabPage2.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.tabPage2.Controls.Add(this.SecurityButton);
            this.tabPage2.Controls.Add(this.UControlSettingLabel3);
            this.tabPage2.Controls.Add(this.UControlSettingLabel2);
            this.tabPage2.Controls.Add(this.UControlSettingLabel1);
            this.tabPage2.Controls.Add(this.USecControlSetttingsCheckBox);
            this.tabPage2.ForeColor = System.Drawing.Color.Black;
            this.tabPage2.Name = "tabPage2";
            //
            // SecurityButton
            //
            this.SecurityButton.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            resources.ApplyResources(this.SecurityButton, "SecurityButton");
            this.SecurityButton.BackColor = System.Drawing.Color.Transparent;
            this.SecurityButton.ForeColor = System.Drawing.Color.Black;
            this.SecurityButton.MinimumSize = new System.Drawing.Size(130, 36);
            this.SecurityButton.Name = "SecurityButton";
            this.SecurityButton.UseVisualStyleBackColor = false;
            this.SecurityButton.Click += new System.EventHandler(this.SecurityButton_Click);
            this.SecurityButton.MouseClick += new System.Windows.Forms.MouseEventHandler(this.SecurityButton_MouseClick);
            this.SecurityButton.MouseDown += new System.Windows.Forms.MouseEventHandler(this.SecurityButton_MouseDown);
            this.SecurityButton.MouseEnter += new System.EventHandler(this.SecurityButton_Enter);
            this.SecurityButton.MouseLeave += new System.EventHandler(this.SecurityButton_Leave);
            this.SecurityButton.MouseHover += new System.EventHandler(this.SecurityButton_Enter);
            this.SecurityButton.MouseUp += new System.Windows.Forms.MouseEventHandler(this.SecurityButton_MouseUp);
            //
            // UControlSettingLabel3
            //
            resources.ApplyResources(this.UControlSettingLabel3, "UControlSettingLabel3");
            this.UControlSettingLabel3.MaximumSize = new System.Drawing.Size(583, 37);
            this.UControlSettingLabel3.MinimumSize = new System.Drawing.Size(583, 37);
            this.UControlSettingLabel3.Name = "UControlSettingLabel3";
            //
            // UControlSettingLabel2
            //
            this.UControlSettingLabel2.AccessibleRole = System.Windows.Forms.AccessibleRole.StaticText;
            resources.ApplyResources(this.UControlSettingLabel2, "UControlSettingLabel2");
            this.UControlSettingLabel2.MaximumSize = new System.Drawing.Size(583, 74);
            this.UControlSettingLabel2.Name = "UControlSettingLabel2";
            //
            // UControlSettingLabel1
            //
            this.UControlSettingLabel1.AccessibleRole = System.Windows.Forms.AccessibleRole.StaticText;
            resources.ApplyResources(this.UControlSettingLabel1, "UControlSettingLabel1");
            this.UControlSettingLabel1.MaximumSize = new System.Drawing.Size(583, 74);
            this.UControlSettingLabel1.Name = "UControlSettingLabel1";
            //
            // USecControlSetttingsCheckBox
            //
            this.USecControlSetttingsCheckBox.AccessibleRole = System.Windows.Forms.AccessibleRole.CheckButton;
            resources.ApplyResources(this.USecControlSetttingsCheckBox, "USecControlSetttingsCheckBox");
            this.USecControlSetttingsCheckBox.Name = "USecControlSetttingsCheckBox";
            this.USecControlSetttingsCheckBox.UseVisualStyleBackColor = true;
            this.USecControlSetttingsCheckBox.CheckedChanged += new System.EventHandler(this.USecControlSetttings_CheckedChanged);
            this.USecControlSetttingsCheckBox.CheckStateChanged += new System.EventHandler(this.USecControlSetttings_CheckStateChanged);
            this.USecControlSetttingsCheckBox.Click += new System.EventHandler(this.USecControlSetttings_Click);
            this.USecControlSetttingsCheckBox.MouseClick += new System.Windows.Forms.MouseEventHandler(this.USecControlSetttings_MouseClick);
            //
            // GeneralButton
            //
            this.GeneralButton.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            resources.ApplyResources(this.GeneralButton, "GeneralButton");
            this.GeneralButton.BackColor = System.Drawing.Color.Transparent;
            this.GeneralButton.FlatAppearance.BorderColor = System.Drawing.Color.Black;
            this.GeneralButton.FlatAppearance.BorderSize = 0;
            this.GeneralButton.FlatAppearance.MouseDownBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(192)))), ((int)(((byte)(0)))));
            this.GeneralButton.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Olive;
            this.GeneralButton.ForeColor = System.Drawing.Color.White;
            this.GeneralButton.Name = "GeneralButton";
            this.GeneralButton.UseVisualStyleBackColor = false;
            this.GeneralButton.Click += new System.EventHandler(this.GeneralButton_Click);
            this.GeneralButton.Enter += new System.EventHandler(this.GeneralButton_Enter);
            this.GeneralButton.Leave += new System.EventHandler(this.GeneralButton_Leave);
            this.GeneralButton.MouseClick += new System.Windows.Forms.MouseEventHandler(this.GeneralButton_MouseDown);
            this.GeneralButton.MouseDown += new System.Windows.Forms.MouseEventHandler(this.GeneralButton_MouseDown);
            this.GeneralButton.MouseEnter += new System.EventHandler(this.GeneralButton_Enter);
            this.GeneralButton.MouseLeave += new System.EventHandler(this.GeneralButton_Leave);
            this.GeneralButton.MouseHover += new System.EventHandler(this.GeneralButton_Enter);
            this.GeneralButton.MouseUp += new System.Windows.Forms.MouseEventHandler(this.GeneralButton_MouseUp);
            //
            // UserControlButton
            //
            this.UserControlButton.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            resources.ApplyResources(this.UserControlButton, "UserControlButton");
            this.UserControlButton.BackColor = System.Drawing.Color.Transparent;
            this.UserControlButton.FlatAppearance.BorderColor = System.Drawing.SystemColors.Window;
            this.UserControlButton.FlatAppearance.BorderSize = 0;
            this.UserControlButton.FlatAppearance.MouseDownBackColor = System.Drawing.SystemColors.Window;
            this.UserControlButton.FlatAppearance.MouseOverBackColor = System.Drawing.SystemColors.Window;
            this.UserControlButton.ForeColor = System.Drawing.Color.Transparent;
            this.UserControlButton.Name = "UserControlButton";
            this.UserControlButton.UseVisualStyleBackColor = false;
            this.UserControlButton.Click += new System.EventHandler(this.UserControlButton_Click);
            this.UserControlButton.Enter += new System.EventHandler(this.UserControlButton_Enter);
            this.UserControlButton.Leave += new System.EventHandler(this.UserControlButton_Leave);
            this.UserControlButton.MouseClick += new System.Windows.Forms.MouseEventHandler(this.UserControlButton_MouseDown);
            this.UserControlButton.MouseDown += new System.Windows.Forms.MouseEventHandler(this.UserControlButton_MouseDown);
            this.UserControlButton.MouseEnter += new System.EventHandler(this.UserControlButton_Enter);
            this.UserControlButton.MouseLeave += new System.EventHandler(this.UserControlButton_Leave);
            this.UserControlButton.MouseHover += new System.EventHandler(this.UserControlButton_Enter);
            this.UserControlButton.MouseUp += new System.Windows.Forms.MouseEventHandler(this.UserControlButton_MouseUp);
            //
            // tableLayoutPanel1
            //
            resources.ApplyResources(this.tableLayoutPanel1, "tableLayoutPanel1");
            this.tableLayoutPanel1.BackColor = System.Drawing.Color.Black;
            this.tableLayoutPanel1.Controls.Add(this.GeneralButton, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.UserControlButton, 1, 0);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            //
            // OKButton
            //
            this.OKButton.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            resources.ApplyResources(this.OKButton, "OKButton");
            this.OKButton.BackColor = System.Drawing.Color.Black;
            this.OKButton.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.OKButton.FlatAppearance.BorderColor = System.Drawing.SystemColors.Window;
            this.OKButton.FlatAppearance.MouseDownBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(64)))));
            this.OKButton.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Navy;
            this.OKButton.ForeColor = System.Drawing.Color.White;
            this.OKButton.MinimumSize = new System.Drawing.Size(94, 36);
            this.OKButton.Name = "OKButton";
            this.OKButton.UseVisualStyleBackColor = false;
            this.OKButton.Click += new System.EventHandler(this.OKButton_Click);
            this.OKButton.MouseClick += new System.Windows.Forms.MouseEventHandler(this.OKButton_MouseClick);
            this.OKButton.MouseDown += new System.Windows.Forms.MouseEventHandler(this.OKButton_MouseDown);
            this.OKButton.MouseEnter += new System.EventHandler(this.OKButton_MouseEnter);
            this.OKButton.MouseLeave += new System.EventHandler(this.OKButton_MouseLeave);
            this.OKButton.MouseUp += new System.Windows.Forms.MouseEventHandler(this.OKButton_MouseUp);
            //
            // CancelButton
            //
            this.CancelButton.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            resources.ApplyResources(this.CancelButton, "CancelButton");
            this.CancelButton.BackColor = System.Drawing.Color.Black;
            this.CancelButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.CancelButton.FlatAppearance.BorderColor = System.Drawing.SystemColors.Window;
            this.CancelButton.ForeColor = System.Drawing.Color.White;
            this.CancelButton.MinimumSize = new System.Drawing.Size(94, 36);
            this.CancelButton.Name = "CancelButton";
            this.CancelButton.UseVisualStyleBackColor = false;
            this.CancelButton.Click += new System.EventHandler(this.CancelButton_Click);
            this.CancelButton.MouseClick += new System.Windows.Forms.MouseEventHandler(this.CancelButton_MouseClick);
            this.CancelButton.MouseDown += new System.Windows.Forms.MouseEventHandler(this.CancelButton_MouseDown);
            this.CancelButton.MouseEnter += new System.EventHandler(this.CancelButton_MouseEnter);
            this.CancelButton.MouseLeave += new System.EventHandler(this.CancelButton_MouseLeave);
            this.CancelButton.MouseUp += new System.Windows.Forms.MouseEventHandler(this.CancelButton_MouseUp);
            //
            // ApplyButton
            //
            this.ApplyButton.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            resources.ApplyResources(this.ApplyButton, "ApplyButton");
            this.ApplyButton.BackColor = System.Drawing.Color.Black;
            this.ApplyButton.DialogResult = System.Windows.Forms.DialogResult.Yes;
            this.ApplyButton.FlatAppearance.BorderColor = System.Drawing.SystemColors.Window;
            this.ApplyButton.ForeColor = System.Drawing.Color.White;
            this.ApplyButton.MinimumSize = new System.Drawing.Size(94, 36);
            this.ApplyButton.Name = "ApplyButton";
            this.ApplyButton.UseVisualStyleBackColor = false;
            this.ApplyButton.Click += new System.EventHandler(this.ApplyButton_Click);
            this.ApplyButton.MouseClick += new System.Windows.Forms.MouseEventHandler(this.ApplyButton_MouseClick);
            this.ApplyButton.MouseDown += new System.Windows.Forms.MouseEventHandler(this.ApplyButton_MouseDown);
            this.ApplyButton.MouseEnter += new System.EventHandler(this.ApplyButton_MouseEnter);
            this.ApplyButton.MouseLeave += new System.EventHandler(this.ApplyButton_MouseLeave);
            this.ApplyButton.MouseUp += new System.Windows.Forms.MouseEventHandler(this.ApplyButton_MouseUp);
            //
            // AppletTitleBar
            //
            this.AppletTitleBar.AccessibleRole = System.Windows.Forms.AccessibleRole.Pane;
            resources.ApplyResources(this.AppletTitleBar, "AppletTitleBar");
            this.AppletTitleBar.BackColor = System.Drawing.Color.Transparent;
            this.AppletTitleBar.Controls.Add(this.WindowHeaderLabel);
            this.AppletTitleBar.ForeColor = System.Drawing.Color.White;
            this.AppletTitleBar.MinimumSize = new System.Drawing.Size(900, 48);
            this.AppletTitleBar.Name = "AppletTitleBar";
            //
            // WindowHeaderLabel
            //
            resources.ApplyResources(this.WindowHeaderLabel, "WindowHeaderLabel");
            this.WindowHeaderLabel.BackColor = System.Drawing.Color.Transparent;
            this.WindowHeaderLabel.ForeColor = System.Drawing.SystemColors.HighlightText;
            this.WindowHeaderLabel.Name = "WindowHeaderLabel";
            //
            // panelMessages
            //
            resources.ApplyResources(this.panelMessages, "panelMessages");
            this.panelMessages.Controls.Add(this.HP3DDescriptionTextBox2);
            this.panelMessages.Controls.Add(this.HP3DDescriptionTextBox1);
            this.panelMessages.Name = "panelMessages";
            //
            // HP3DDescriptionTextBox2
            //
            this.HP3DDescriptionTextBox2.BackColor = System.Drawing.Color.White;
            this.HP3DDescriptionTextBox2.BorderStyle = System.Windows.Forms.BorderStyle.None;
            resources.ApplyResources(this.HP3DDescriptionTextBox2, "HP3DDescriptionTextBox2");
            this.HP3DDescriptionTextBox2.Name = "HP3DDescriptionTextBox2";
            this.HP3DDescriptionTextBox2.ReadOnly = true;
            this.HP3DDescriptionTextBox2.TabStop = false;
            //
            // HP3DDescriptionTextBox1
            //
            this.HP3DDescriptionTextBox1.BackColor = System.Drawing.Color.White;
            this.HP3DDescriptionTextBox1.BorderStyle = System.Windows.Forms.BorderStyle.None;
            resources.ApplyResources(this.HP3DDescriptionTextBox1, "HP3DDescriptionTextBox1");
            this.HP3DDescriptionTextBox1.Name = "HP3DDescriptionTextBox1";
            this.HP3DDescriptionTextBox1.ReadOnly = true;
            this.HP3DDescriptionTextBox1.TabStop = false;
            //
            // imageList1
            //
            this.imageList1.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList1.ImageStream")));
            this.imageList1.TransparentColor = System.Drawing.Color.Transparent;
            this.imageList1.Images.SetKeyName(0, "button2_disabled.png");
            this.imageList1.Images.SetKeyName(1, "button2_hit.png");
            this.imageList1.Images.SetKeyName(2, "button2_normal.png");
            this.imageList1.Images.SetKeyName(3, "button2_rollover.png");
            this.imageList1.Images.SetKeyName(4, "tab.png");
            this.imageList1.Images.SetKeyName(5, "button_disabled.png");
            this.imageList1.Images.SetKeyName(6, "button_hit.png");
            this.imageList1.Images.SetKeyName(7, "button_normal.png");
            this.imageList1.Images.SetKeyName(8, "button_rollover.png");
            //
            // imageListDrives
            //
            this.imageListDrives.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageListDrives.ImageStream")));
            this.imageListDrives.TransparentColor = System.Drawing.Color.Transparent;
            this.imageListDrives.Images.SetKeyName(0, "hd_Uninitialized_32x32.png");
            this.imageListDrives.Images.SetKeyName(1, "hd_Disabled_32x32.png");
            this.imageListDrives.Images.SetKeyName(2, "hd_Enabled_32x32.png");
            this.imageListDrives.Images.SetKeyName(3, "hd_Parked_32x32.png");
            this.imageListDrives.Images.SetKeyName(4, "DotLines.bmp");
            //
            // imageListDottedLines
            //
            this.imageListDottedLines.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageListDottedLines.ImageStream")));
            this.imageListDottedLines.TransparentColor = System.Drawing.Color.Transparent;
            this.imageListDottedLines.Images.SetKeyName(0, "DotLines.bmp");
            //
            // CautionLabel
            //
            resources.ApplyResources(this.CautionLabel, "CautionLabel");
            this.CautionLabel.ForeColor = System.Drawing.Color.Red;
            this.CautionLabel.Name = "CautionLabel";
            //
            // Form1
            //
            this.AcceptButton = this.OKButton;
            this.AccessibleRole = System.Windows.Forms.AccessibleRole.Window;
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.Window;
            this.Controls.Add(this.CautionLabel);
            this.Controls.Add(this.panelMessages);
            this.Controls.Add(this.AppletTitleBar);
            this.Controls.Add(this.ApplyButton);
            this.Controls.Add(this.CancelButton);
            this.Controls.Add(this.OKButton);
            this.Controls.Add(this.tableLayoutPanel1);
            this.Controls.Add(this.tabControl1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.Fixed3D;
            this.MaximizeBox = false;
            this.Name = "Form1";
            this.Load += new System.EventHandler(this.Form1_Load);
            this.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.Form1_HelpRequested);
            this.tabControl1.ResumeLayout(false);
            this.tabPage1.ResumeLayout(false);
            this.tabPage1.PerformLayout();
            this.OuterPanel.ResumeLayout(false);
            this.ErrorPanel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox3)).EndInit();
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).EndInit();
            this.tabPage2.ResumeLayout(false);
            this.tabPage2.PerformLayout();
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel1.PerformLayout();
            this.AppletTitleBar.ResumeLayout(false);
            this.AppletTitleBar.PerformLayout();
            this.panelMessages.ResumeLayout(false);
            this.panelMessages.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion

        /// <summary>
        /// Form1_Load
        /// </summary>
        private void Form1_Load(Object sender, EventArgs e)
        {
            // Image 2 is the normal look of the smaller buttons.
            AboutButton.BackgroundImage = imageList1.Images[2];
            AboutButton.ForeColor = Color.Black;

            // Image 7 is the resting look of both tab-selector buttons.
            UserControlButton.BackgroundImage = imageList1.Images[7];
            GeneralButton.BackgroundImage = imageList1.Images[7];

	        // Apply starts disabled because nothing has changed yet.
	        DisableApplyButton(false);
	        tabControl1.SelectTab(0);

	        // OuterPanel never scrolls. It clips DiskPanelAll, which does its own scrolling.
	        this.OuterPanel.AutoScroll = false;
	        this.OuterPanel.HorizontalScroll.Visible = false;
	        this.OuterPanel.VerticalScroll.Visible = false;

	        // Pinning the inner panel to the corner keeps its overflow clipped only on the bottom
	        // and right.
	        this.DiskPanelAll.Location = Point.Empty;
	        this.DiskPanelAll.AutoScroll = true;

            // Sizes the inner panel once before the resize handler is attached, so the first
            // layout already fits.
            ResetSize();

            // Attached here rather than in the designer, so it only fires after the load-time
            // layout.
            this.OuterPanel.Resize += new System.EventHandler(this.OuterPanel_Resize);
        }

        private void OuterPanel_Resize(object sender, System.EventArgs e)
        {
            ResetSize();
        }

        /// <summary>
        /// When the inner panel shows a horizontal scrollbar, it is made 17 pixels taller than
        /// OuterPanel, and the non-scrolling OuterPanel clips that extra strip. For example, an
        /// OuterPanel height of 91 gives an inner height of 108 with the bar and 91 without it.
        /// </summary>
        private void ResetSize()
        {
            if (true == this.DiskPanelAll.HorizontalScroll.Visible)
	        {
		        DiskPanelAll.Height = OuterPanel.Height + 17;
	        }
	        else
	        {
		        DiskPanelAll.Height = OuterPanel.Height;
	        }
        }

        /// <summary>
        /// UserControlButton_Enter
        /// </summary>
        private void UserControlButton_Enter(object sender, EventArgs e)
        {
            // Image 4 marks the tab button as hovered or active, and image 7 restores it. The same
            // pairing is used for both tab buttons.
            UserControlButton.BackgroundImage = imageList1.Images[4];
        }

        /// <summary>
        /// UserControlButton_Leave
        /// </summary>
        private void UserControlButton_Leave(object sender, EventArgs e)
        {
            UserControlButton.BackgroundImage = imageList1.Images[7];
        }

        /// <summary>
        /// UserControlButton_Click
        /// </summary>
        private void UserControlButton_Click(object sender, EventArgs e)
        {
            UserControlButton.BackgroundImage = imageList1.Images[4];
            // Index 1 is tabPage2, the page with the user-control checkbox and the security
            // button.
            tabControl1.SelectTab(1);
        }

        /// <summary>
        /// UserControlButton_MouseDown
        /// </summary>
        private void UserControlButton_MouseDown(object sender, MouseEventArgs e)
        {
            UserControlButton.BackgroundImage = imageList1.Images[4];
        }

        /// <summary>
        /// UserControlButton_MouseUp
        /// </summary>
        private void UserControlButton_MouseUp(object sender, MouseEventArgs e)
        {
            UserControlButton.BackgroundImage = imageList1.Images[7];
        }

        /// <summary>
        /// GeneralButton_Enter
        /// </summary>
        private void GeneralButton_Enter(object sender, EventArgs e)
        {
            GeneralButton.BackgroundImage = imageList1.Images[4];
        }

        /// <summary>
        /// GeneralButton_Leave
        /// </summary>
        private void GeneralButton_Leave(object sender, EventArgs e)
        {
            GeneralButton.BackgroundImage = imageList1.Images[7];
        }

        /// <summary>
        /// GeneralButton_Click
        /// </summary>
        private void GeneralButton_Click(object sender, EventArgs e)
        {
            GeneralButton.BackgroundImage = imageList1.Images[4];
            // Index 0 is tabPage1, the page with the drive list and the protection and tray
            // settings.
            tabControl1.SelectTab(0);
        }

        /// <summary>
        /// GeneralButton_MouseDown
        /// </summary>
        private void GeneralButton_MouseDown(object sender, MouseEventArgs e)
        {
            GeneralButton.BackgroundImage = imageList1.Images[4];
        }

        /// <summary>
        /// GeneralButton_MouseUp
        /// </summary>
        private void GeneralButton_MouseUp(object sender, MouseEventArgs e)
        {
            GeneralButton.BackgroundImage = imageList1.Images[7];
        }

        /// <summary>
        /// USecControlSetttings_CheckedChanged
        /// </summary>
        private void USecControlSetttings_CheckedChanged(object sender, EventArgs e)
        {
        }

        private void USecControlSetttings_CheckStateChanged(object sender, EventArgs e)
        {
        }
        /// <summary>
        /// USecControlSetttings_Click
        /// </summary>
        private void USecControlSetttings_Click(object sender, EventArgs e)
        {
	        // Click is raised after the checkbox has toggled, so Checked already holds the new
	        // value. Changes made from code do not raise Click, so this runs only for user
	        // actions.
	        if (true == USecControlSetttingsCheckBox.Checked)
	        {
		        SecurityButton.BackgroundImage = imageList1.Images[2];
                // Committed only by SaveSettingsCanChange, and only if the box differs from its
                // start state when the form is saved.
                utilityClass.m_SettingsCanChange = true;
	        }
	        else
	        {
		        SecurityButton.BackgroundImage = imageList1.Images[0];
                utilityClass.m_SettingsCanChange = false;
	        }
	        HideShowSecurityButton();

            // apply button needs updating
            if (true == AnyChangesInUI())
            {
                // Toggling the box back to its start value with nothing else changed turns Apply
                // off again.
                EnableApplyButton();
            }
            else
            {
                DisableApplyButton(false);
            }
	    }

        /// <summary>
        /// USecControlSetttings_MouseClick
        /// </summary>
        private void USecControlSetttings_MouseClick(object sender, MouseEventArgs e)
        {
        }

        /// <summary>
        /// HideShowButton_Click
        /// </summary>
        private void HideShowButton_Click(object sender, EventArgs e)
        {
            // Image 1 is the pressed look, with white text.
            HideShowButton.BackgroundImage = imageList1.Images[1];
            HideShowButton.ForeColor = Color.White;

            // Only the in-memory flag flips. The tray process is started or stopped when
            // SaveChanges runs.
            utilityClass.m_IsSystrayVisible = !utilityClass.m_IsSystrayVisible;
            // Refreshes the label and the button text without starting or killing the tray applet.
            UpdateHiddenVisibleStatus(false);

            if (true == AnyChangesInUI())
            {
                EnableApplyButton();
            }
            else
            {
                DisableApplyButton(false);
            }
        }

        /// <summary>
        /// HideShowButton_MouseClick
        /// </summary>
        private void HideShowButton_MouseClick(object sender, MouseEventArgs e)
        {
        }

        /// <summary>
        /// HideShowButton_MouseDown
        /// </summary>
        private void HideShowButton_MouseDown(object sender, MouseEventArgs e)
        {
            HideShowButton.BackgroundImage = imageList1.Images[1];
            HideShowButton.ForeColor = Color.White;
        }

        /// <summary>
        /// HideShowButton_MouseUp
        /// </summary>
        private void HideShowButton_MouseUp(object sender, MouseEventArgs e)
        {
            HideShowButton.BackgroundImage = imageList1.Images[2];
            HideShowButton.ForeColor = Color.Black;
        }

        /// <summary>
        /// HideShowButton_MouseEnter
        /// </summary>
        private void HideShowButton_MouseEnter(object sender, EventArgs e)
        {
            HideShowButton.BackgroundImage = imageList1.Images[3];
            HideShowButton.ForeColor = Color.Black;
        }

        /// <summary>
        /// HideShowButton_MouseLeave
        /// </summary>
        private void HideShowButton_MouseLeave(object sender, EventArgs e)
        {
            HideShowButton.BackgroundImage = imageList1.Images[2];
            HideShowButton.ForeColor = Color.Black;
        }

        /// <summary>
        /// DisableEnableButton_Click
        /// </summary>
        private void DisableEnableButton_Click(object sender, EventArgs e)
        {
            DisableEnableButton.BackgroundImage = imageList1.Images[1];
            DisableEnableButton.ForeColor = Color.White;

            // Flips the in-memory state only. The driver is told nothing until SaveChanges, and
            // the drive images are redrawn only on save or by the background refresh.
            ChangeDisableEnableStatus(!utilityClass.m_ProtectionEnabled);
            UpdateDisableEnableStatus(utilityClass.m_ProtectionEnabled, m_bAllDisksSSD);

            if (true == AnyChangesInUI())
            {
                EnableApplyButton();
            }
            else
            {
                DisableApplyButton(false);
            }
        }

        /// <summary>
        /// DisableEnableButton_MouseClick
        /// </summary>
        private void DisableEnableButton_MouseClick(object sender, MouseEventArgs e)
        {
        }

        /// <summary>
        /// DisableEnableButton_MouseDown
        /// </summary>
        private void DisableEnableButton_MouseDown(object sender, MouseEventArgs e)
        {
            DisableEnableButton.BackgroundImage = imageList1.Images[1];
            DisableEnableButton.ForeColor = Color.White;
        }

        /// <summary>
        /// DisableEnableButton_MouseUp
        /// </summary>
        private void DisableEnableButton_MouseUp(object sender, MouseEventArgs e)
        {
            DisableEnableButton.BackgroundImage = imageList1.Images[2];
            DisableEnableButton.ForeColor = Color.Black;
        }

        /// <summary>
        /// DisableEnableButton_MouseEnter
        /// </summary>
        private void DisableEnableButton_MouseEnter(object sender, EventArgs e)
        {
            DisableEnableButton.BackgroundImage = imageList1.Images[3];
            DisableEnableButton.ForeColor = Color.Black;
        }

        /// <summary>
        /// DisableEnableButton_MouseLeave
        /// </summary>
        private void DisableEnableButton_MouseLeave(object sender, EventArgs e)
        {
            DisableEnableButton.BackgroundImage = imageList1.Images[2];
            DisableEnableButton.ForeColor = Color.Black;
        }

        /// <summary>
        /// AboutButton_Click
        /// </summary>
        private void AboutButton_Click(object sender, EventArgs e)
        {
            AboutButton.BackgroundImage = imageList1.Images[1];
            AboutButton.ForeColor = Color.White;

            // Opens the about box modally and blocks until it closes.
            AboutHelp();
        }

        /// <summary>
        /// AboutButton_MouseClick
        /// </summary>
        private void AboutButton_MouseClick(object sender, MouseEventArgs e)
        {
        }

        /// <summary>
        /// AboutButton_Enter
        /// </summary>
        private void AboutButton_Enter(object sender, EventArgs e)
        {
            AboutButton.BackgroundImage = imageList1.Images[3];
            AboutButton.ForeColor = Color.Black;
        }

        /// <summary>
        /// AboutButton_Leave
        /// </summary>
        private void AboutButton_Leave(object sender, EventArgs e)
        {
            AboutButton.BackgroundImage = imageList1.Images[2];
            AboutButton.ForeColor = Color.Black;
        }

        /// <summary>
        /// AboutButton_MouseUp
        /// </summary>
        private void AboutButton_MouseUp(object sender, MouseEventArgs e)
        {
            AboutButton.BackgroundImage = imageList1.Images[2];
            AboutButton.ForeColor = Color.Black;
        }

        /// <summary>
        /// AboutButton_MouseDown
        /// </summary>
        private void AboutButton_MouseDown(object sender, MouseEventArgs e)
        {
	        AboutButton.BackgroundImage = imageList1.Images[1];
	        AboutButton.ForeColor = Color.White;
	    }

	    /// <summary>
        /// SecurityButton_MouseClick
        /// </summary>
        private void SecurityButton_MouseClick(object sender, MouseEventArgs e)
        {
        }

        /// <summary>
        /// SecurityButton_Enter
        /// </summary>
        private void SecurityButton_Enter(object sender, EventArgs e)
        {
            SecurityButton.BackgroundImage = imageList1.Images[3];
            SecurityButton.ForeColor = Color.Black;
        }

        /// <summary>
        /// SecurityButton_Leave
        /// </summary>
        private void SecurityButton_Leave(object sender, EventArgs e)
        {
            SecurityButton.BackgroundImage = imageList1.Images[2];
            SecurityButton.ForeColor = Color.Black;
        }

        /// <summary>
        /// SecurityButton_MouseUp
        /// </summary>
        private void SecurityButton_MouseUp(object sender, MouseEventArgs e)
        {
            SecurityButton.BackgroundImage = imageList1.Images[2];
            SecurityButton.ForeColor = Color.Black;
        }

        /// <summary>
        /// SecurityButton_MouseDown
        /// </summary>
        private void SecurityButton_MouseDown(object sender, MouseEventArgs e)
        {
	        SecurityButton.BackgroundImage = imageList1.Images[1];
	        SecurityButton.ForeColor = Color.White;
	    }

        /// <summary>
        /// HelpButton_Click
        /// </summary>
        private void HelpButton_Click(object sender, EventArgs e)
        {
            HelpButton.BackgroundImage = imageList1.Images[1];
            HelpButton.ForeColor = Color.White;

            HPHelp helpDlg = new HPHelp();
            if (null != helpDlg)
            {
                // Shown modeless with this form as owner, so each click opens another help window.
                helpDlg.Show(this);
            }
        }

        /// <summary>
        /// HelpButton_MouseClick
        /// </summary>
        private void HelpButton_MouseClick(object sender, MouseEventArgs e)
        {
        }

        /// <summary>
        /// HelpButton_MouseDown
        /// </summary>
        private void HelpButton_MouseDown(object sender, MouseEventArgs e)
        {
            HelpButton.BackgroundImage = imageList1.Images[1];
            HelpButton.ForeColor = Color.White;
        }

        /// <summary>
        /// HelpButton_MouseUp
        /// </summary>
        private void HelpButton_MouseUp(object sender, MouseEventArgs e)
        {
            HelpButton.BackgroundImage = imageList1.Images[2];
            HelpButton.ForeColor = Color.Black;
        }

        /// <summary>
        /// HelpButton_MouseEnter
        /// </summary>
        private void HelpButton_MouseEnter(object sender, EventArgs e)
        {
            HelpButton.BackgroundImage = imageList1.Images[3];
            HelpButton.ForeColor = Color.Black;
        }

        /// <summary>
        /// HelpButton_MouseLeave
        /// </summary>
        private void HelpButton_MouseLeave(object sender, EventArgs e)
        {
            HelpButton.BackgroundImage = imageList1.Images[2];
            HelpButton.ForeColor = Color.Black;
        }

        /// <summary>
        /// OKButton_Click
        /// </summary>
        private void OKButton_Click(object sender, EventArgs e)
        {
            OKButton.BackgroundImage = imageList1.Images[6];
            OKButton.ForeColor = Color.White;

            // Refreshes the labels before saving.
            UpdateHiddenVisibleStatus(false);
            // Nothing is written when the settings match their start states. The form closes
            // either way.
            if (true == AnyChangesInUI())
            {
                SaveChanges();
            }
            this.Close();
        }

        /// <summary>
        /// OKButton_MouseClick
        /// </summary>
        private void OKButton_MouseClick(object sender, MouseEventArgs e)
        {
        }

        /// <summary>
        /// OKButton_MouseDown
        /// </summary>
        private void OKButton_MouseDown(object sender, MouseEventArgs e)
        {
	        OKButton.BackgroundImage = imageList1.Images[6];
	        OKButton.ForeColor = Color.White;
	    }

        /// <summary>
        /// OKButton_MouseUp
        /// </summary>
        private void OKButton_MouseUp(object sender, MouseEventArgs e)
        {
            try
            {
                OKButton.BackgroundImage = imageList1.Images[7];
                OKButton.ForeColor = Color.White;
            }
            catch ( Exception )
            {
            }
        }

        /// <summary>
        /// OKButton_MouseEnter
        /// </summary>
        private void OKButton_MouseEnter(object sender, EventArgs e)
        {
	        // Image 8 is the rollover look of the larger buttons.
	        OKButton.BackgroundImage = imageList1.Images[8];
	    }

        /// <summary>
        /// OKButton_MouseLeave
        /// </summary>
        private void OKButton_MouseLeave(object sender, EventArgs e)
        {
            try
            {
                OKButton.BackgroundImage = imageList1.Images[7];
                OKButton.ForeColor = Color.White;
            }
            catch ( Exception )
            {
            }
	    }

        /// <summary>
        /// CancelButton_Click
        /// </summary>
        private void CancelButton_Click(Object sender, EventArgs e)
        {
            CancelButton.BackgroundImage = imageList1.Images[6];
            CancelButton.ForeColor = Color.White;

            // Decides whether to revert the settings and stay open, or to close.
            ProcessCancelClick();
        }

        /// <summary>
        /// CancelButton_MouseClick
        /// </summary>
        private void CancelButton_MouseClick(Object sender, MouseEventArgs e)
        {
        }

        /// <summary>
        /// CancelButton_MouseDown
        /// </summary>
        private void CancelButton_MouseDown(Object sender, MouseEventArgs e)
        {
	        CancelButton.BackgroundImage = imageList1.Images[6];
	        CancelButton.ForeColor = Color.White;
	    }

        /// <summary>
        /// CancelButton_MouseUp
        /// </summary>
        private void CancelButton_MouseUp(Object sender, MouseEventArgs e)
        {
            try
            {
                CancelButton.BackgroundImage = imageList1.Images[7];
                CancelButton.ForeColor = Color.White;
            }
            catch ( Exception )
            {
            }
        }

        /// <summary>
        /// CancelButton_MouseEnter
        /// </summary>
        private void CancelButton_MouseEnter(Object sender, EventArgs e)
        {
	        CancelButton.BackgroundImage = imageList1.Images[8];
	    }

        /// <summary>
        /// CancelButton_MouseLeave
        /// </summary>
        private void CancelButton_MouseLeave(Object sender, EventArgs e)
        {
            try
            {
                CancelButton.BackgroundImage = imageList1.Images[7];
                CancelButton.ForeColor = Color.White;
            }
            catch ( Exception )
            {
            }
        }

        private void ProcessCancelClick()
        {
            // Uses the same three comparisons as AnyChangesInUI. With no change the form simply
            // closes.
            if ((m_DisableEnableButtonStartState != utilityClass.m_ProtectionEnabled) ||
                (m_USecControlSetttingsStartState != USecControlSetttingsCheckBox.Checked) ||
                (m_HideShowButtonStartState != utilityClass.m_IsSystrayVisible) )
            {
                // User Selected Cancel - Aborting
                if (true == SaveChangesMsgBox())
                {
                    // Canceling
                    if (m_DisableEnableButtonStartState != utilityClass.m_ProtectionEnabled)
                    {
                        // Reverts only the in-memory state and the labels. Nothing was sent to the
                        // driver, so there is nothing to undo there.
                        utilityClass.m_ProtectionEnabled = m_DisableEnableButtonStartState;
                        UpdateDisableEnableStatus(utilityClass.m_ProtectionEnabled, m_bAllDisksSSD);
                    }

                    if (m_USecControlSetttingsStartState != USecControlSetttingsCheckBox.Checked)
                    {
                        // Setting Checked from code raises no Click, so the security button
                        // visibility is refreshed directly on the next line.
                        USecControlSetttingsCheckBox.Checked = m_USecControlSetttingsStartState;
                        HideShowSecurityButton();
                    }

                    if (m_HideShowButtonStartState != utilityClass.m_IsSystrayVisible)
                    {
                        utilityClass.m_IsSystrayVisible = m_HideShowButtonStartState;
                        UpdateHiddenVisibleStatus(false);
                    }
                    // Everything now matches the start states, so Apply goes back to its disabled
                    // look.
                    DisableApplyButton(false);
                }
                else
                {
                    // Closing discards the edits, since they only lived in memory.
                    Close();
                }
            }
            else
            {
                Close();
            }
        }

        /// <summary>
        /// ApplyButton_Click
        /// </summary>
        private void ApplyButton_Click(object sender, EventArgs e)
        {
            // Image 6 is the pressed look of the larger buttons.
            ApplyButton.BackgroundImage = imageList1.Images[6];
            ApplyButton.ForeColor = Color.White;

            UpdateHiddenVisibleStatus(false);
            if (true == AnyChangesInUI())
            {
                // SaveChanges runs while the start states are still the old ones, so its check for
                // a changed checkbox still sees the edit.
                SaveChanges();
		        // The saved values become the new baseline, so later edits and Cancel are measured
		        // against what was just applied.
		        m_HideShowButtonStartState = utilityClass.m_IsSystrayVisible;
		        m_DisableEnableButtonStartState = utilityClass.m_ProtectionEnabled;
		        m_USecControlSetttingsStartState = USecControlSetttingsCheckBox.Checked;
		        // True keeps the pressed image from above rather than switching to the disabled
		        // one.
		        DisableApplyButton(true);
	        }
        }

        /// <summary>
        /// ApplyButton_MouseClick
        /// </summary>
        private void ApplyButton_MouseClick(object sender, MouseEventArgs e)
        {
        }

        /// <summary>
        /// ApplyButton_MouseDown
        /// </summary>
        private void ApplyButton_MouseDown(object sender, MouseEventArgs e)
        {
	        ApplyButton.BackgroundImage = imageList1.Images[6];
	        ApplyButton.ForeColor = Color.White;
	    }

        /// <summary>
        /// ApplyButton_MouseEnter
        /// </summary>
        private void ApplyButton_MouseEnter(object sender, EventArgs e)
        {
	        ApplyButton.BackgroundImage = imageList1.Images[8];
	    }

        /// <summary>
        /// ApplyButton_MouseLeave
        /// </summary>
        private void ApplyButton_MouseLeave(object sender, EventArgs e)
        {
            ApplyButton.BackgroundImage = imageList1.Images[7];
            ApplyButton.ForeColor = Color.White;
	    }

        /// <summary>
        /// ApplyButton_MouseUp
        /// </summary>
        private void ApplyButton_MouseUp(object sender, MouseEventArgs e)
        {
            ApplyButton.BackgroundImage = imageList1.Images[7];
            ApplyButton.ForeColor = Color.White;
	    }

        /// <summary>
        /// AboutHelp
        /// </summary>
         private void AboutHelp()
        {
            // Receives the version string given to the constructor, which is empty from the
            // parameterless one.
            HpCplApp.AboutBox aboutBoxDialog = new HpCplApp.AboutBox(m_sVersion);
					
            // Disposed however the box was closed: a closed modal form is not disposed by itself.
            aboutBoxDialog.ShowDialog();
            aboutBoxDialog.Dispose();
        }

        /// <summary>
        /// SaveChanges
        /// </summary>
        private void SaveChanges()
        {
	        // Stores the startup setting from the in-memory tray flag.
	        utilityClass.SaveRunsOnStartup(utilityClass.m_IsSystrayVisible);
            // True here means the tray process is also started or killed to match the flag.
            UpdateHiddenVisibleStatus(true);
	
            // Writes the settings-permission only when the checkbox differs from the state it had
            // when the form opened or was last applied.
            if (m_USecControlSetttingsStartState != USecControlSetttingsCheckBox.Checked)
	        {
                utilityClass.SaveSettingsCanChange();
	        }
	
	        ChangeDisableEnableStatus(utilityClass.m_ProtectionEnabled);
	        UpdateDisableEnableStatus(utilityClass.m_ProtectionEnabled, m_bAllDisksSSD);
	        // Redraws the drive images, which Click edits do not update.
	        UpdateDriveList(utilityClass.m_ProtectionEnabled, m_bAllDisksSSD);

            // The shown state is the one applied: enable or disable is chosen from it, and the same
            // value is written to FreeFallProtectionMode below.
            m_bIsDriveGuardEnabled = utilityClass.m_ProtectionEnabled;
            if (true == m_bIsDriveGuardEnabled)
            {
                utilityClass.EnableDriveGuard();
            }
            else
            {
                utilityClass.DisableDriveGuard();
            }

            // Keeps the cached stored mode equal to the state just applied and written below.
            m_bFreeFallProtectionModeRegValue = m_bIsDriveGuardEnabled;
            SetRegistryValue(m_strFixedKeyPath, m_strFreeFallProtectionMode, m_bIsDriveGuardEnabled);

	        //-- Run Reboot Dialog == SecurityChanges
	        if (m_USecControlSetttingsStartState != USecControlSetttingsCheckBox.Checked)
	        {
		        // Records the committed checkbox value.
		        m_bUSecChecked = USecControlSetttingsCheckBox.Checked;

		        // A change to the permission setting opens the reboot dialog modally. It is
		        // disposed once closed.
		        HpCplApp.RebootBox rebootBox = new HpCplApp.RebootBox();
					
                rebootBox.ShowDialog();
                rebootBox.Dispose();
            }
	        //--
	    }

        /// <summary>
        /// SecurityButton_Click
        /// </summary>
        private void SecurityButton_Click(object sender, EventArgs e)
        {
            SecurityButton.BackgroundImage = imageList1.Images[1];
            SecurityButton.ForeColor = Color.White;

            UpdateSecuritySettings(USecControlSetttingsCheckBox.Checked);
        }

        /// <summary>
        /// Order matters: MyInit sets the key path, the value names and their seeded values before
        /// the worker's first DoWork reads them.
        /// </summary>
        private void CommonInit(string sVersion)
        {
            m_sVersion = sVersion;
            MyInit();

            m_BackgroundWorker1 = new BackgroundWorker();
            m_BackgroundWorker1.DoWork += new DoWorkEventHandler(backgroundWorker1_DoWork);
            m_BackgroundWorker1.RunWorkerCompleted += new RunWorkerCompletedEventHandler(backgroundWorker1_RunWorkerCompleted);
            // Starts the first pass. Each completion starts the next one.
            m_BackgroundWorker1.RunWorkerAsync();
        }

        /// <summary>
        /// Reads the registry policy again after a short wait; backgroundWorker1_RunWorkerCompleted
        /// shows it and starts the next pass.
        /// </summary>
        private void backgroundWorker1_DoWork(object sender, DoWorkEventArgs e)
        {
            // Runs on a thread-pool thread, so this one-second sleep paces the loop without
            // blocking the UI.
            System.Threading.Thread.Sleep(1000);
            // Writes straight into the form's fields through ref. The completion handler reads
            // them after DoWork returns.
            GetRegistryValue(m_strFixedKeyPath, m_strAllowFreeFallProtectionEdits, ref m_bAllowFreeFallProtectionEditsRegValue);
            GetRegistryValue(m_strFixedKeyPath, m_strFreeFallProtectionMode, ref m_bFreeFallProtectionModeRegValue);
        }

        private void LocalizeControls()
        {
            // Reads the strings from Form1's resources for the current UI culture. Every status
            // and button text shown at run time comes from these fields.
            ComponentResourceManager resources = new ComponentResourceManager(typeof(Form1));
            utilityClass.m_sNbDriveSupported = resources.GetString("NbDriveSupported");
            utilityClass.m_sNbDriveNotSupported = resources.GetString("NbDriveNotSupported");
            m_sProtectionEnabled = resources.GetString("ProtectionEnabled");
            m_sProtectionDisabled = resources.GetString("ProtectionDisabled");
            m_sAllDisksSSD = resources.GetString("AllDisksSSD");
            m_sDisableButton = resources.GetString("DisableButton");
            m_sEnableButton = resources.GetString("EnableButton");
            m_sTrayVisible = resources.GetString("TrayVisible");
            m_sTrayHidden = resources.GetString("TrayHidden");
            m_sHideButton = resources.GetString("HideButton");
            m_sShowButton = resources.GetString("ShowButton");
            m_sSaveChangesText = resources.GetString("SaveChangesText");
            m_sSaveChangesCaption = resources.GetString("SaveChangesCaption");
        }

        /// <summary>
        /// Rebuilds one panel per disk in DiskPanelAll: the drive image for its state and its text.
        /// Protection means nothing to a solid-state disk, so with every disk solid state the
        /// drives show as uninitialized.
        /// </summary>
        private void UpdateDriveList(bool bEnabled, bool bAllDisksSSD)
        {
            // Layout is suspended while the panels are swapped, so the control is laid out once at
            // the end rather than after each add.
            DiskPanelAll.SuspendLayout();
            for (int i = 0; i < DiskPanels.Length; i++)
            {
                if (null != DiskPanels[i])
                {
                    // Disposing a panel also removes it from DiskPanelAll, so the slot is rebuilt
                    // from scratch on every call.
                    DiskPanels[i].Dispose();
                    DiskPanels[i] = null;
                }
                // An empty slot keeps no panel, so removed disks vanish from the list.
                if (null == DiskInfo[i])
                {
                    continue;
                }
                PictureBox driveImage = new PictureBox();
                driveImage.Size = new Size(32, 32);
                // An unsupported disk, or an all-SSD system, gets the uninitialized image. A
                // supported disk gets the enabled or disabled image from bEnabled. For example, a
                // supported disk with protection off shows the disabled image.
                if (!DiskInfo[i].bSupported || bAllDisksSSD)
                    driveImage.Image = m_img_hd_Uninitialized_32x32;
                else
                    driveImage.Image = bEnabled ? m_img_hd_Enabled_32x32 : m_img_hd_Disabled_32x32;

                Label driveText = new Label();
                driveText.AutoSize = true;
                driveText.Anchor = AnchorStyles.Left;
                // The resource string chosen by support status is the format, and the disk number
                // is passed as its first argument.
                driveText.Text = string.Format(DiskInfo[i].bSupported ? utilityClass.m_sNbDriveSupported : utilityClass.m_sNbDriveNotSupported, DiskInfo[i].dwDiskNum);

                DiskPanels[i] = new FlowLayoutPanel();
                DiskPanels[i].AutoSize = true;
                DiskPanels[i].Controls.Add(driveImage);
                DiskPanels[i].Controls.Add(driveText);
                // Panels are appended in slot order, so the list shows disks in index order after
                // each rebuild.
                DiskPanelAll.Controls.Add(DiskPanels[i]);
            }
            DiskPanelAll.ResumeLayout();
        }

        private void UpdateDisableEnableStatus(bool bEnabled, bool bAllDisksSSD)
        {
            // The all-SSD text takes precedence over enabled or disabled. The button text still
            // follows bEnabled, so with all SSDs and protection on it reads as the disable button.
            if (bAllDisksSSD)
                ProtectionStatusLabel.Text = m_sAllDisksSSD;
            else
                ProtectionStatusLabel.Text = bEnabled ? m_sProtectionEnabled : m_sProtectionDisabled;
            DisableEnableButton.Text = bEnabled ? m_sDisableButton : m_sEnableButton;
        }

        /// <summary>
        /// Shows whether the tray applet is visible. With bApply the applet is also started or
        /// stopped to match.
        /// </summary>
        private void UpdateHiddenVisibleStatus(bool bApply)
        {
            // The labels always follow the in-memory flag, and the process side changes only when
            // bApply is true.
            bool bVisible = utilityClass.m_IsSystrayVisible;
            SysTrayStatusLabel.Text = bVisible ? m_sTrayVisible : m_sTrayHidden;
            HideShowButton.Text = bVisible ? m_sHideButton : m_sShowButton;

            // Acts only when the flag and the running process disagree. For example, visible with
            // no applet running starts it, visible with one running does nothing.
            if (bApply && bVisible != IsTrayAppRunning())
            {
                if (bVisible)
                {
                    // Dispose releases the Process object only. The started applet keeps running.
                    Process.Start(utilityClass.trayAppletExe).Dispose();
                }
                else
                {
                    // Kills every process with the applet's name, not just one instance.
                    foreach (Process trayApp in Process.GetProcessesByName(utilityClass.trayAppletProcess))
                    {
                        trayApp.Kill();
                        trayApp.Dispose();
                    }
                }
            }
        }

        private bool IsTrayAppRunning()
        {
            // Any process with that name counts as the applet running.
            return 0 < Process.GetProcessesByName(utilityClass.trayAppletProcess).Length;
        }

        /// <summary>
        /// Asks about the unsaved changes: true to undo them and stay open, false to close.
        /// </summary>
        private bool SaveChangesMsgBox()
        {
            // Yes is the only answer that returns true. Closing the box by other means gives
            // false.
            return DialogResult.Yes == MessageBox.Show(this, m_sSaveChangesText, m_sSaveChangesCaption, MessageBoxButtons.YesNo, MessageBoxIcon.Question);
        }

        /// <summary>
        /// UpdateSecuritySettings
        /// </summary>
        private void UpdateSecuritySettings(Boolean bIsChecked)
        {
        }//UpdateSecuritySettings

	    /// <summary>
	    /// Changes only the in-memory flag. SaveChanges later sends the state to the driver through
	    /// the utility's enable or disable call.
	    /// </summary>
	    private void ChangeDisableEnableStatus(bool bEnabled)
        {
	        utilityClass.m_ProtectionEnabled = bEnabled;
        }

        private void Form1_HelpRequested(object sender, HelpEventArgs hlpevent)
        {
            // F1 behaves like a Help click, with the same pressed image and another help window.
            HelpButton_Click(sender, hlpevent);
        }
    }

}
