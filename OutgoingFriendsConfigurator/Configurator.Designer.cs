namespace OutgoingFriends.Configurator
{
	partial class Configurator
	{
		private System.ComponentModel.IContainer components = null;

		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.Windows.Forms.Label listenPortLabel;
			System.Windows.Forms.Label defaultPortLabel;
			System.Windows.Forms.Label portLabel;
			System.Windows.Forms.Label serverNameLabel;
			System.Windows.Forms.GroupBox serverControlBox;
			System.Windows.Forms.Label credits;
			System.Windows.Forms.Label title;
			System.Windows.Forms.TabPage about;
			System.Windows.Forms.Label exclusionsLabel;
			System.Windows.Forms.Label additionalParametersLabel;
			System.Windows.Forms.Label fullCommandLineLabel;
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Configurator));
			this.mServerStatus = new System.Windows.Forms.Label();
			this.mStopServer = new System.Windows.Forms.Button();
			this.mStartServer = new System.Windows.Forms.Button();
			this.mContactLabel = new System.Windows.Forms.LinkLabel();
			this.mEmailRelayLink = new System.Windows.Forms.LinkLabel();
			this.mVersion = new System.Windows.Forms.Label();
			this.mTabControl = new System.Windows.Forms.TabControl();
			this.mSmtpServerDetailsTab = new System.Windows.Forms.TabPage();
			this.mUsePlainSmtp = new System.Windows.Forms.RadioButton();
			this.mUseSSL = new System.Windows.Forms.RadioButton();
			this.mUseSTARTTLS = new System.Windows.Forms.RadioButton();
			this.mServerName = new System.Windows.Forms.TextBox();
			this.mPort = new System.Windows.Forms.NumericUpDown();
			this.mUseAuth = new System.Windows.Forms.CheckBox();
			this.mUsernameLabel = new System.Windows.Forms.Label();
			this.mUsername = new System.Windows.Forms.TextBox();
			this.mPasswordLabel = new System.Windows.Forms.Label();
			this.mPassword = new System.Windows.Forms.TextBox();
			this.mAdvancedTab = new System.Windows.Forms.TabPage();
			this.mCopyFullCommandLine = new System.Windows.Forms.LinkLabel();
			this.mFullCommandLine = new System.Windows.Forms.TextBox();
			this.mAdditionalParametersHelp = new System.Windows.Forms.LinkLabel();
			this.mAutoStart = new System.Windows.Forms.CheckBox();
			this.mAdditionalParameters = new System.Windows.Forms.TextBox();
			this.mListenPort = new System.Windows.Forms.NumericUpDown();
			this.mExclusionsTab = new System.Windows.Forms.TabPage();
			this.mRemoveExclusion = new System.Windows.Forms.Button();
			this.mAddExclusion = new System.Windows.Forms.Button();
			this.mExclusion = new System.Windows.Forms.TextBox();
			this.mExclusions = new System.Windows.Forms.ListBox();
			this.mApply = new System.Windows.Forms.Button();
			this.mCancel = new System.Windows.Forms.Button();
			this.mOK = new System.Windows.Forms.Button();
			this.mUpdateServerStatus = new System.Windows.Forms.Timer(this.components);
			this.mErrorProvider = new System.Windows.Forms.ErrorProvider(this.components);
			listenPortLabel = new System.Windows.Forms.Label();
			defaultPortLabel = new System.Windows.Forms.Label();
			portLabel = new System.Windows.Forms.Label();
			serverNameLabel = new System.Windows.Forms.Label();
			serverControlBox = new System.Windows.Forms.GroupBox();
			credits = new System.Windows.Forms.Label();
			title = new System.Windows.Forms.Label();
			about = new System.Windows.Forms.TabPage();
			exclusionsLabel = new System.Windows.Forms.Label();
			additionalParametersLabel = new System.Windows.Forms.Label();
			fullCommandLineLabel = new System.Windows.Forms.Label();
			serverControlBox.SuspendLayout();
			about.SuspendLayout();
			this.mTabControl.SuspendLayout();
			this.mSmtpServerDetailsTab.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.mPort)).BeginInit();
			this.mAdvancedTab.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.mListenPort)).BeginInit();
			this.mExclusionsTab.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.mErrorProvider)).BeginInit();
			this.SuspendLayout();
			// 
			// listenPortLabel
			// 
			listenPortLabel.AutoSize = true;
			listenPortLabel.Location = new System.Drawing.Point(6, 10);
			listenPortLabel.Name = "listenPortLabel";
			listenPortLabel.Size = new System.Drawing.Size(77, 13);
			listenPortLabel.TabIndex = 0;
			listenPortLabel.Text = "Listen on Port:";
			// 
			// defaultPortLabel
			// 
			defaultPortLabel.AutoSize = true;
			defaultPortLabel.Location = new System.Drawing.Point(111, 48);
			defaultPortLabel.Name = "defaultPortLabel";
			defaultPortLabel.Size = new System.Drawing.Size(61, 13);
			defaultPortLabel.TabIndex = 4;
			defaultPortLabel.Text = "Default: 25";
			// 
			// portLabel
			// 
			portLabel.AutoSize = true;
			portLabel.Location = new System.Drawing.Point(6, 48);
			portLabel.Name = "portLabel";
			portLabel.Size = new System.Drawing.Size(31, 13);
			portLabel.TabIndex = 2;
			portLabel.Text = "&Port:";
			// 
			// serverNameLabel
			// 
			serverNameLabel.AutoSize = true;
			serverNameLabel.Location = new System.Drawing.Point(6, 3);
			serverNameLabel.Name = "serverNameLabel";
			serverNameLabel.Size = new System.Drawing.Size(73, 13);
			serverNameLabel.TabIndex = 0;
			serverNameLabel.Text = "&Server Name:";
			// 
			// serverControlBox
			// 
			serverControlBox.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
						| System.Windows.Forms.AnchorStyles.Right)));
			serverControlBox.Controls.Add(this.mServerStatus);
			serverControlBox.Controls.Add(this.mStopServer);
			serverControlBox.Controls.Add(this.mStartServer);
			serverControlBox.Location = new System.Drawing.Point(6, 102);
			serverControlBox.Name = "serverControlBox";
			serverControlBox.Size = new System.Drawing.Size(354, 85);
			serverControlBox.TabIndex = 6;
			serverControlBox.TabStop = false;
			serverControlBox.Text = "Server Control";
			// 
			// mServerStatus
			// 
			this.mServerStatus.AutoSize = true;
			this.mServerStatus.Location = new System.Drawing.Point(6, 21);
			this.mServerStatus.Name = "mServerStatus";
			this.mServerStatus.Size = new System.Drawing.Size(85, 13);
			this.mServerStatus.TabIndex = 0;
			this.mServerStatus.Text = "Status: Stopped";
			// 
			// mStopServer
			// 
			this.mStopServer.Enabled = false;
			this.mStopServer.Location = new System.Drawing.Point(119, 47);
			this.mStopServer.Name = "mStopServer";
			this.mStopServer.Size = new System.Drawing.Size(104, 23);
			this.mStopServer.TabIndex = 2;
			this.mStopServer.Text = "Stop Server";
			this.mStopServer.UseVisualStyleBackColor = true;
			this.mStopServer.Click += new System.EventHandler(this.mStopServer_Click);
			// 
			// mStartServer
			// 
			this.mStartServer.Location = new System.Drawing.Point(9, 47);
			this.mStartServer.Name = "mStartServer";
			this.mStartServer.Size = new System.Drawing.Size(104, 23);
			this.mStartServer.TabIndex = 1;
			this.mStartServer.Text = "Start Server";
			this.mStartServer.UseVisualStyleBackColor = true;
			this.mStartServer.Click += new System.EventHandler(this.mStartServer_Click);
			// 
			// credits
			// 
			credits.AutoSize = true;
			credits.Location = new System.Drawing.Point(9, 105);
			credits.Name = "credits";
			credits.Size = new System.Drawing.Size(204, 13);
			credits.TabIndex = 2;
			credits.Text = "SMTP Proxying functionality provided by:";
			// 
			// title
			// 
			title.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			title.Location = new System.Drawing.Point(3, 7);
			title.Name = "title";
			title.Size = new System.Drawing.Size(360, 28);
			title.TabIndex = 0;
			title.Text = "Outgoing Friends";
			title.TextAlign = System.Drawing.ContentAlignment.TopCenter;
			// 
			// about
			// 
			about.Controls.Add(this.mContactLabel);
			about.Controls.Add(this.mEmailRelayLink);
			about.Controls.Add(credits);
			about.Controls.Add(title);
			about.Controls.Add(this.mVersion);
			about.Location = new System.Drawing.Point(4, 22);
			about.Name = "about";
			about.Size = new System.Drawing.Size(366, 245);
			about.TabIndex = 2;
			about.Text = "About";
			about.UseVisualStyleBackColor = true;
			// 
			// mContactLabel
			// 
			this.mContactLabel.AutoSize = true;
			this.mContactLabel.LinkArea = new System.Windows.Forms.LinkArea(3, 14);
			this.mContactLabel.LinkBehavior = System.Windows.Forms.LinkBehavior.AlwaysUnderline;
			this.mContactLabel.Location = new System.Drawing.Point(9, 59);
			this.mContactLabel.Name = "mContactLabel";
			this.mContactLabel.Size = new System.Drawing.Size(72, 18);
			this.mContactLabel.TabIndex = 4;
			this.mContactLabel.TabStop = true;
			this.mContactLabel.Text = "by Sam Porter";
			this.mContactLabel.UseCompatibleTextRendering = true;
			this.mContactLabel.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.mContactLabel_LinkClicked);
			// 
			// mEmailRelayLink
			// 
			this.mEmailRelayLink.AutoSize = true;
			this.mEmailRelayLink.LinkBehavior = System.Windows.Forms.LinkBehavior.AlwaysUnderline;
			this.mEmailRelayLink.Location = new System.Drawing.Point(28, 122);
			this.mEmailRelayLink.Name = "mEmailRelayLink";
			this.mEmailRelayLink.Size = new System.Drawing.Size(169, 13);
			this.mEmailRelayLink.TabIndex = 3;
			this.mEmailRelayLink.TabStop = true;
			this.mEmailRelayLink.Text = "http://emailrelay.sourceforge.net";
			this.mEmailRelayLink.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.mEmailRelayLink_LinkClicked);
			// 
			// mVersion
			// 
			this.mVersion.AutoSize = true;
			this.mVersion.Location = new System.Drawing.Point(9, 35);
			this.mVersion.Name = "mVersion";
			this.mVersion.Size = new System.Drawing.Size(55, 13);
			this.mVersion.TabIndex = 1;
			this.mVersion.Text = "Version: n";
			// 
			// exclusionsLabel
			// 
			exclusionsLabel.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
						| System.Windows.Forms.AnchorStyles.Right)));
			exclusionsLabel.Location = new System.Drawing.Point(6, 10);
			exclusionsLabel.Name = "exclusionsLabel";
			exclusionsLabel.Size = new System.Drawing.Size(354, 32);
			exclusionsLabel.TabIndex = 0;
			exclusionsLabel.Text = "Email addresses added to this list will not be added to the Spamihilator Friends list when you send email to them. Wildcards are allowed.";
			// 
			// additionalParametersLabel
			// 
			additionalParametersLabel.AutoSize = true;
			additionalParametersLabel.Location = new System.Drawing.Point(6, 58);
			additionalParametersLabel.Name = "additionalParametersLabel";
			additionalParametersLabel.Size = new System.Drawing.Size(170, 13);
			additionalParametersLabel.TabIndex = 3;
			additionalParametersLabel.Text = "Additional EmailRelay Parameters:";
			// 
			// fullCommandLineLabel
			// 
			fullCommandLineLabel.AutoSize = true;
			fullCommandLineLabel.Location = new System.Drawing.Point(6, 202);
			fullCommandLineLabel.Name = "fullCommandLineLabel";
			fullCommandLineLabel.Size = new System.Drawing.Size(170, 13);
			fullCommandLineLabel.TabIndex = 7;
			fullCommandLineLabel.Text = "EmailRelay command line preview:";
			// 
			// mTabControl
			// 
			this.mTabControl.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
						| System.Windows.Forms.AnchorStyles.Left)
						| System.Windows.Forms.AnchorStyles.Right)));
			this.mTabControl.Controls.Add(this.mSmtpServerDetailsTab);
			this.mTabControl.Controls.Add(this.mAdvancedTab);
			this.mTabControl.Controls.Add(this.mExclusionsTab);
			this.mTabControl.Controls.Add(about);
			this.mTabControl.Location = new System.Drawing.Point(6, 6);
			this.mTabControl.Name = "mTabControl";
			this.mTabControl.SelectedIndex = 0;
			this.mTabControl.Size = new System.Drawing.Size(374, 271);
			this.mTabControl.TabIndex = 0;
			// 
			// mSmtpServerDetailsTab
			// 
			this.mSmtpServerDetailsTab.Controls.Add(this.mUsePlainSmtp);
			this.mSmtpServerDetailsTab.Controls.Add(this.mUseSSL);
			this.mSmtpServerDetailsTab.Controls.Add(this.mUseSTARTTLS);
			this.mSmtpServerDetailsTab.Controls.Add(serverNameLabel);
			this.mSmtpServerDetailsTab.Controls.Add(this.mServerName);
			this.mSmtpServerDetailsTab.Controls.Add(portLabel);
			this.mSmtpServerDetailsTab.Controls.Add(this.mPort);
			this.mSmtpServerDetailsTab.Controls.Add(defaultPortLabel);
			this.mSmtpServerDetailsTab.Controls.Add(this.mUseAuth);
			this.mSmtpServerDetailsTab.Controls.Add(this.mUsernameLabel);
			this.mSmtpServerDetailsTab.Controls.Add(this.mUsername);
			this.mSmtpServerDetailsTab.Controls.Add(this.mPasswordLabel);
			this.mSmtpServerDetailsTab.Controls.Add(this.mPassword);
			this.mSmtpServerDetailsTab.Location = new System.Drawing.Point(4, 22);
			this.mSmtpServerDetailsTab.Name = "mSmtpServerDetailsTab";
			this.mSmtpServerDetailsTab.Padding = new System.Windows.Forms.Padding(3);
			this.mSmtpServerDetailsTab.Size = new System.Drawing.Size(366, 245);
			this.mSmtpServerDetailsTab.TabIndex = 0;
			this.mSmtpServerDetailsTab.Text = "SMTP Server Details";
			this.mSmtpServerDetailsTab.UseVisualStyleBackColor = true;
			// 
			// mUsePlainSmtp
			// 
			this.mUsePlainSmtp.AutoSize = true;
			this.mUsePlainSmtp.Location = new System.Drawing.Point(28, 174);
			this.mUsePlainSmtp.Name = "mUsePlainSmtp";
			this.mUsePlainSmtp.Size = new System.Drawing.Size(203, 17);
			this.mUsePlainSmtp.TabIndex = 10;
			this.mUsePlainSmtp.Text = "Use insecure connection (plain SMTP)";
			this.mUsePlainSmtp.UseVisualStyleBackColor = true;
			this.mUsePlainSmtp.CheckedChanged += new System.EventHandler(this.Revalidate);
			// 
			// mUseSSL
			// 
			this.mUseSSL.AutoSize = true;
			this.mUseSSL.Location = new System.Drawing.Point(28, 220);
			this.mUseSSL.Name = "mUseSSL";
			this.mUseSSL.Size = new System.Drawing.Size(182, 17);
			this.mUseSSL.TabIndex = 12;
			this.mUseSSL.Text = "Use secure connection (SSL/TLS)";
			this.mUseSSL.UseVisualStyleBackColor = true;
			this.mUseSSL.CheckedChanged += new System.EventHandler(this.Revalidate);
			// 
			// mUseSTARTTLS
			// 
			this.mUseSTARTTLS.AutoSize = true;
			this.mUseSTARTTLS.Location = new System.Drawing.Point(28, 197);
			this.mUseSTARTTLS.Name = "mUseSTARTTLS";
			this.mUseSTARTTLS.Size = new System.Drawing.Size(247, 17);
			this.mUseSTARTTLS.TabIndex = 11;
			this.mUseSTARTTLS.Text = "Use secure connection if available (STARTTLS)";
			this.mUseSTARTTLS.UseVisualStyleBackColor = true;
			this.mUseSTARTTLS.CheckedChanged += new System.EventHandler(this.Revalidate);
			// 
			// mServerName
			// 
			this.mServerName.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
						| System.Windows.Forms.AnchorStyles.Right)));
			this.mServerName.DataBindings.Add(new System.Windows.Forms.Binding("Text", global::OutgoingFriends.Configurator.Properties.Settings.Default, "ServerName", true));
			this.mServerName.Location = new System.Drawing.Point(9, 19);
			this.mServerName.Name = "mServerName";
			this.mServerName.Size = new System.Drawing.Size(340, 21);
			this.mServerName.TabIndex = 1;
			this.mServerName.Text = global::OutgoingFriends.Configurator.Properties.Settings.Default.ServerName;
			this.mServerName.TextChanged += new System.EventHandler(this.Revalidate);
			// 
			// mPort
			// 
			this.mPort.AutoSize = true;
			this.mPort.DataBindings.Add(new System.Windows.Forms.Binding("Value", global::OutgoingFriends.Configurator.Properties.Settings.Default, "ServerPort", true));
			this.mPort.Location = new System.Drawing.Point(41, 46);
			this.mPort.Maximum = new decimal(new int[] {
			65535,
			0,
			0,
			0});
			this.mPort.Name = "mPort";
			this.mPort.Size = new System.Drawing.Size(53, 21);
			this.mPort.TabIndex = 3;
			this.mPort.Value = global::OutgoingFriends.Configurator.Properties.Settings.Default.ServerPort;
			this.mPort.TextChanged += new System.EventHandler(this.Revalidate);
			// 
			// mUseAuth
			// 
			this.mUseAuth.AutoSize = true;
			this.mUseAuth.Checked = global::OutgoingFriends.Configurator.Properties.Settings.Default.UseAuth;
			this.mUseAuth.DataBindings.Add(new System.Windows.Forms.Binding("Checked", global::OutgoingFriends.Configurator.Properties.Settings.Default, "UseAuth", true));
			this.mUseAuth.Location = new System.Drawing.Point(9, 72);
			this.mUseAuth.Name = "mUseAuth";
			this.mUseAuth.Size = new System.Drawing.Size(143, 17);
			this.mUseAuth.TabIndex = 5;
			this.mUseAuth.Text = "&Use name and password";
			this.mUseAuth.UseVisualStyleBackColor = true;
			this.mUseAuth.CheckedChanged += new System.EventHandler(this.mUseAuth_CheckedChanged);
			// 
			// mUsernameLabel
			// 
			this.mUsernameLabel.AutoSize = true;
			this.mUsernameLabel.Enabled = false;
			this.mUsernameLabel.Location = new System.Drawing.Point(25, 92);
			this.mUsernameLabel.Name = "mUsernameLabel";
			this.mUsernameLabel.Size = new System.Drawing.Size(59, 13);
			this.mUsernameLabel.TabIndex = 6;
			this.mUsernameLabel.Text = "Userna&me:";
			// 
			// mUsername
			// 
			this.mUsername.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
						| System.Windows.Forms.AnchorStyles.Right)));
			this.mUsername.DataBindings.Add(new System.Windows.Forms.Binding("Text", global::OutgoingFriends.Configurator.Properties.Settings.Default, "Username", true));
			this.mUsername.Enabled = false;
			this.mUsername.Location = new System.Drawing.Point(28, 108);
			this.mUsername.Name = "mUsername";
			this.mUsername.Size = new System.Drawing.Size(321, 21);
			this.mUsername.TabIndex = 7;
			this.mUsername.Text = global::OutgoingFriends.Configurator.Properties.Settings.Default.Username;
			this.mUsername.TextChanged += new System.EventHandler(this.Revalidate);
			// 
			// mPasswordLabel
			// 
			this.mPasswordLabel.AutoSize = true;
			this.mPasswordLabel.Enabled = false;
			this.mPasswordLabel.Location = new System.Drawing.Point(25, 131);
			this.mPasswordLabel.Name = "mPasswordLabel";
			this.mPasswordLabel.Size = new System.Drawing.Size(57, 13);
			this.mPasswordLabel.TabIndex = 8;
			this.mPasswordLabel.Text = "Pass&word:";
			// 
			// mPassword
			// 
			this.mPassword.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
						| System.Windows.Forms.AnchorStyles.Right)));
			this.mPassword.DataBindings.Add(new System.Windows.Forms.Binding("Text", global::OutgoingFriends.Configurator.Properties.Settings.Default, "Password", true));
			this.mPassword.Enabled = false;
			this.mPassword.Location = new System.Drawing.Point(28, 147);
			this.mPassword.Name = "mPassword";
			this.mPassword.Size = new System.Drawing.Size(321, 21);
			this.mPassword.TabIndex = 9;
			this.mPassword.Text = global::OutgoingFriends.Configurator.Properties.Settings.Default.Password;
			this.mPassword.TextChanged += new System.EventHandler(this.Revalidate);
			// 
			// mAdvancedTab
			// 
			this.mAdvancedTab.Controls.Add(this.mCopyFullCommandLine);
			this.mAdvancedTab.Controls.Add(this.mFullCommandLine);
			this.mAdvancedTab.Controls.Add(fullCommandLineLabel);
			this.mAdvancedTab.Controls.Add(this.mAdditionalParametersHelp);
			this.mAdvancedTab.Controls.Add(additionalParametersLabel);
			this.mAdvancedTab.Controls.Add(serverControlBox);
			this.mAdvancedTab.Controls.Add(listenPortLabel);
			this.mAdvancedTab.Controls.Add(this.mAutoStart);
			this.mAdvancedTab.Controls.Add(this.mAdditionalParameters);
			this.mAdvancedTab.Controls.Add(this.mListenPort);
			this.mAdvancedTab.Location = new System.Drawing.Point(4, 22);
			this.mAdvancedTab.Name = "mAdvancedTab";
			this.mAdvancedTab.Padding = new System.Windows.Forms.Padding(3);
			this.mAdvancedTab.Size = new System.Drawing.Size(366, 245);
			this.mAdvancedTab.TabIndex = 1;
			this.mAdvancedTab.Text = "Advanced Settings";
			this.mAdvancedTab.UseVisualStyleBackColor = true;
			// 
			// mCopyFullCommandLine
			// 
			this.mCopyFullCommandLine.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.mCopyFullCommandLine.AutoSize = true;
			this.mCopyFullCommandLine.Location = new System.Drawing.Point(325, 202);
			this.mCopyFullCommandLine.Name = "mCopyFullCommandLine";
			this.mCopyFullCommandLine.Size = new System.Drawing.Size(32, 13);
			this.mCopyFullCommandLine.TabIndex = 9;
			this.mCopyFullCommandLine.TabStop = true;
			this.mCopyFullCommandLine.Text = "Copy";
			this.mCopyFullCommandLine.TextAlign = System.Drawing.ContentAlignment.TopRight;
			this.mCopyFullCommandLine.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.mCopyFullCommandLine_LinkClicked);
			// 
			// mFullCommandLine
			// 
			this.mFullCommandLine.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
						| System.Windows.Forms.AnchorStyles.Right)));
			this.mFullCommandLine.Location = new System.Drawing.Point(9, 218);
			this.mFullCommandLine.Name = "mFullCommandLine";
			this.mFullCommandLine.ReadOnly = true;
			this.mFullCommandLine.Size = new System.Drawing.Size(348, 21);
			this.mFullCommandLine.TabIndex = 8;
			// 
			// mAdditionalParametersHelp
			// 
			this.mAdditionalParametersHelp.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.mAdditionalParametersHelp.AutoSize = true;
			this.mAdditionalParametersHelp.Location = new System.Drawing.Point(329, 58);
			this.mAdditionalParametersHelp.Name = "mAdditionalParametersHelp";
			this.mAdditionalParametersHelp.Size = new System.Drawing.Size(28, 13);
			this.mAdditionalParametersHelp.TabIndex = 5;
			this.mAdditionalParametersHelp.TabStop = true;
			this.mAdditionalParametersHelp.Text = "Help";
			this.mAdditionalParametersHelp.TextAlign = System.Drawing.ContentAlignment.TopRight;
			this.mAdditionalParametersHelp.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.mAdditionalParametersHelp_LinkClicked);
			// 
			// mAutoStart
			// 
			this.mAutoStart.AutoSize = true;
			this.mAutoStart.Location = new System.Drawing.Point(9, 34);
			this.mAutoStart.Name = "mAutoStart";
			this.mAutoStart.Size = new System.Drawing.Size(119, 17);
			this.mAutoStart.TabIndex = 2;
			this.mAutoStart.Text = "Start with Windows";
			this.mAutoStart.UseVisualStyleBackColor = true;
			this.mAutoStart.CheckedChanged += new System.EventHandler(this.Revalidate);
			// 
			// mAdditionalParameters
			// 
			this.mAdditionalParameters.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
						| System.Windows.Forms.AnchorStyles.Right)));
			this.mAdditionalParameters.DataBindings.Add(new System.Windows.Forms.Binding("Text", global::OutgoingFriends.Configurator.Properties.Settings.Default, "AdditionalParameters", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
			this.mAdditionalParameters.Location = new System.Drawing.Point(9, 75);
			this.mAdditionalParameters.Name = "mAdditionalParameters";
			this.mAdditionalParameters.Size = new System.Drawing.Size(348, 21);
			this.mAdditionalParameters.TabIndex = 4;
			this.mAdditionalParameters.Text = global::OutgoingFriends.Configurator.Properties.Settings.Default.AdditionalParameters;
			this.mAdditionalParameters.TextChanged += new System.EventHandler(this.Revalidate);
			// 
			// mListenPort
			// 
			this.mListenPort.AutoSize = true;
			this.mListenPort.DataBindings.Add(new System.Windows.Forms.Binding("Value", global::OutgoingFriends.Configurator.Properties.Settings.Default, "ListenPort", true));
			this.mListenPort.Location = new System.Drawing.Point(87, 8);
			this.mListenPort.Maximum = new decimal(new int[] {
			65535,
			0,
			0,
			0});
			this.mListenPort.Name = "mListenPort";
			this.mListenPort.Size = new System.Drawing.Size(53, 21);
			this.mListenPort.TabIndex = 1;
			this.mListenPort.Value = global::OutgoingFriends.Configurator.Properties.Settings.Default.ListenPort;
			this.mListenPort.TextChanged += new System.EventHandler(this.Revalidate);
			// 
			// mExclusionsTab
			// 
			this.mExclusionsTab.Controls.Add(this.mRemoveExclusion);
			this.mExclusionsTab.Controls.Add(this.mAddExclusion);
			this.mExclusionsTab.Controls.Add(this.mExclusion);
			this.mExclusionsTab.Controls.Add(this.mExclusions);
			this.mExclusionsTab.Controls.Add(exclusionsLabel);
			this.mExclusionsTab.Location = new System.Drawing.Point(4, 22);
			this.mExclusionsTab.Name = "mExclusionsTab";
			this.mExclusionsTab.Size = new System.Drawing.Size(366, 245);
			this.mExclusionsTab.TabIndex = 3;
			this.mExclusionsTab.Text = "Exclusions";
			this.mExclusionsTab.UseVisualStyleBackColor = true;
			// 
			// mRemoveExclusion
			// 
			this.mRemoveExclusion.Enabled = false;
			this.mRemoveExclusion.Location = new System.Drawing.Point(286, 73);
			this.mRemoveExclusion.Name = "mRemoveExclusion";
			this.mRemoveExclusion.Size = new System.Drawing.Size(75, 23);
			this.mRemoveExclusion.TabIndex = 4;
			this.mRemoveExclusion.Text = "&Remove";
			this.mRemoveExclusion.UseVisualStyleBackColor = true;
			this.mRemoveExclusion.Click += new System.EventHandler(this.mRemoveExclusion_Click);
			// 
			// mAddExclusion
			// 
			this.mAddExclusion.Location = new System.Drawing.Point(285, 43);
			this.mAddExclusion.Name = "mAddExclusion";
			this.mAddExclusion.Size = new System.Drawing.Size(75, 23);
			this.mAddExclusion.TabIndex = 3;
			this.mAddExclusion.Text = "&Add";
			this.mAddExclusion.UseVisualStyleBackColor = true;
			this.mAddExclusion.Click += new System.EventHandler(this.mAddExclusion_Click);
			// 
			// mExclusion
			// 
			this.mExclusion.Location = new System.Drawing.Point(7, 45);
			this.mExclusion.Name = "mExclusion";
			this.mExclusion.Size = new System.Drawing.Size(272, 21);
			this.mExclusion.TabIndex = 2;
			this.mExclusion.TextChanged += new System.EventHandler(this.mExclusion_TextChanged);
			// 
			// mExclusions
			// 
			this.mExclusions.FormattingEnabled = true;
			this.mExclusions.Location = new System.Drawing.Point(6, 72);
			this.mExclusions.Name = "mExclusions";
			this.mExclusions.Size = new System.Drawing.Size(273, 160);
			this.mExclusions.TabIndex = 1;
			this.mExclusions.SelectedIndexChanged += new System.EventHandler(this.mExclusions_SelectedIndexChanged);
			// 
			// mApply
			// 
			this.mApply.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.mApply.Enabled = false;
			this.mApply.Location = new System.Drawing.Point(305, 283);
			this.mApply.Name = "mApply";
			this.mApply.Size = new System.Drawing.Size(75, 23);
			this.mApply.TabIndex = 3;
			this.mApply.Text = "Apply";
			this.mApply.UseVisualStyleBackColor = true;
			this.mApply.Click += new System.EventHandler(this.mApply_Click);
			// 
			// mCancel
			// 
			this.mCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.mCancel.CausesValidation = false;
			this.mCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.mCancel.Location = new System.Drawing.Point(224, 283);
			this.mCancel.Name = "mCancel";
			this.mCancel.Size = new System.Drawing.Size(75, 23);
			this.mCancel.TabIndex = 2;
			this.mCancel.Text = "Cancel";
			this.mCancel.UseVisualStyleBackColor = true;
			this.mCancel.Click += new System.EventHandler(this.mCancel_Click);
			// 
			// mOK
			// 
			this.mOK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.mOK.Location = new System.Drawing.Point(143, 283);
			this.mOK.Name = "mOK";
			this.mOK.Size = new System.Drawing.Size(75, 23);
			this.mOK.TabIndex = 1;
			this.mOK.Text = "OK";
			this.mOK.UseVisualStyleBackColor = true;
			this.mOK.Click += new System.EventHandler(this.mOK_Click);
			// 
			// mUpdateServerStatus
			// 
			this.mUpdateServerStatus.Enabled = true;
			this.mUpdateServerStatus.Interval = 1000;
			this.mUpdateServerStatus.Tick += new System.EventHandler(this.mUpdateServerStatus_Tick);
			// 
			// mErrorProvider
			// 
			this.mErrorProvider.BlinkStyle = System.Windows.Forms.ErrorBlinkStyle.NeverBlink;
			this.mErrorProvider.ContainerControl = this;
			// 
			// Configurator
			// 
			this.AcceptButton = this.mOK;
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.CancelButton = this.mCancel;
			this.ClientSize = new System.Drawing.Size(385, 313);
			this.Controls.Add(this.mOK);
			this.Controls.Add(this.mCancel);
			this.Controls.Add(this.mApply);
			this.Controls.Add(this.mTabControl);
			this.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.HelpButton = true;
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "Configurator";
			this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "Outgoing Friends Configurator";
			serverControlBox.ResumeLayout(false);
			serverControlBox.PerformLayout();
			about.ResumeLayout(false);
			about.PerformLayout();
			this.mTabControl.ResumeLayout(false);
			this.mSmtpServerDetailsTab.ResumeLayout(false);
			this.mSmtpServerDetailsTab.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.mPort)).EndInit();
			this.mAdvancedTab.ResumeLayout(false);
			this.mAdvancedTab.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.mListenPort)).EndInit();
			this.mExclusionsTab.ResumeLayout(false);
			this.mExclusionsTab.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.mErrorProvider)).EndInit();
			this.ResumeLayout(false);
		}

		private System.Windows.Forms.NumericUpDown mListenPort;
		private System.Windows.Forms.CheckBox mAutoStart;
		private System.Windows.Forms.NumericUpDown mPort;
		private System.Windows.Forms.TextBox mServerName;
		private System.Windows.Forms.TextBox mPassword;
		private System.Windows.Forms.TextBox mUsername;
		private System.Windows.Forms.CheckBox mUseAuth;
		private System.Windows.Forms.Button mApply;
		private System.Windows.Forms.Button mCancel;
		private System.Windows.Forms.Button mOK;
		private System.Windows.Forms.LinkLabel mEmailRelayLink;
		private System.Windows.Forms.Label mVersion;
		private System.Windows.Forms.Button mStartServer;
		private System.Windows.Forms.Label mServerStatus;
		private System.Windows.Forms.Button mStopServer;
		private System.Windows.Forms.Timer mUpdateServerStatus;
		private System.Windows.Forms.ErrorProvider mErrorProvider;
		private System.Windows.Forms.Label mPasswordLabel;
		private System.Windows.Forms.Label mUsernameLabel;
		private System.Windows.Forms.TabPage mSmtpServerDetailsTab;
		private System.Windows.Forms.TabPage mAdvancedTab;
		private System.Windows.Forms.TabControl mTabControl;
		private System.Windows.Forms.LinkLabel mContactLabel;
		private System.Windows.Forms.TabPage mExclusionsTab;
		private System.Windows.Forms.TextBox mExclusion;
		private System.Windows.Forms.ListBox mExclusions;
		private System.Windows.Forms.Button mRemoveExclusion;
		private System.Windows.Forms.Button mAddExclusion;
		private System.Windows.Forms.TextBox mAdditionalParameters;
		private System.Windows.Forms.LinkLabel mAdditionalParametersHelp;
		private System.Windows.Forms.TextBox mFullCommandLine;
		private System.Windows.Forms.LinkLabel mCopyFullCommandLine;
		private System.Windows.Forms.RadioButton mUseSTARTTLS;
		private System.Windows.Forms.RadioButton mUsePlainSmtp;
		private System.Windows.Forms.RadioButton mUseSSL;
	}
}
