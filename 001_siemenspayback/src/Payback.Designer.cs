namespace siemens.payback
{
	public partial class Payback
	{
		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(Payback));
			this.mainMenu1 = new System.Windows.Forms.MainMenu(this.components);
			this.menuFile = new System.Windows.Forms.MenuItem();
			this.menuOpen = new System.Windows.Forms.MenuItem();
			this.menuSave = new System.Windows.Forms.MenuItem();
			this.menuSaveAs = new System.Windows.Forms.MenuItem();
			this.menuExit = new System.Windows.Forms.MenuItem();
			this.menuReport = new System.Windows.Forms.MenuItem();
			this.menuResultsTable = new System.Windows.Forms.MenuItem();
			this.menuViewReport = new System.Windows.Forms.MenuItem();
			this.menuPrintReport = new System.Windows.Forms.MenuItem();
			this.menuTools = new System.Windows.Forms.MenuItem();
			this.menuLanguage = new System.Windows.Forms.MenuItem();
			this.menuCurrency = new System.Windows.Forms.MenuItem();
			this.menuSetup = new System.Windows.Forms.MenuItem();
			this.menuItemShowAtStartUp = new System.Windows.Forms.MenuItem();
			this.menuHelp = new System.Windows.Forms.MenuItem();
			this.menuHelp1 = new System.Windows.Forms.MenuItem();
			this.menuAbout = new System.Windows.Forms.MenuItem();
			this.logoPictureBox = new System.Windows.Forms.PictureBox();
			this.titleLabelLegalCopyRight = new System.Windows.Forms.Label();
			this.logoPanel = new System.Windows.Forms.Panel();
			this.fansRadioButtonVariableInletVane = new System.Windows.Forms.RadioButton();
			this.fansRadioButtonOutletDamper = new System.Windows.Forms.RadioButton();
			this.fansRadioButton2Speed = new System.Windows.Forms.RadioButton();
			this.fansRadioButtonBypass = new System.Windows.Forms.RadioButton();
			this.fansRadioButtonFullFlow = new System.Windows.Forms.RadioButton();
			this.fansGroupBoxHeader = new System.Windows.Forms.GroupBox();
			this.driveRadioButtonSED2WithLHT = new System.Windows.Forms.RadioButton();
			this.driveRadioButtonVSDWithDCLinkChoke = new System.Windows.Forms.RadioButton();
			this.driveRadioButtonVSDWithACLineReactor = new System.Windows.Forms.RadioButton();
			this.driveRadioButtonNoACOrDCLinkChoke = new System.Windows.Forms.RadioButton();
			this.driveGroupBoxHeader = new System.Windows.Forms.GroupBox();
			this.typeLabelHeader = new System.Windows.Forms.Label();
			this.helpPictureBox_Type = new System.Windows.Forms.PictureBox();
			this.typeRadioButtonFan = new System.Windows.Forms.RadioButton();
			this.typeRadioButtonPump = new System.Windows.Forms.RadioButton();
			this.fansPumpsPictureBox = new System.Windows.Forms.PictureBox();
			this.helpPictureBox_Drive = new System.Windows.Forms.PictureBox();
			this.typePanel = new System.Windows.Forms.Panel();
			this.usageLabelHeaderParameters = new System.Windows.Forms.Label();
			this.helpPictureBox_InputParameters = new System.Windows.Forms.PictureBox();
			this.usageLabelDaysPerYear = new System.Windows.Forms.Label();
			this.usageNumericUpDownDaysPerYear = new System.Windows.Forms.NumericUpDown();
			this.usageLabelMotorPower = new System.Windows.Forms.Label();
			this.usageNumericUpDownMotorPower = new System.Windows.Forms.NumericUpDown();
			this.usageComboBoxPowerKind = new System.Windows.Forms.ComboBox();
			this.usageCheckBoxUseStandardVaues = new System.Windows.Forms.CheckBox();
			this.usageLabelUtilityRate = new System.Windows.Forms.Label();
			this.usageNumericUpDownUtilityRate = new System.Windows.Forms.NumericUpDown();
			this.usageLabelUtilityRateCCY = new System.Windows.Forms.Label();
			this.usagePanel = new System.Windows.Forms.Panel();
			this.ticLabelInitialPurchase = new System.Windows.Forms.Label();
			this.ticTextBoxInitialPurchase = new System.Windows.Forms.TextBox();
			this.labelCCY_0 = new System.Windows.Forms.Label();
			this.ticLabelInstallation = new System.Windows.Forms.Label();
			this.ticTextBoxInstallation = new System.Windows.Forms.TextBox();
			this.labelCCY_1 = new System.Windows.Forms.Label();
			this.ticLabelDownTime = new System.Windows.Forms.Label();
			this.ticTextBoxDownTime = new System.Windows.Forms.TextBox();
			this.labelCCY_2 = new System.Windows.Forms.Label();
			this.ticLabelLabourCost = new System.Windows.Forms.Label();
			this.ticTextBoxLabourCost = new System.Windows.Forms.TextBox();
			this.labelCCY_3 = new System.Windows.Forms.Label();
			this.ticLabelTotalInvestmentCost = new System.Windows.Forms.Label();
			this.ticTextBoxTotalInvestmentCost = new System.Windows.Forms.TextBox();
			this.labelCCY_4 = new System.Windows.Forms.Label();
			this.ticGroupBoxHeader = new System.Windows.Forms.GroupBox();
			this.estimateLabelAsPercentOfEnergyCost = new System.Windows.Forms.Label();
			this.helpPictureBox_Saving = new System.Windows.Forms.PictureBox();
			this.estimateLabelReducedMaintenance = new System.Windows.Forms.Label();
			this.estimateNumericUpDownReducedMaintenance = new System.Windows.Forms.NumericUpDown();
			this.estimateLabelReducedMotorStress = new System.Windows.Forms.Label();
			this.estimateNumericUpDownReducedMotorStress = new System.Windows.Forms.NumericUpDown();
			this.estimateGroupBoxSavingsEstimate = new System.Windows.Forms.GroupBox();
			this.debugTextBox = new System.Windows.Forms.TextBox();
			this.flowLabelFlow = new System.Windows.Forms.Label();
			this.flowLabelHoursPerDay = new System.Windows.Forms.Label();
			this.helpPictureBox_Flow = new System.Windows.Forms.PictureBox();
			this.flowLabelScaleMin = new System.Windows.Forms.Label();
			this.flowLabelScaleMiddle = new System.Windows.Forms.Label();
			this.flowLabelScaleMax = new System.Windows.Forms.Label();
			this.flowPictureBoxScaleVert = new System.Windows.Forms.PictureBox();
			this.flowPictureBoxScaleBottom = new System.Windows.Forms.PictureBox();
			this.flowPictureBoxScaleMiddle = new System.Windows.Forms.PictureBox();
			this.flowPictureBoxScaleTop = new System.Windows.Forms.PictureBox();
			this.flowLabelOff = new System.Windows.Forms.Label();
			this.flowTrackBar_0 = new System.Windows.Forms.TrackBar();
			this.flowLabel_0 = new System.Windows.Forms.Label();
			this.flowLabelPerCent_1 = new System.Windows.Forms.Label();
			this.flowPictureBox_1 = new System.Windows.Forms.PictureBox();
			this.flowTrackBar_1 = new System.Windows.Forms.TrackBar();
			this.flowLabel_1 = new System.Windows.Forms.Label();
			this.flowLabelPerCent_2 = new System.Windows.Forms.Label();
			this.flowPictureBox_2 = new System.Windows.Forms.PictureBox();
			this.flowTrackBar_2 = new System.Windows.Forms.TrackBar();
			this.flowLabel_2 = new System.Windows.Forms.Label();
			this.flowLabelPerCent_3 = new System.Windows.Forms.Label();
			this.flowPictureBox_3 = new System.Windows.Forms.PictureBox();
			this.flowTrackBar_3 = new System.Windows.Forms.TrackBar();
			this.flowLabel_3 = new System.Windows.Forms.Label();
			this.flowLabelPerCent_4 = new System.Windows.Forms.Label();
			this.flowPictureBox_4 = new System.Windows.Forms.PictureBox();
			this.flowTrackBar_4 = new System.Windows.Forms.TrackBar();
			this.flowLabel_4 = new System.Windows.Forms.Label();
			this.flowLabelPerCent_5 = new System.Windows.Forms.Label();
			this.flowPictureBox_5 = new System.Windows.Forms.PictureBox();
			this.flowTrackBar_5 = new System.Windows.Forms.TrackBar();
			this.flowLabel_5 = new System.Windows.Forms.Label();
			this.flowLabelPerCent_6 = new System.Windows.Forms.Label();
			this.flowPictureBox_6 = new System.Windows.Forms.PictureBox();
			this.flowTrackBar_6 = new System.Windows.Forms.TrackBar();
			this.flowLabel_6 = new System.Windows.Forms.Label();
			this.flowLabelPerCent_7 = new System.Windows.Forms.Label();
			this.flowPictureBox_7 = new System.Windows.Forms.PictureBox();
			this.flowTrackBar_7 = new System.Windows.Forms.TrackBar();
			this.flowLabel_7 = new System.Windows.Forms.Label();
			this.flowLabelPerCent_8 = new System.Windows.Forms.Label();
			this.flowPictureBox_8 = new System.Windows.Forms.PictureBox();
			this.flowTrackBar_8 = new System.Windows.Forms.TrackBar();
			this.flowLabel_8 = new System.Windows.Forms.Label();
			this.flowLabelPerCent_9 = new System.Windows.Forms.Label();
			this.flowPictureBox_9 = new System.Windows.Forms.PictureBox();
			this.flowTrackBar_9 = new System.Windows.Forms.TrackBar();
			this.flowLabel_9 = new System.Windows.Forms.Label();
			this.flowLabelPerCent_10 = new System.Windows.Forms.Label();
			this.flowPictureBox_10 = new System.Windows.Forms.PictureBox();
			this.flowTrackBar_10 = new System.Windows.Forms.TrackBar();
			this.flowLabel_10 = new System.Windows.Forms.Label();
			this.panelFlow = new System.Windows.Forms.Panel();
			this.costLabelVariableInletVane = new System.Windows.Forms.Label();
			this.costLabelVariableInletVaneResult = new System.Windows.Forms.Label();
			this.costLabelVariableSpeedDrive = new System.Windows.Forms.Label();
			this.costLabelVariableSpeedDriveResult = new System.Windows.Forms.Label();
			this.pictureBoxHR_0 = new System.Windows.Forms.PictureBox();
			this.costLabelEnergySavings = new System.Windows.Forms.Label();
			this.costLabelEnergySavingsResult = new System.Windows.Forms.Label();
			this.labelCCY_5 = new System.Windows.Forms.Label();
			this.costGroupBoxHeader = new System.Windows.Forms.GroupBox();
			this.investLabelReturnOnInvestment = new System.Windows.Forms.Label();
			this.investLabelReturnOnInvestmentResult = new System.Windows.Forms.Label();
			this.investLabelPaybackPeriod = new System.Windows.Forms.Label();
			this.investLabelPaybackPeriodResult = new System.Windows.Forms.Label();
			this.investGroupBoxHeader = new System.Windows.Forms.GroupBox();
			this.savingLabelEnergySaving = new System.Windows.Forms.Label();
			this.savingLabelEnergySavingResult = new System.Windows.Forms.Label();
			this.savingLabelOtherPotentialSaving = new System.Windows.Forms.Label();
			this.savingLabelImprovedPowerFactor = new System.Windows.Forms.Label();
			this.savingLabelImprovedPowerFactorResult = new System.Windows.Forms.Label();
			this.savingLabelReducedMaintenance = new System.Windows.Forms.Label();
			this.savingLabelReducedMaintenanceResult = new System.Windows.Forms.Label();
			this.savingLabelReducedMotorStress = new System.Windows.Forms.Label();
			this.savingLabelReducedMotorStressResult = new System.Windows.Forms.Label();
			this.pictureBoxHR_1 = new System.Windows.Forms.PictureBox();
			this.savingLabelTotalYearlySavings = new System.Windows.Forms.Label();
			this.savingLabelTotalYearlySavingsResult = new System.Windows.Forms.Label();
			this.labelCCY_6 = new System.Windows.Forms.Label();
			this.savingGroupBoxHeader = new System.Windows.Forms.GroupBox();
			this.resultEnergyGraph = new siemens.payback.EnergyGraph();
			this.graphicPanel = new System.Windows.Forms.Panel();
			this.resultLabelHeader = new System.Windows.Forms.Label();
			this.pictureBoxHR_2 = new System.Windows.Forms.PictureBox();
			this.panelResult = new System.Windows.Forms.Panel();
			this.saveFileDialog = new System.Windows.Forms.SaveFileDialog();
			this.openFileDialog = new System.Windows.Forms.OpenFileDialog();
			this.printDocument = new System.Drawing.Printing.PrintDocument();
			this.printDialog = new System.Windows.Forms.PrintDialog();
			((System.ComponentModel.ISupportInitialize)(this.usageNumericUpDownDaysPerYear)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.usageNumericUpDownMotorPower)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.usageNumericUpDownUtilityRate)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.estimateNumericUpDownReducedMaintenance)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.estimateNumericUpDownReducedMotorStress)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.flowTrackBar_0)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.flowTrackBar_1)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.flowTrackBar_2)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.flowTrackBar_3)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.flowTrackBar_4)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.flowTrackBar_5)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.flowTrackBar_6)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.flowTrackBar_7)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.flowTrackBar_8)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.flowTrackBar_9)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.flowTrackBar_10)).BeginInit();
			this.logoPanel.SuspendLayout();
			this.fansGroupBoxHeader.SuspendLayout();
			this.driveGroupBoxHeader.SuspendLayout();
			this.typePanel.SuspendLayout();
			this.usagePanel.SuspendLayout();
			this.ticGroupBoxHeader.SuspendLayout();
			this.estimateGroupBoxSavingsEstimate.SuspendLayout();
			this.panelFlow.SuspendLayout();
			this.costGroupBoxHeader.SuspendLayout();
			this.investGroupBoxHeader.SuspendLayout();
			this.savingGroupBoxHeader.SuspendLayout();
			this.graphicPanel.SuspendLayout();
			this.panelResult.SuspendLayout();
			this.SuspendLayout();
			// 
			// mainMenu1
			// 
			this.mainMenu1.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
														this.menuFile,
														this.menuReport,
														this.menuTools,
														this.menuHelp});
			// 
			// menuFile
			// 
			this.menuFile.Index = 0;
			this.menuFile.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
														this.menuOpen,
														this.menuSave,
														this.menuSaveAs,
														this.menuExit});
			this.menuFile.Text = "menu.file";
			// 
			// menuOpen
			// 
			this.menuOpen.Index = 0;
			this.menuOpen.Shortcut = System.Windows.Forms.Shortcut.CtrlO;
			this.menuOpen.Text = "menu.open";
			this.menuOpen.Click += new System.EventHandler(this.menuOpen_Click);
			// 
			// menuSave
			// 
			this.menuSave.Index = 1;
			this.menuSave.Shortcut = System.Windows.Forms.Shortcut.CtrlS;
			this.menuSave.Text = "menu.save";
			this.menuSave.Click += new System.EventHandler(this.menuSave_Click);
			// 
			// menuSaveAs
			// 
			this.menuSaveAs.Index = 2;
			this.menuSaveAs.Text = "menu.saveAs";
			this.menuSaveAs.Click += new System.EventHandler(this.menuSaveAs_Click);
			// 
			// menuExit
			// 
			this.menuExit.Index = 3;
			this.menuExit.Text = "menu.exit";
			this.menuExit.Click += new System.EventHandler(this.menuExit_Click);
			// 
			// menuReport
			// 
			this.menuReport.Index = 1;
			this.menuReport.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
														this.menuResultsTable,
														this.menuViewReport,
														this.menuPrintReport});
			this.menuReport.Text = "menu.report";
			// 
			// menuResultsTable
			// 
			this.menuResultsTable.Index = 0;
			this.menuResultsTable.Text = "menu.resultsTable";
			this.menuResultsTable.Click += new System.EventHandler(this.menuResultsTable_Click);
			// 
			// menuViewReport
			// 
			this.menuViewReport.Index = 1;
			this.menuViewReport.Text = "menu.viewReport";
			this.menuViewReport.Click += new System.EventHandler(this.menuViewReport_Click);
			// 
			// menuPrintReport
			// 
			this.menuPrintReport.Index = 2;
			this.menuPrintReport.Shortcut = System.Windows.Forms.Shortcut.CtrlP;
			this.menuPrintReport.Text = "menu.printReport";
			this.menuPrintReport.Click += new System.EventHandler(this.menuPrintReport_Click);
			// 
			// menuTools
			// 
			this.menuTools.Index = 2;
			this.menuTools.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
														this.menuLanguage,
														this.menuCurrency,
														this.menuSetup,
														this.menuItemShowAtStartUp});
			this.menuTools.Text = "menu.tools";
			// 
			// menuLanguage
			// 
			this.menuLanguage.Index = 0;
			this.menuLanguage.Text = "menu.language";
			// 
			// menuCurrency
			// 
			this.menuCurrency.Index = 1;
			this.menuCurrency.Text = "menu.currency";
			// 
			// menuSetup
			// 
			this.menuSetup.Index = 2;
			this.menuSetup.Text = "menu.setup";
			this.menuSetup.Click += new System.EventHandler(this.menuSetup_Click);
			// 
			// menuItemShowAtStartUp
			// 
			this.menuItemShowAtStartUp.Index = 3;
			this.menuItemShowAtStartUp.Text = "about.checkBoxShowAtStartUp";
			this.menuItemShowAtStartUp.Click += new System.EventHandler(this.menuItemShowAtStartUp_Click);
			// 
			// menuHelp
			// 
			this.menuHelp.Index = 3;
			this.menuHelp.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
														this.menuHelp1,
														this.menuAbout});
			this.menuHelp.Text = "menu.help";
			// 
			// menuHelp1
			// 
			this.menuHelp1.Index = 0;
			this.menuHelp1.Shortcut = System.Windows.Forms.Shortcut.F1;
			this.menuHelp1.Text = "menu.help";
			this.menuHelp1.Click += new System.EventHandler(this.menuHelp1_Click);
			// 
			// menuAbout
			// 
			this.menuAbout.Index = 1;
			this.menuAbout.Text = "menu.about";
			this.menuAbout.Click += new System.EventHandler(this.menuAbout_Click);
			// 
			// logoPictureBox
			// 
			this.logoPictureBox.Image = ((System.Drawing.Image)(resources.GetObject("logoPictureBox.Image")));
			this.logoPictureBox.Location = new System.Drawing.Point(8, 4);
			this.logoPictureBox.Name = "logoPictureBox";
			this.logoPictureBox.Size = new System.Drawing.Size(110, 24);
			this.logoPictureBox.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
			this.logoPictureBox.TabStop = false;
			// 
			// titleLabelLegalCopyRight
			// 
			this.titleLabelLegalCopyRight.Location = new System.Drawing.Point(560, 8);
			this.titleLabelLegalCopyRight.Name = "titleLabelLegalCopyRight";
			this.titleLabelLegalCopyRight.Size = new System.Drawing.Size(424, 20);
			this.titleLabelLegalCopyRight.Text = "title.labelLegalCopyRight";
			this.titleLabelLegalCopyRight.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// logoPanel
			// 
			this.logoPanel.Controls.AddRange(new System.Windows.Forms.Control[] {
														this.logoPictureBox,
														this.titleLabelLegalCopyRight});
			this.logoPanel.BackColor = System.Drawing.Color.White;
			this.logoPanel.Location = new System.Drawing.Point(0, 0);
			this.logoPanel.Name = "logoPanel";
			this.logoPanel.Size = new System.Drawing.Size(992, 32);
			// 
			// fansRadioButtonVariableInletVane
			// 
			this.fansRadioButtonVariableInletVane.Checked = true;
			this.fansRadioButtonVariableInletVane.Location = new System.Drawing.Point(8, 18);
			this.fansRadioButtonVariableInletVane.Name = "fansRadioButtonVariableInletVane";
			this.fansRadioButtonVariableInletVane.Size = new System.Drawing.Size(216, 22);
			this.fansRadioButtonVariableInletVane.TabIndex = 1;
			this.fansRadioButtonVariableInletVane.Text = "fans.radioButtonVariableInletVane";
			this.fansRadioButtonVariableInletVane.CheckedChanged += new System.EventHandler(this.fansRadioButton_CheckedChanged);
			// 
			// fansRadioButtonOutletDamper
			// 
			this.fansRadioButtonOutletDamper.Location = new System.Drawing.Point(8, 42);
			this.fansRadioButtonOutletDamper.Name = "fansRadioButtonOutletDamper";
			this.fansRadioButtonOutletDamper.Size = new System.Drawing.Size(216, 22);
			this.fansRadioButtonOutletDamper.TabIndex = 2;
			this.fansRadioButtonOutletDamper.Text = "fans.radioButtonOutletDamper";
			this.fansRadioButtonOutletDamper.CheckedChanged += new System.EventHandler(this.fansRadioButton_CheckedChanged);
			// 
			// fansRadioButton2Speed
			// 
			this.fansRadioButton2Speed.Location = new System.Drawing.Point(8, 66);
			this.fansRadioButton2Speed.Name = "fansRadioButton2Speed";
			this.fansRadioButton2Speed.Size = new System.Drawing.Size(216, 22);
			this.fansRadioButton2Speed.TabIndex = 3;
			this.fansRadioButton2Speed.Text = "fans.radioButton2Speed";
			this.fansRadioButton2Speed.CheckedChanged += new System.EventHandler(this.fansRadioButton_CheckedChanged);
			// 
			// fansRadioButtonBypass
			// 
			this.fansRadioButtonBypass.Location = new System.Drawing.Point(8, 90);
			this.fansRadioButtonBypass.Name = "fansRadioButtonBypass";
			this.fansRadioButtonBypass.Size = new System.Drawing.Size(216, 22);
			this.fansRadioButtonBypass.TabIndex = 4;
			this.fansRadioButtonBypass.Text = "fans.radioButtonBypass";
			this.fansRadioButtonBypass.CheckedChanged += new System.EventHandler(this.fansRadioButton_CheckedChanged);
			// 
			// fansRadioButtonFullFlow
			// 
			this.fansRadioButtonFullFlow.Location = new System.Drawing.Point(8, 114);
			this.fansRadioButtonFullFlow.Name = "fansRadioButtonFullFlow";
			this.fansRadioButtonFullFlow.Size = new System.Drawing.Size(216, 22);
			this.fansRadioButtonFullFlow.TabIndex = 5;
			this.fansRadioButtonFullFlow.Text = "fans.radioButtonFullFlow";
			this.fansRadioButtonFullFlow.CheckedChanged += new System.EventHandler(this.fansRadioButton_CheckedChanged);
			// 
			// fansGroupBoxHeader
			// 
			this.fansGroupBoxHeader.Controls.AddRange(new System.Windows.Forms.Control[] {
														this.fansRadioButtonVariableInletVane,
														this.fansRadioButtonOutletDamper,
														this.fansRadioButton2Speed,
														this.fansRadioButtonBypass,
														this.fansRadioButtonFullFlow});
			this.fansGroupBoxHeader.Location = new System.Drawing.Point(8, 52);
			this.fansGroupBoxHeader.Name = "fansGroupBoxHeader";
			this.fansGroupBoxHeader.Size = new System.Drawing.Size(232, 142);
			this.fansGroupBoxHeader.Text = "fans.GroupBoxHeader";
			// 
			// driveRadioButtonSED2WithLHT
			// 
			this.driveRadioButtonSED2WithLHT.Checked = true;
			this.driveRadioButtonSED2WithLHT.Location = new System.Drawing.Point(8, 18);
			this.driveRadioButtonSED2WithLHT.Name = "driveRadioButtonSED2WithLHT";
			this.driveRadioButtonSED2WithLHT.Size = new System.Drawing.Size(216, 28);
			this.driveRadioButtonSED2WithLHT.TabIndex = 6;
			this.driveRadioButtonSED2WithLHT.Text = "drive.radioButtonSED2WithLHT";
			this.driveRadioButtonSED2WithLHT.CheckedChanged += new System.EventHandler(this.driveRadioButton_CheckedChanged);
			// 
			// driveRadioButtonVSDWithDCLinkChoke
			// 
			this.driveRadioButtonVSDWithDCLinkChoke.Location = new System.Drawing.Point(8, 48);
			this.driveRadioButtonVSDWithDCLinkChoke.Name = "driveRadioButtonVSDWithDCLinkChoke";
			this.driveRadioButtonVSDWithDCLinkChoke.Size = new System.Drawing.Size(216, 28);
			this.driveRadioButtonVSDWithDCLinkChoke.TabIndex = 7;
			this.driveRadioButtonVSDWithDCLinkChoke.Text = "drive.radioButtonVSDWithDCLinkChoke";
			this.driveRadioButtonVSDWithDCLinkChoke.CheckedChanged += new System.EventHandler(this.driveRadioButton_CheckedChanged);
			// 
			// driveRadioButtonVSDWithACLineReactor
			// 
			this.driveRadioButtonVSDWithACLineReactor.Location = new System.Drawing.Point(8, 78);
			this.driveRadioButtonVSDWithACLineReactor.Name = "driveRadioButtonVSDWithACLineReactor";
			this.driveRadioButtonVSDWithACLineReactor.Size = new System.Drawing.Size(216, 28);
			this.driveRadioButtonVSDWithACLineReactor.TabIndex = 8;
			this.driveRadioButtonVSDWithACLineReactor.Text = "drive.radioButtonVSDWithACLineReactor";
			this.driveRadioButtonVSDWithACLineReactor.CheckedChanged += new System.EventHandler(this.driveRadioButton_CheckedChanged);
			// 
			// driveRadioButtonNoACOrDCLinkChoke
			// 
			this.driveRadioButtonNoACOrDCLinkChoke.Location = new System.Drawing.Point(8, 108);
			this.driveRadioButtonNoACOrDCLinkChoke.Name = "driveRadioButtonNoACOrDCLinkChoke";
			this.driveRadioButtonNoACOrDCLinkChoke.Size = new System.Drawing.Size(216, 28);
			this.driveRadioButtonNoACOrDCLinkChoke.TabIndex = 9;
			this.driveRadioButtonNoACOrDCLinkChoke.Text = "drive.radioButtonNoACOrDCLinkChoke";
			this.driveRadioButtonNoACOrDCLinkChoke.CheckedChanged += new System.EventHandler(this.driveRadioButton_CheckedChanged);
			// 
			// driveGroupBoxHeader
			// 
			this.driveGroupBoxHeader.Controls.AddRange(new System.Windows.Forms.Control[] {
														this.driveRadioButtonSED2WithLHT,
														this.driveRadioButtonVSDWithDCLinkChoke,
														this.driveRadioButtonVSDWithACLineReactor,
														this.driveRadioButtonNoACOrDCLinkChoke});
			this.driveGroupBoxHeader.Location = new System.Drawing.Point(248, 52);
			this.driveGroupBoxHeader.Name = "driveGroupBoxHeader";
			this.driveGroupBoxHeader.Size = new System.Drawing.Size(232, 142);
			this.driveGroupBoxHeader.Text = "drive.groupBoxHeader";
			// 
			// typeLabelHeader
			// 
			this.typeLabelHeader.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.typeLabelHeader.Location = new System.Drawing.Point(8, 4);
			this.typeLabelHeader.Name = "typeLabelHeader";
			this.typeLabelHeader.Size = new System.Drawing.Size(200, 20);
			this.typeLabelHeader.Text = "type.labelHeader";
			// 
			// helpPictureBox_Type
			// 
			this.helpPictureBox_Type.Image = ((System.Drawing.Image)(resources.GetObject("helpPictureBox_Type.Image")));
			this.helpPictureBox_Type.Location = new System.Drawing.Point(464, 4);
			this.helpPictureBox_Type.Name = "helpPictureBox_Type";
			this.helpPictureBox_Type.Size = new System.Drawing.Size(16, 16);
			this.helpPictureBox_Type.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
			this.helpPictureBox_Type.TabStop = false;
			// 
			// typeRadioButtonFan
			// 
			this.typeRadioButtonFan.Checked = true;
			this.typeRadioButtonFan.Location = new System.Drawing.Point(16, 26);
			this.typeRadioButtonFan.Name = "typeRadioButtonFan";
			this.typeRadioButtonFan.Size = new System.Drawing.Size(110, 22);
			this.typeRadioButtonFan.TabIndex = 10;
			this.typeRadioButtonFan.Text = "type.radioButtonFan";
			this.typeRadioButtonFan.CheckedChanged += new System.EventHandler(this.typeRadioButtonFan_CheckedChanged);
			// 
			// typeRadioButtonPump
			// 
			this.typeRadioButtonPump.Location = new System.Drawing.Point(136, 26);
			this.typeRadioButtonPump.Name = "typeRadioButtonPump";
			this.typeRadioButtonPump.Size = new System.Drawing.Size(110, 22);
			this.typeRadioButtonPump.TabIndex = 11;
			this.typeRadioButtonPump.Text = "type.radioButtonPump";
			this.typeRadioButtonPump.CheckedChanged += new System.EventHandler(this.typeRadioButtonFan_CheckedChanged);
			// 
			// fansPumpsPictureBox
			// 
			this.fansPumpsPictureBox.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.fansPumpsPictureBox.Cursor = System.Windows.Forms.Cursors.Hand;
			this.fansPumpsPictureBox.Image = ((System.Drawing.Image)(resources.GetObject("fansPumpsPictureBox.Image")));
			this.fansPumpsPictureBox.Location = new System.Drawing.Point(416, 4);
			this.fansPumpsPictureBox.Name = "fansPumpsPictureBox";
			this.fansPumpsPictureBox.Size = new System.Drawing.Size(40, 44);
			this.fansPumpsPictureBox.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
			this.fansPumpsPictureBox.TabStop = false;
			this.fansPumpsPictureBox.Click += new System.EventHandler(this.fansPumpsPictureBox_Click);
			// 
			// helpPictureBox_Drive
			// 
			this.helpPictureBox_Drive.Image = ((System.Drawing.Image)(resources.GetObject("helpPictureBox_Drive.Image")));
			this.helpPictureBox_Drive.Location = new System.Drawing.Point(464, 56);
			this.helpPictureBox_Drive.Name = "helpPictureBox_Drive";
			this.helpPictureBox_Drive.Size = new System.Drawing.Size(16, 16);
			this.helpPictureBox_Drive.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
			this.helpPictureBox_Drive.TabStop = false;
			// 
			// typePanel
			// 
			this.typePanel.Controls.AddRange(new System.Windows.Forms.Control[] {
														this.typeLabelHeader,
														this.helpPictureBox_Type,
														this.typeRadioButtonFan,
														this.typeRadioButtonPump,
														this.fansPumpsPictureBox,
														this.helpPictureBox_Drive,
														this.fansGroupBoxHeader,
														this.driveGroupBoxHeader});
			this.typePanel.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.typePanel.Location = new System.Drawing.Point(4, 36);
			this.typePanel.Name = "typePanel";
			this.typePanel.Size = new System.Drawing.Size(488, 198);
			// 
			// usageLabelHeaderParameters
			// 
			this.usageLabelHeaderParameters.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.usageLabelHeaderParameters.Location = new System.Drawing.Point(8, 4);
			this.usageLabelHeaderParameters.Name = "usageLabelHeaderParameters";
			this.usageLabelHeaderParameters.Size = new System.Drawing.Size(200, 20);
			this.usageLabelHeaderParameters.Text = "usage.labelHeaderParameters";
			// 
			// helpPictureBox_InputParameters
			// 
			this.helpPictureBox_InputParameters.Image = ((System.Drawing.Image)(resources.GetObject("helpPictureBox_InputParameters.Image")));
			this.helpPictureBox_InputParameters.Location = new System.Drawing.Point(464, 4);
			this.helpPictureBox_InputParameters.Name = "helpPictureBox_InputParameters";
			this.helpPictureBox_InputParameters.Size = new System.Drawing.Size(16, 16);
			this.helpPictureBox_InputParameters.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
			this.helpPictureBox_InputParameters.TabStop = false;
			// 
			// usageLabelDaysPerYear
			// 
			this.usageLabelDaysPerYear.Location = new System.Drawing.Point(8, 28);
			this.usageLabelDaysPerYear.Name = "usageLabelDaysPerYear";
			this.usageLabelDaysPerYear.Size = new System.Drawing.Size(200, 20);
			this.usageLabelDaysPerYear.Text = "usage.labelDaysPerYear";
			// 
			// usageNumericUpDownDaysPerYear
			// 
			this.usageNumericUpDownDaysPerYear.Location = new System.Drawing.Point(216, 28);
			this.usageNumericUpDownDaysPerYear.Maximum = new decimal(new int[] {366, 0, 0, 0});
			this.usageNumericUpDownDaysPerYear.Minimum = new decimal(new int[] {1, 0, 0, 0});
			this.usageNumericUpDownDaysPerYear.Name = "usageNumericUpDownDaysPerYear";
			this.usageNumericUpDownDaysPerYear.Size = new System.Drawing.Size(80, 20);
			this.usageNumericUpDownDaysPerYear.TabIndex = 12;
			this.usageNumericUpDownDaysPerYear.Value = new decimal(new int[] {365, 0, 0, 0});
			this.usageNumericUpDownDaysPerYear.ValueChanged += new System.EventHandler(this.UpdateResultByEvent);
			// 
			// usageLabelMotorPower
			// 
			this.usageLabelMotorPower.Location = new System.Drawing.Point(8, 54);
			this.usageLabelMotorPower.Name = "usageLabelMotorPower";
			this.usageLabelMotorPower.Size = new System.Drawing.Size(200, 20);
			this.usageLabelMotorPower.Text = "usage.labelMotorPower";
			// 
			// usageNumericUpDownMotorPower
			// 
			this.usageNumericUpDownMotorPower.DecimalPlaces = 2;
			this.usageNumericUpDownMotorPower.Location = new System.Drawing.Point(216, 54);
			this.usageNumericUpDownMotorPower.Maximum = new decimal(new int[] {10000, 0, 0, 0});
			this.usageNumericUpDownMotorPower.Minimum = new decimal(new int[] {0, 0, 0, 0});
			this.usageNumericUpDownMotorPower.Name = "usageNumericUpDownMotorPower";
			this.usageNumericUpDownMotorPower.Size = new System.Drawing.Size(80, 20);
			this.usageNumericUpDownMotorPower.TabIndex = 13;
			this.usageNumericUpDownMotorPower.Value = new decimal(new int[] {10, 0, 0, 0});
			this.usageNumericUpDownMotorPower.ValueChanged += new System.EventHandler(this.UpdateResultByEvent);
			this.usageNumericUpDownMotorPower.MouseDown += new System.Windows.Forms.MouseEventHandler(this.usageNumericUpDownMotorPower_MouseDown);
			this.usageNumericUpDownMotorPower.KeyUp += new System.Windows.Forms.KeyEventHandler(this.usageNumericUpDownMotorPower_KeyUp);
			// 
			// usageComboBoxPowerKind
			// 
			this.usageComboBoxPowerKind.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.usageComboBoxPowerKind.Location = new System.Drawing.Point(304, 54);
			this.usageComboBoxPowerKind.Name = "usageComboBoxPowerKind";
			this.usageComboBoxPowerKind.Size = new System.Drawing.Size(56, 21);
			this.usageComboBoxPowerKind.TabIndex = 14;
			this.usageComboBoxPowerKind.SelectedIndexChanged += new System.EventHandler(this.usageComboBoxPowerKind_SelectedIndexChanged);
			// 
			// usageCheckBoxUseStandardVaues
			// 
			this.usageCheckBoxUseStandardVaues.Location = new System.Drawing.Point(368, 54);
			this.usageCheckBoxUseStandardVaues.Name = "usageCheckBoxUseStandardVaues";
			this.usageCheckBoxUseStandardVaues.Size = new System.Drawing.Size(116, 22);
			this.usageCheckBoxUseStandardVaues.TabIndex = 15;
			this.usageCheckBoxUseStandardVaues.Text = "usage.checkBoxUseStandardValues";
			// 
			// usageLabelUtilityRate
			// 
			this.usageLabelUtilityRate.Location = new System.Drawing.Point(8, 80);
			this.usageLabelUtilityRate.Name = "usageLabelUtilityRate";
			this.usageLabelUtilityRate.Size = new System.Drawing.Size(200, 20);
			this.usageLabelUtilityRate.Text = "usage.labelUtilityRate";
			// 
			// usageNumericUpDownUtilityRate
			// 
			this.usageNumericUpDownUtilityRate.DecimalPlaces = 3;
			this.usageNumericUpDownUtilityRate.Increment = new decimal(new int[] {1, 0, 0, 196608});
			this.usageNumericUpDownUtilityRate.Location = new System.Drawing.Point(216, 80);
			this.usageNumericUpDownUtilityRate.Maximum = new decimal(new int[] {100, 0, 0, 0});
			this.usageNumericUpDownUtilityRate.Name = "usageNumericUpDownUtilityRate";
			this.usageNumericUpDownUtilityRate.Size = new System.Drawing.Size(80, 20);
			this.usageNumericUpDownUtilityRate.TabIndex = 16;
			this.usageNumericUpDownUtilityRate.Value = new decimal(new int[] {150, 0, 0, 196608});
			this.usageNumericUpDownUtilityRate.ValueChanged += new System.EventHandler(this.UpdateResultByEvent);
			// 
			// usageLabelUtilityRateCCY
			// 
			this.usageLabelUtilityRateCCY.Location = new System.Drawing.Point(304, 80);
			this.usageLabelUtilityRateCCY.Name = "usageLabelUtilityRateCCY";
			this.usageLabelUtilityRateCCY.Size = new System.Drawing.Size(176, 20);
			this.usageLabelUtilityRateCCY.Text = "usage.labelUtilityRateCCY";
			// 
			// usagePanel
			// 
			this.usagePanel.Controls.AddRange(new System.Windows.Forms.Control[] {
														this.usageLabelHeaderParameters,
														this.helpPictureBox_InputParameters,
														this.usageLabelDaysPerYear,
														this.usageNumericUpDownDaysPerYear,
														this.usageLabelMotorPower,
														this.usageNumericUpDownMotorPower,
														this.usageComboBoxPowerKind,
														this.usageCheckBoxUseStandardVaues,
														this.usageLabelUtilityRate,
														this.usageNumericUpDownUtilityRate,
														this.usageLabelUtilityRateCCY});
			this.usagePanel.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.usagePanel.Location = new System.Drawing.Point(4, 238);
			this.usagePanel.Name = "usagePanel";
			this.usagePanel.Size = new System.Drawing.Size(488, 108);
			// 
			// ticLabelInitialPurchase
			// 
			this.ticLabelInitialPurchase.Location = new System.Drawing.Point(8, 18);
			this.ticLabelInitialPurchase.Name = "ticLabelInitialPurchase";
			this.ticLabelInitialPurchase.Size = new System.Drawing.Size(200, 20);
			this.ticLabelInitialPurchase.Text = "tic.labelInitialPurchase";
			// 
			// ticTextBoxInitialPurchase
			// 
			this.ticTextBoxInitialPurchase.Location = new System.Drawing.Point(216, 18);
			this.ticTextBoxInitialPurchase.Name = "ticTextBoxInitialPurchase";
			this.ticTextBoxInitialPurchase.Size = new System.Drawing.Size(96, 20);
			this.ticTextBoxInitialPurchase.TabIndex = 17;
			this.ticTextBoxInitialPurchase.Text = "0";
			this.ticTextBoxInitialPurchase.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.ticTextBoxInitialPurchase.TextChanged += new System.EventHandler(this.ticTextBox_TextChanged);
			// 
			// labelCCY_0
			// 
			this.labelCCY_0.Location = new System.Drawing.Point(320, 18);
			this.labelCCY_0.Name = "labelCCY_0";
			this.labelCCY_0.Size = new System.Drawing.Size(48, 20);
			this.labelCCY_0.Text = "CCY";
			// 
			// ticLabelInstallation
			// 
			this.ticLabelInstallation.Location = new System.Drawing.Point(8, 42);
			this.ticLabelInstallation.Name = "ticLabelInstallation";
			this.ticLabelInstallation.Size = new System.Drawing.Size(200, 20);
			this.ticLabelInstallation.Text = "tic.labelInstallation";
			// 
			// ticTextBoxInstallation
			// 
			this.ticTextBoxInstallation.Location = new System.Drawing.Point(216, 42);
			this.ticTextBoxInstallation.Name = "ticTextBoxInstallation";
			this.ticTextBoxInstallation.Size = new System.Drawing.Size(96, 20);
			this.ticTextBoxInstallation.TabIndex = 18;
			this.ticTextBoxInstallation.Text = "0";
			this.ticTextBoxInstallation.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.ticTextBoxInstallation.TextChanged += new System.EventHandler(this.ticTextBox_TextChanged);
			// 
			// labelCCY_1
			// 
			this.labelCCY_1.Location = new System.Drawing.Point(320, 42);
			this.labelCCY_1.Name = "labelCCY_1";
			this.labelCCY_1.Size = new System.Drawing.Size(48, 20);
			this.labelCCY_1.Text = "CCY";
			// 
			// ticLabelDownTime
			// 
			this.ticLabelDownTime.Location = new System.Drawing.Point(8, 66);
			this.ticLabelDownTime.Name = "ticLabelDownTime";
			this.ticLabelDownTime.Size = new System.Drawing.Size(200, 20);
			this.ticLabelDownTime.Text = "tic.labelDownTime";
			// 
			// ticTextBoxDownTime
			// 
			this.ticTextBoxDownTime.Location = new System.Drawing.Point(216, 66);
			this.ticTextBoxDownTime.Name = "ticTextBoxDownTime";
			this.ticTextBoxDownTime.Size = new System.Drawing.Size(96, 20);
			this.ticTextBoxDownTime.TabIndex = 19;
			this.ticTextBoxDownTime.Text = "0";
			this.ticTextBoxDownTime.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.ticTextBoxDownTime.TextChanged += new System.EventHandler(this.ticTextBox_TextChanged);
			// 
			// labelCCY_2
			// 
			this.labelCCY_2.Location = new System.Drawing.Point(320, 66);
			this.labelCCY_2.Name = "labelCCY_2";
			this.labelCCY_2.Size = new System.Drawing.Size(48, 20);
			this.labelCCY_2.Text = "CCY";
			// 
			// ticLabelLabourCost
			// 
			this.ticLabelLabourCost.Location = new System.Drawing.Point(8, 90);
			this.ticLabelLabourCost.Name = "ticLabelLabourCost";
			this.ticLabelLabourCost.Size = new System.Drawing.Size(200, 20);
			this.ticLabelLabourCost.Text = "tic.labelLabourCost";
			// 
			// ticTextBoxLabourCost
			// 
			this.ticTextBoxLabourCost.Location = new System.Drawing.Point(216, 90);
			this.ticTextBoxLabourCost.Name = "ticTextBoxLabourCost";
			this.ticTextBoxLabourCost.Size = new System.Drawing.Size(96, 20);
			this.ticTextBoxLabourCost.TabIndex = 20;
			this.ticTextBoxLabourCost.Text = "0";
			this.ticTextBoxLabourCost.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.ticTextBoxLabourCost.TextChanged += new System.EventHandler(this.ticTextBox_TextChanged);
			// 
			// labelCCY_3
			// 
			this.labelCCY_3.Location = new System.Drawing.Point(320, 90);
			this.labelCCY_3.Name = "labelCCY_3";
			this.labelCCY_3.Size = new System.Drawing.Size(48, 20);
			this.labelCCY_3.Text = "CCY";
			// 
			// ticLabelTotalInvestmentCost
			// 
			this.ticLabelTotalInvestmentCost.Location = new System.Drawing.Point(8, 114);
			this.ticLabelTotalInvestmentCost.Name = "ticLabelTotalInvestmentCost";
			this.ticLabelTotalInvestmentCost.Size = new System.Drawing.Size(200, 20);
			this.ticLabelTotalInvestmentCost.Text = "tic.labelTotalInvestmentCost";
			// 
			// ticTextBoxTotalInvestmentCost
			// 
			this.ticTextBoxTotalInvestmentCost.Location = new System.Drawing.Point(216, 114);
			this.ticTextBoxTotalInvestmentCost.Name = "ticTextBoxTotalInvestmentCost";
			this.ticTextBoxTotalInvestmentCost.ReadOnly = true;
			this.ticTextBoxTotalInvestmentCost.Size = new System.Drawing.Size(96, 20);
			this.ticTextBoxTotalInvestmentCost.TabIndex = 21;
			this.ticTextBoxTotalInvestmentCost.Text = "0";
			this.ticTextBoxTotalInvestmentCost.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			// 
			// labelCCY_4
			// 
			this.labelCCY_4.Location = new System.Drawing.Point(320, 114);
			this.labelCCY_4.Name = "labelCCY_4";
			this.labelCCY_4.Size = new System.Drawing.Size(48, 20);
			this.labelCCY_4.Text = "CCY";
			// 
			// ticGroupBoxHeader
			// 
			this.ticGroupBoxHeader.Controls.AddRange(new System.Windows.Forms.Control[] {
														this.ticLabelInitialPurchase,
														this.ticTextBoxInitialPurchase,
														this.labelCCY_0,
														this.ticLabelInstallation,
														this.ticTextBoxInstallation,
														this.labelCCY_1,
														this.ticLabelDownTime,
														this.ticTextBoxDownTime,
														this.labelCCY_2,
														this.ticLabelLabourCost,
														this.ticTextBoxLabourCost,
														this.labelCCY_3,
														this.ticLabelTotalInvestmentCost,
														this.ticTextBoxTotalInvestmentCost,
														this.labelCCY_4});
			this.ticGroupBoxHeader.Location = new System.Drawing.Point(4, 350);
			this.ticGroupBoxHeader.Name = "ticGroupBoxHeader";
			this.ticGroupBoxHeader.Size = new System.Drawing.Size(488, 142);
			this.ticGroupBoxHeader.Text = "tic.groupBoxHeader";
			// 
			// estimateLabelAsPercentOfEnergyCost
			// 
			this.estimateLabelAsPercentOfEnergyCost.Location = new System.Drawing.Point(8, 16);
			this.estimateLabelAsPercentOfEnergyCost.Name = "estimateLabelAsPercentOfEnergyCost";
			this.estimateLabelAsPercentOfEnergyCost.Size = new System.Drawing.Size(400, 18);
			this.estimateLabelAsPercentOfEnergyCost.Text = "estimate.labelAsPercentOfEnergyCost";
			// 
			// helpPictureBox_Saving
			// 
			this.helpPictureBox_Saving.Image = ((System.Drawing.Image)(resources.GetObject("helpPictureBox_Saving.Image")));
			this.helpPictureBox_Saving.Location = new System.Drawing.Point(464, 12);
			this.helpPictureBox_Saving.Name = "helpPictureBox_Saving";
			this.helpPictureBox_Saving.Size = new System.Drawing.Size(16, 16);
			this.helpPictureBox_Saving.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
			this.helpPictureBox_Saving.TabStop = false;
			// 
			// estimateLabelReducedMaintenance
			// 
			this.estimateLabelReducedMaintenance.Location = new System.Drawing.Point(8, 38);
			this.estimateLabelReducedMaintenance.Name = "estimateLabelReducedMaintenance";
			this.estimateLabelReducedMaintenance.Size = new System.Drawing.Size(200, 20);
			this.estimateLabelReducedMaintenance.Text = "estimate.labelReducedMaintenance";
			// 
			// estimateNumericUpDownReducedMaintenance
			// 
			this.estimateNumericUpDownReducedMaintenance.Location = new System.Drawing.Point(216, 38);
			this.estimateNumericUpDownReducedMaintenance.Maximum = new decimal(new int[] {100, 0, 0, 0});
			this.estimateNumericUpDownReducedMaintenance.Name = "estimateNumericUpDownReducedMaintenance";
			this.estimateNumericUpDownReducedMaintenance.Size = new System.Drawing.Size(56, 20);
			this.estimateNumericUpDownReducedMaintenance.TabIndex = 22;
			this.estimateNumericUpDownReducedMaintenance.Value = new decimal(new int[] {0, 0, 0, 0});
			this.estimateNumericUpDownReducedMaintenance.ValueChanged += new System.EventHandler(this.UpdateResultByEvent);
			// 
			// estimateLabelReducedMotorStress
			// 
			this.estimateLabelReducedMotorStress.Location = new System.Drawing.Point(8, 62);
			this.estimateLabelReducedMotorStress.Name = "estimateLabelReducedMotorStress";
			this.estimateLabelReducedMotorStress.Size = new System.Drawing.Size(200, 20);
			this.estimateLabelReducedMotorStress.Text = "estimate.labelReducedMotorStress";
			// 
			// estimateNumericUpDownReducedMotorStress
			// 
			this.estimateNumericUpDownReducedMotorStress.Location = new System.Drawing.Point(216, 62);
			this.estimateNumericUpDownReducedMotorStress.Maximum = new decimal(new int[] {100, 0, 0, 0});
			this.estimateNumericUpDownReducedMotorStress.Name = "estimateNumericUpDownReducedMotorStress";
			this.estimateNumericUpDownReducedMotorStress.Size = new System.Drawing.Size(56, 20);
			this.estimateNumericUpDownReducedMotorStress.TabIndex = 23;
			this.estimateNumericUpDownReducedMotorStress.Value = new decimal(new int[] {0, 0, 0, 0});
			this.estimateNumericUpDownReducedMotorStress.ValueChanged += new System.EventHandler(this.UpdateResultByEvent);
			// 
			// estimateGroupBoxSavingsEstimate
			// 
			this.estimateGroupBoxSavingsEstimate.Controls.AddRange(new System.Windows.Forms.Control[] {
														this.estimateLabelAsPercentOfEnergyCost,
														this.helpPictureBox_Saving,
														this.estimateLabelReducedMaintenance,
														this.estimateNumericUpDownReducedMaintenance,
														this.estimateLabelReducedMotorStress,
														this.estimateNumericUpDownReducedMotorStress});
			this.estimateGroupBoxSavingsEstimate.Location = new System.Drawing.Point(4, 496);
			this.estimateGroupBoxSavingsEstimate.Name = "estimateGroupBoxSavingsEstimate";
			this.estimateGroupBoxSavingsEstimate.Size = new System.Drawing.Size(488, 90);
			this.estimateGroupBoxSavingsEstimate.Text = "estimate.groupBoxSavingsEstimate";
			// 
			// debugTextBox
			// 
			this.debugTextBox.Location = new System.Drawing.Point(4, 590);
			this.debugTextBox.Multiline = true;
			this.debugTextBox.Name = "debugTextBox";
			this.debugTextBox.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
			this.debugTextBox.Size = new System.Drawing.Size(488, 96);
			this.debugTextBox.TabIndex = 24;
			this.debugTextBox.Text = "";
			this.debugTextBox.MouseDown += new System.Windows.Forms.MouseEventHandler(this.debugTextBox_MouseDown);
			// 
			// flowLabelFlow
			// 
			this.flowLabelFlow.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.flowLabelFlow.Location = new System.Drawing.Point(8, 4);
			this.flowLabelFlow.Name = "flowLabelFlow";
			this.flowLabelFlow.Size = new System.Drawing.Size(56, 20);
			this.flowLabelFlow.Text = "flow.labelFlow";
			// 
			// flowLabelHoursPerDay
			// 
			this.flowLabelHoursPerDay.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.flowLabelHoursPerDay.Location = new System.Drawing.Point(72, 4);
			this.flowLabelHoursPerDay.Name = "flowLabelHoursPerDay";
			this.flowLabelHoursPerDay.Size = new System.Drawing.Size(200, 20);
			this.flowLabelHoursPerDay.Text = "flow.labelHoursPerDay";
			// 
			// helpPictureBox_Flow
			// 
			this.helpPictureBox_Flow.Image = ((System.Drawing.Image)(resources.GetObject("helpPictureBox_Flow.Image")));
			this.helpPictureBox_Flow.Location = new System.Drawing.Point(464, 4);
			this.helpPictureBox_Flow.Name = "helpPictureBox_Flow";
			this.helpPictureBox_Flow.Size = new System.Drawing.Size(16, 16);
			this.helpPictureBox_Flow.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
			this.helpPictureBox_Flow.TabStop = false;
			// 
			// flowLabelScaleMin
			// 
			this.flowLabelScaleMin.Location = new System.Drawing.Point(72, 26);
			this.flowLabelScaleMin.Name = "flowLabelScaleMin";
			this.flowLabelScaleMin.Size = new System.Drawing.Size(40, 14);
			this.flowLabelScaleMin.Text = "0.0";
			// 
			// flowLabelScaleMiddle
			// 
			this.flowLabelScaleMiddle.Location = new System.Drawing.Point(208, 26);
			this.flowLabelScaleMiddle.Name = "flowLabelScaleMiddle";
			this.flowLabelScaleMiddle.Size = new System.Drawing.Size(40, 14);
			this.flowLabelScaleMiddle.Text = "4.0";
			// 
			// flowLabelScaleMax
			// 
			this.flowLabelScaleMax.Location = new System.Drawing.Point(344, 26);
			this.flowLabelScaleMax.Name = "flowLabelScaleMax";
			this.flowLabelScaleMax.Size = new System.Drawing.Size(40, 14);
			this.flowLabelScaleMax.Text = "8.0";
			// 
			// flowPictureBoxScaleVert
			// 
			this.flowPictureBoxScaleVert.BackColor = System.Drawing.Color.Black;
			this.flowPictureBoxScaleVert.Location = new System.Drawing.Point(80, 42);
			this.flowPictureBoxScaleVert.Name = "flowPictureBoxScaleVert";
			this.flowPictureBoxScaleVert.Size = new System.Drawing.Size(300, 1);
			this.flowPictureBoxScaleVert.TabStop = false;
			// 
			// flowPictureBoxScaleBottom
			// 
			this.flowPictureBoxScaleBottom.BackColor = System.Drawing.Color.Black;
			this.flowPictureBoxScaleBottom.Location = new System.Drawing.Point(80, 40);
			this.flowPictureBoxScaleBottom.Name = "flowPictureBoxScaleBottom";
			this.flowPictureBoxScaleBottom.Size = new System.Drawing.Size(1, 6);
			this.flowPictureBoxScaleBottom.TabStop = false;
			// 
			// flowPictureBoxScaleMiddle
			// 
			this.flowPictureBoxScaleMiddle.BackColor = System.Drawing.Color.Black;
			this.flowPictureBoxScaleMiddle.Location = new System.Drawing.Point(230, 40);
			this.flowPictureBoxScaleMiddle.Name = "flowPictureBoxScaleMiddle";
			this.flowPictureBoxScaleMiddle.Size = new System.Drawing.Size(1, 6);
			this.flowPictureBoxScaleMiddle.TabStop = false;
			// 
			// flowPictureBoxScaleTop
			// 
			this.flowPictureBoxScaleTop.BackColor = System.Drawing.Color.Black;
			this.flowPictureBoxScaleTop.Location = new System.Drawing.Point(379, 40);
			this.flowPictureBoxScaleTop.Name = "flowPictureBoxScaleTop";
			this.flowPictureBoxScaleTop.Size = new System.Drawing.Size(1, 6);
			this.flowPictureBoxScaleTop.TabStop = false;
			// 
			// flowLabelOff
			// 
			this.flowLabelOff.Location = new System.Drawing.Point(8, 48);
			this.flowLabelOff.Name = "flowLabelOff";
			this.flowLabelOff.Size = new System.Drawing.Size(56, 20);
			this.flowLabelOff.Text = "flow.labelOff";
			// 
			// flowTrackBar_0
			// 
			this.flowTrackBar_0.AutoSize = false;
			this.flowTrackBar_0.Location = new System.Drawing.Point(72, 48);
			this.flowTrackBar_0.Name = "flowTrackBar_0";
			this.flowTrackBar_0.Size = new System.Drawing.Size(316, 22);
			this.flowTrackBar_0.TabIndex = 25;
			this.flowTrackBar_0.TickStyle = System.Windows.Forms.TickStyle.None;
			// 
			// flowLabel_0
			// 
			this.flowLabel_0.Location = new System.Drawing.Point(396, 48);
			this.flowLabel_0.Name = "flowLabel_0";
			this.flowLabel_0.Size = new System.Drawing.Size(48, 20);
			this.flowLabel_0.Text = "0";
			this.flowLabel_0.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// flowLabelPerCent_1
			// 
			this.flowLabelPerCent_1.Location = new System.Drawing.Point(8, 72);
			this.flowLabelPerCent_1.Name = "flowLabelPerCent_1";
			this.flowLabelPerCent_1.Size = new System.Drawing.Size(36, 20);
			this.flowLabelPerCent_1.Text = "10";
			this.flowLabelPerCent_1.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// flowPictureBox_1
			// 
			this.flowPictureBox_1.BackColor = System.Drawing.Color.Green;
			this.flowPictureBox_1.Cursor = System.Windows.Forms.Cursors.Hand;
			this.flowPictureBox_1.Location = new System.Drawing.Point(48, 75);
			this.flowPictureBox_1.Name = "flowPictureBox_1";
			this.flowPictureBox_1.Size = new System.Drawing.Size(14, 14);
			this.flowPictureBox_1.TabStop = false;
			// 
			// flowTrackBar_1
			// 
			this.flowTrackBar_1.AutoSize = false;
			this.flowTrackBar_1.Location = new System.Drawing.Point(72, 72);
			this.flowTrackBar_1.Name = "flowTrackBar_1";
			this.flowTrackBar_1.Size = new System.Drawing.Size(316, 22);
			this.flowTrackBar_1.TabIndex = 26;
			this.flowTrackBar_1.TickStyle = System.Windows.Forms.TickStyle.None;
			// 
			// flowLabel_1
			// 
			this.flowLabel_1.Location = new System.Drawing.Point(396, 72);
			this.flowLabel_1.Name = "flowLabel_1";
			this.flowLabel_1.Size = new System.Drawing.Size(48, 20);
			this.flowLabel_1.Text = "0";
			this.flowLabel_1.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// flowLabelPerCent_2
			// 
			this.flowLabelPerCent_2.Location = new System.Drawing.Point(8, 96);
			this.flowLabelPerCent_2.Name = "flowLabelPerCent_2";
			this.flowLabelPerCent_2.Size = new System.Drawing.Size(36, 20);
			this.flowLabelPerCent_2.Text = "20";
			this.flowLabelPerCent_2.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// flowPictureBox_2
			// 
			this.flowPictureBox_2.BackColor = System.Drawing.Color.Green;
			this.flowPictureBox_2.Cursor = System.Windows.Forms.Cursors.Hand;
			this.flowPictureBox_2.Location = new System.Drawing.Point(48, 99);
			this.flowPictureBox_2.Name = "flowPictureBox_2";
			this.flowPictureBox_2.Size = new System.Drawing.Size(14, 14);
			this.flowPictureBox_2.TabStop = false;
			// 
			// flowTrackBar_2
			// 
			this.flowTrackBar_2.AutoSize = false;
			this.flowTrackBar_2.Location = new System.Drawing.Point(72, 96);
			this.flowTrackBar_2.Name = "flowTrackBar_2";
			this.flowTrackBar_2.Size = new System.Drawing.Size(316, 22);
			this.flowTrackBar_2.TabIndex = 27;
			this.flowTrackBar_2.TickStyle = System.Windows.Forms.TickStyle.None;
			// 
			// flowLabel_2
			// 
			this.flowLabel_2.Location = new System.Drawing.Point(396, 96);
			this.flowLabel_2.Name = "flowLabel_2";
			this.flowLabel_2.Size = new System.Drawing.Size(48, 20);
			this.flowLabel_2.Text = "0";
			this.flowLabel_2.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// flowLabelPerCent_3
			// 
			this.flowLabelPerCent_3.Location = new System.Drawing.Point(8, 120);
			this.flowLabelPerCent_3.Name = "flowLabelPerCent_3";
			this.flowLabelPerCent_3.Size = new System.Drawing.Size(36, 20);
			this.flowLabelPerCent_3.Text = "30";
			this.flowLabelPerCent_3.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// flowPictureBox_3
			// 
			this.flowPictureBox_3.BackColor = System.Drawing.Color.Green;
			this.flowPictureBox_3.Cursor = System.Windows.Forms.Cursors.Hand;
			this.flowPictureBox_3.Location = new System.Drawing.Point(48, 123);
			this.flowPictureBox_3.Name = "flowPictureBox_3";
			this.flowPictureBox_3.Size = new System.Drawing.Size(14, 14);
			this.flowPictureBox_3.TabStop = false;
			// 
			// flowTrackBar_3
			// 
			this.flowTrackBar_3.AutoSize = false;
			this.flowTrackBar_3.Location = new System.Drawing.Point(72, 120);
			this.flowTrackBar_3.Name = "flowTrackBar_3";
			this.flowTrackBar_3.Size = new System.Drawing.Size(316, 22);
			this.flowTrackBar_3.TabIndex = 28;
			this.flowTrackBar_3.TickStyle = System.Windows.Forms.TickStyle.None;
			// 
			// flowLabel_3
			// 
			this.flowLabel_3.Location = new System.Drawing.Point(396, 120);
			this.flowLabel_3.Name = "flowLabel_3";
			this.flowLabel_3.Size = new System.Drawing.Size(48, 20);
			this.flowLabel_3.Text = "0";
			this.flowLabel_3.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// flowLabelPerCent_4
			// 
			this.flowLabelPerCent_4.Location = new System.Drawing.Point(8, 144);
			this.flowLabelPerCent_4.Name = "flowLabelPerCent_4";
			this.flowLabelPerCent_4.Size = new System.Drawing.Size(36, 20);
			this.flowLabelPerCent_4.Text = "40";
			this.flowLabelPerCent_4.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// flowPictureBox_4
			// 
			this.flowPictureBox_4.BackColor = System.Drawing.Color.Green;
			this.flowPictureBox_4.Cursor = System.Windows.Forms.Cursors.Hand;
			this.flowPictureBox_4.Location = new System.Drawing.Point(48, 147);
			this.flowPictureBox_4.Name = "flowPictureBox_4";
			this.flowPictureBox_4.Size = new System.Drawing.Size(14, 14);
			this.flowPictureBox_4.TabStop = false;
			// 
			// flowTrackBar_4
			// 
			this.flowTrackBar_4.AutoSize = false;
			this.flowTrackBar_4.Location = new System.Drawing.Point(72, 144);
			this.flowTrackBar_4.Name = "flowTrackBar_4";
			this.flowTrackBar_4.Size = new System.Drawing.Size(316, 22);
			this.flowTrackBar_4.TabIndex = 29;
			this.flowTrackBar_4.TickStyle = System.Windows.Forms.TickStyle.None;
			// 
			// flowLabel_4
			// 
			this.flowLabel_4.Location = new System.Drawing.Point(396, 144);
			this.flowLabel_4.Name = "flowLabel_4";
			this.flowLabel_4.Size = new System.Drawing.Size(48, 20);
			this.flowLabel_4.Text = "0";
			this.flowLabel_4.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// flowLabelPerCent_5
			// 
			this.flowLabelPerCent_5.Location = new System.Drawing.Point(8, 168);
			this.flowLabelPerCent_5.Name = "flowLabelPerCent_5";
			this.flowLabelPerCent_5.Size = new System.Drawing.Size(36, 20);
			this.flowLabelPerCent_5.Text = "50";
			this.flowLabelPerCent_5.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// flowPictureBox_5
			// 
			this.flowPictureBox_5.BackColor = System.Drawing.Color.Green;
			this.flowPictureBox_5.Cursor = System.Windows.Forms.Cursors.Hand;
			this.flowPictureBox_5.Location = new System.Drawing.Point(48, 171);
			this.flowPictureBox_5.Name = "flowPictureBox_5";
			this.flowPictureBox_5.Size = new System.Drawing.Size(14, 14);
			this.flowPictureBox_5.TabStop = false;
			// 
			// flowTrackBar_5
			// 
			this.flowTrackBar_5.AutoSize = false;
			this.flowTrackBar_5.Location = new System.Drawing.Point(72, 168);
			this.flowTrackBar_5.Name = "flowTrackBar_5";
			this.flowTrackBar_5.Size = new System.Drawing.Size(316, 22);
			this.flowTrackBar_5.TabIndex = 30;
			this.flowTrackBar_5.TickStyle = System.Windows.Forms.TickStyle.None;
			// 
			// flowLabel_5
			// 
			this.flowLabel_5.Location = new System.Drawing.Point(396, 168);
			this.flowLabel_5.Name = "flowLabel_5";
			this.flowLabel_5.Size = new System.Drawing.Size(48, 20);
			this.flowLabel_5.Text = "0";
			this.flowLabel_5.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// flowLabelPerCent_6
			// 
			this.flowLabelPerCent_6.Location = new System.Drawing.Point(8, 192);
			this.flowLabelPerCent_6.Name = "flowLabelPerCent_6";
			this.flowLabelPerCent_6.Size = new System.Drawing.Size(36, 20);
			this.flowLabelPerCent_6.Text = "60";
			this.flowLabelPerCent_6.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// flowPictureBox_6
			// 
			this.flowPictureBox_6.BackColor = System.Drawing.Color.Green;
			this.flowPictureBox_6.Cursor = System.Windows.Forms.Cursors.Hand;
			this.flowPictureBox_6.Location = new System.Drawing.Point(48, 195);
			this.flowPictureBox_6.Name = "flowPictureBox_6";
			this.flowPictureBox_6.Size = new System.Drawing.Size(14, 14);
			this.flowPictureBox_6.TabStop = false;
			// 
			// flowTrackBar_6
			// 
			this.flowTrackBar_6.AutoSize = false;
			this.flowTrackBar_6.Location = new System.Drawing.Point(72, 192);
			this.flowTrackBar_6.Name = "flowTrackBar_6";
			this.flowTrackBar_6.Size = new System.Drawing.Size(316, 22);
			this.flowTrackBar_6.TabIndex = 31;
			this.flowTrackBar_6.TickStyle = System.Windows.Forms.TickStyle.None;
			// 
			// flowLabel_6
			// 
			this.flowLabel_6.Location = new System.Drawing.Point(396, 192);
			this.flowLabel_6.Name = "flowLabel_6";
			this.flowLabel_6.Size = new System.Drawing.Size(48, 20);
			this.flowLabel_6.Text = "0";
			this.flowLabel_6.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// flowLabelPerCent_7
			// 
			this.flowLabelPerCent_7.Location = new System.Drawing.Point(8, 216);
			this.flowLabelPerCent_7.Name = "flowLabelPerCent_7";
			this.flowLabelPerCent_7.Size = new System.Drawing.Size(36, 20);
			this.flowLabelPerCent_7.Text = "70";
			this.flowLabelPerCent_7.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// flowPictureBox_7
			// 
			this.flowPictureBox_7.BackColor = System.Drawing.Color.Green;
			this.flowPictureBox_7.Cursor = System.Windows.Forms.Cursors.Hand;
			this.flowPictureBox_7.Location = new System.Drawing.Point(48, 219);
			this.flowPictureBox_7.Name = "flowPictureBox_7";
			this.flowPictureBox_7.Size = new System.Drawing.Size(14, 14);
			this.flowPictureBox_7.TabStop = false;
			// 
			// flowTrackBar_7
			// 
			this.flowTrackBar_7.AutoSize = false;
			this.flowTrackBar_7.Location = new System.Drawing.Point(72, 216);
			this.flowTrackBar_7.Name = "flowTrackBar_7";
			this.flowTrackBar_7.Size = new System.Drawing.Size(316, 22);
			this.flowTrackBar_7.TabIndex = 32;
			this.flowTrackBar_7.TickStyle = System.Windows.Forms.TickStyle.None;
			// 
			// flowLabel_7
			// 
			this.flowLabel_7.Location = new System.Drawing.Point(396, 216);
			this.flowLabel_7.Name = "flowLabel_7";
			this.flowLabel_7.Size = new System.Drawing.Size(48, 20);
			this.flowLabel_7.Text = "0";
			this.flowLabel_7.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// flowLabelPerCent_8
			// 
			this.flowLabelPerCent_8.Location = new System.Drawing.Point(8, 240);
			this.flowLabelPerCent_8.Name = "flowLabelPerCent_8";
			this.flowLabelPerCent_8.Size = new System.Drawing.Size(36, 20);
			this.flowLabelPerCent_8.Text = "80";
			this.flowLabelPerCent_8.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// flowPictureBox_8
			// 
			this.flowPictureBox_8.BackColor = System.Drawing.Color.Green;
			this.flowPictureBox_8.Cursor = System.Windows.Forms.Cursors.Hand;
			this.flowPictureBox_8.Location = new System.Drawing.Point(48, 243);
			this.flowPictureBox_8.Name = "flowPictureBox_8";
			this.flowPictureBox_8.Size = new System.Drawing.Size(14, 14);
			this.flowPictureBox_8.TabStop = false;
			// 
			// flowTrackBar_8
			// 
			this.flowTrackBar_8.AutoSize = false;
			this.flowTrackBar_8.Location = new System.Drawing.Point(72, 240);
			this.flowTrackBar_8.Name = "flowTrackBar_8";
			this.flowTrackBar_8.Size = new System.Drawing.Size(316, 22);
			this.flowTrackBar_8.TabIndex = 33;
			this.flowTrackBar_8.TickStyle = System.Windows.Forms.TickStyle.None;
			// 
			// flowLabel_8
			// 
			this.flowLabel_8.Location = new System.Drawing.Point(396, 240);
			this.flowLabel_8.Name = "flowLabel_8";
			this.flowLabel_8.Size = new System.Drawing.Size(48, 20);
			this.flowLabel_8.Text = "0";
			this.flowLabel_8.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// flowLabelPerCent_9
			// 
			this.flowLabelPerCent_9.Location = new System.Drawing.Point(8, 264);
			this.flowLabelPerCent_9.Name = "flowLabelPerCent_9";
			this.flowLabelPerCent_9.Size = new System.Drawing.Size(36, 20);
			this.flowLabelPerCent_9.Text = "90";
			this.flowLabelPerCent_9.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// flowPictureBox_9
			// 
			this.flowPictureBox_9.BackColor = System.Drawing.Color.Green;
			this.flowPictureBox_9.Cursor = System.Windows.Forms.Cursors.Hand;
			this.flowPictureBox_9.Location = new System.Drawing.Point(48, 267);
			this.flowPictureBox_9.Name = "flowPictureBox_9";
			this.flowPictureBox_9.Size = new System.Drawing.Size(14, 14);
			this.flowPictureBox_9.TabStop = false;
			// 
			// flowTrackBar_9
			// 
			this.flowTrackBar_9.AutoSize = false;
			this.flowTrackBar_9.Location = new System.Drawing.Point(72, 264);
			this.flowTrackBar_9.Name = "flowTrackBar_9";
			this.flowTrackBar_9.Size = new System.Drawing.Size(316, 22);
			this.flowTrackBar_9.TabIndex = 34;
			this.flowTrackBar_9.TickStyle = System.Windows.Forms.TickStyle.None;
			// 
			// flowLabel_9
			// 
			this.flowLabel_9.Location = new System.Drawing.Point(396, 264);
			this.flowLabel_9.Name = "flowLabel_9";
			this.flowLabel_9.Size = new System.Drawing.Size(48, 20);
			this.flowLabel_9.Text = "0";
			this.flowLabel_9.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// flowLabelPerCent_10
			// 
			this.flowLabelPerCent_10.Location = new System.Drawing.Point(8, 288);
			this.flowLabelPerCent_10.Name = "flowLabelPerCent_10";
			this.flowLabelPerCent_10.Size = new System.Drawing.Size(36, 20);
			this.flowLabelPerCent_10.Text = "100";
			this.flowLabelPerCent_10.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// flowPictureBox_10
			// 
			this.flowPictureBox_10.BackColor = System.Drawing.Color.Green;
			this.flowPictureBox_10.Cursor = System.Windows.Forms.Cursors.Hand;
			this.flowPictureBox_10.Location = new System.Drawing.Point(48, 291);
			this.flowPictureBox_10.Name = "flowPictureBox_10";
			this.flowPictureBox_10.Size = new System.Drawing.Size(14, 14);
			this.flowPictureBox_10.TabStop = false;
			// 
			// flowTrackBar_10
			// 
			this.flowTrackBar_10.AutoSize = false;
			this.flowTrackBar_10.Location = new System.Drawing.Point(72, 288);
			this.flowTrackBar_10.Name = "flowTrackBar_10";
			this.flowTrackBar_10.Size = new System.Drawing.Size(316, 22);
			this.flowTrackBar_10.TabIndex = 35;
			this.flowTrackBar_10.TickStyle = System.Windows.Forms.TickStyle.None;
			// 
			// flowLabel_10
			// 
			this.flowLabel_10.Location = new System.Drawing.Point(396, 288);
			this.flowLabel_10.Name = "flowLabel_10";
			this.flowLabel_10.Size = new System.Drawing.Size(48, 20);
			this.flowLabel_10.Text = "0";
			this.flowLabel_10.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// panelFlow
			// 
			this.panelFlow.Controls.AddRange(new System.Windows.Forms.Control[] {
														this.flowLabelFlow,
														this.flowLabelHoursPerDay,
														this.helpPictureBox_Flow,
														this.flowLabelScaleMin,
														this.flowLabelScaleMiddle,
														this.flowLabelScaleMax,
														this.flowPictureBoxScaleVert,
														this.flowPictureBoxScaleBottom,
														this.flowPictureBoxScaleMiddle,
														this.flowPictureBoxScaleTop,
														this.flowLabelOff,
														this.flowTrackBar_0,
														this.flowLabel_0,
														this.flowLabelPerCent_1,
														this.flowPictureBox_1,
														this.flowTrackBar_1,
														this.flowLabel_1,
														this.flowLabelPerCent_2,
														this.flowPictureBox_2,
														this.flowTrackBar_2,
														this.flowLabel_2,
														this.flowLabelPerCent_3,
														this.flowPictureBox_3,
														this.flowTrackBar_3,
														this.flowLabel_3,
														this.flowLabelPerCent_4,
														this.flowPictureBox_4,
														this.flowTrackBar_4,
														this.flowLabel_4,
														this.flowLabelPerCent_5,
														this.flowPictureBox_5,
														this.flowTrackBar_5,
														this.flowLabel_5,
														this.flowLabelPerCent_6,
														this.flowPictureBox_6,
														this.flowTrackBar_6,
														this.flowLabel_6,
														this.flowLabelPerCent_7,
														this.flowPictureBox_7,
														this.flowTrackBar_7,
														this.flowLabel_7,
														this.flowLabelPerCent_8,
														this.flowPictureBox_8,
														this.flowTrackBar_8,
														this.flowLabel_8,
														this.flowLabelPerCent_9,
														this.flowPictureBox_9,
														this.flowTrackBar_9,
														this.flowLabel_9,
														this.flowLabelPerCent_10,
														this.flowPictureBox_10,
														this.flowTrackBar_10,
														this.flowLabel_10});
			this.panelFlow.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.panelFlow.Location = new System.Drawing.Point(500, 36);
			this.panelFlow.Name = "panelFlow";
			this.panelFlow.Size = new System.Drawing.Size(488, 316);
			// 
			// costLabelVariableInletVane
			// 
			this.costLabelVariableInletVane.Location = new System.Drawing.Point(8, 18);
			this.costLabelVariableInletVane.Name = "costLabelVariableInletVane";
			this.costLabelVariableInletVane.Size = new System.Drawing.Size(140, 20);
			this.costLabelVariableInletVane.Text = "cost.labelVariableInletVane";
			// 
			// costLabelVariableInletVaneResult
			// 
			this.costLabelVariableInletVaneResult.Location = new System.Drawing.Point(148, 18);
			this.costLabelVariableInletVaneResult.Name = "costLabelVariableInletVaneResult";
			this.costLabelVariableInletVaneResult.Size = new System.Drawing.Size(72, 20);
			this.costLabelVariableInletVaneResult.Text = "0";
			this.costLabelVariableInletVaneResult.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// costLabelVariableSpeedDrive
			// 
			this.costLabelVariableSpeedDrive.Location = new System.Drawing.Point(8, 42);
			this.costLabelVariableSpeedDrive.Name = "costLabelVariableSpeedDrive";
			this.costLabelVariableSpeedDrive.Size = new System.Drawing.Size(140, 20);
			this.costLabelVariableSpeedDrive.Text = "cost.labelVariableSpeedDrive";
			// 
			// costLabelVariableSpeedDriveResult
			// 
			this.costLabelVariableSpeedDriveResult.Location = new System.Drawing.Point(148, 42);
			this.costLabelVariableSpeedDriveResult.Name = "costLabelVariableSpeedDriveResult";
			this.costLabelVariableSpeedDriveResult.Size = new System.Drawing.Size(72, 20);
			this.costLabelVariableSpeedDriveResult.Text = "0";
			this.costLabelVariableSpeedDriveResult.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// pictureBoxHR_0
			// 
			this.pictureBoxHR_0.BackColor = System.Drawing.Color.Black;
			this.pictureBoxHR_0.Location = new System.Drawing.Point(8, 66);
			this.pictureBoxHR_0.Name = "pictureBoxHR_0";
			this.pictureBoxHR_0.Size = new System.Drawing.Size(212, 1);
			this.pictureBoxHR_0.TabStop = false;
			// 
			// costLabelEnergySavings
			// 
			this.costLabelEnergySavings.Location = new System.Drawing.Point(8, 70);
			this.costLabelEnergySavings.Name = "costLabelEnergySavings";
			this.costLabelEnergySavings.Size = new System.Drawing.Size(140, 20);
			this.costLabelEnergySavings.Text = "cost.labelEnergySavings";
			// 
			// costLabelEnergySavingsResult
			// 
			this.costLabelEnergySavingsResult.Location = new System.Drawing.Point(148, 70);
			this.costLabelEnergySavingsResult.Name = "costLabelEnergySavingsResult";
			this.costLabelEnergySavingsResult.Size = new System.Drawing.Size(72, 20);
			this.costLabelEnergySavingsResult.Text = "0";
			this.costLabelEnergySavingsResult.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// labelCCY_5
			// 
			this.labelCCY_5.Location = new System.Drawing.Point(196, 94);
			this.labelCCY_5.Name = "labelCCY_5";
			this.labelCCY_5.Size = new System.Drawing.Size(32, 16);
			this.labelCCY_5.Text = "CCY";
			// 
			// costGroupBoxHeader
			// 
			this.costGroupBoxHeader.Controls.AddRange(new System.Windows.Forms.Control[] {
														this.costLabelVariableInletVane,
														this.costLabelVariableInletVaneResult,
														this.costLabelVariableSpeedDrive,
														this.costLabelVariableSpeedDriveResult,
														this.pictureBoxHR_0,
														this.costLabelEnergySavings,
														this.costLabelEnergySavingsResult,
														this.labelCCY_5});
			this.costGroupBoxHeader.Location = new System.Drawing.Point(8, 28);
			this.costGroupBoxHeader.Name = "costGroupBoxHeader";
			this.costGroupBoxHeader.Size = new System.Drawing.Size(232, 114);
			this.costGroupBoxHeader.Text = "cost.groupBoxHeader";
			// 
			// investLabelReturnOnInvestment
			// 
			this.investLabelReturnOnInvestment.Location = new System.Drawing.Point(8, 18);
			this.investLabelReturnOnInvestment.Name = "investLabelReturnOnInvestment";
			this.investLabelReturnOnInvestment.Size = new System.Drawing.Size(140, 20);
			this.investLabelReturnOnInvestment.Text = "invest.labelReturnOnInvestment";
			// 
			// investLabelReturnOnInvestmentResult
			// 
			this.investLabelReturnOnInvestmentResult.Location = new System.Drawing.Point(148, 18);
			this.investLabelReturnOnInvestmentResult.Name = "investLabelReturnOnInvestmentResult";
			this.investLabelReturnOnInvestmentResult.Size = new System.Drawing.Size(80, 20);
			this.investLabelReturnOnInvestmentResult.Text = "0";
			this.investLabelReturnOnInvestmentResult.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// investLabelPaybackPeriod
			// 
			this.investLabelPaybackPeriod.Location = new System.Drawing.Point(8, 42);
			this.investLabelPaybackPeriod.Name = "investLabelPaybackPeriod";
			this.investLabelPaybackPeriod.Size = new System.Drawing.Size(140, 20);
			this.investLabelPaybackPeriod.Text = "invest.labelPaybackPeriod";
			// 
			// investLabelPaybackPeriodResult
			// 
			this.investLabelPaybackPeriodResult.Location = new System.Drawing.Point(148, 42);
			this.investLabelPaybackPeriodResult.Name = "investLabelPaybackPeriodResult";
			this.investLabelPaybackPeriodResult.Size = new System.Drawing.Size(80, 20);
			this.investLabelPaybackPeriodResult.Text = "0";
			this.investLabelPaybackPeriodResult.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// investGroupBoxHeader
			// 
			this.investGroupBoxHeader.Controls.AddRange(new System.Windows.Forms.Control[] {
														this.investLabelReturnOnInvestment,
														this.investLabelReturnOnInvestmentResult,
														this.investLabelPaybackPeriod,
														this.investLabelPaybackPeriodResult});
			this.investGroupBoxHeader.Location = new System.Drawing.Point(8, 146);
			this.investGroupBoxHeader.Name = "investGroupBoxHeader";
			this.investGroupBoxHeader.Size = new System.Drawing.Size(232, 68);
			this.investGroupBoxHeader.Text = "invest.groupBoxHeader";
			// 
			// savingLabelEnergySaving
			// 
			this.savingLabelEnergySaving.Location = new System.Drawing.Point(8, 18);
			this.savingLabelEnergySaving.Name = "savingLabelEnergySaving";
			this.savingLabelEnergySaving.Size = new System.Drawing.Size(140, 20);
			this.savingLabelEnergySaving.Text = "saving.labelEnergySaving";
			// 
			// savingLabelEnergySavingResult
			// 
			this.savingLabelEnergySavingResult.Location = new System.Drawing.Point(148, 18);
			this.savingLabelEnergySavingResult.Name = "savingLabelEnergySavingResult";
			this.savingLabelEnergySavingResult.Size = new System.Drawing.Size(72, 20);
			this.savingLabelEnergySavingResult.Text = "0";
			this.savingLabelEnergySavingResult.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// savingLabelOtherPotentialSaving
			// 
			this.savingLabelOtherPotentialSaving.Location = new System.Drawing.Point(8, 42);
			this.savingLabelOtherPotentialSaving.Name = "savingLabelOtherPotentialSaving";
			this.savingLabelOtherPotentialSaving.Size = new System.Drawing.Size(212, 20);
			this.savingLabelOtherPotentialSaving.Text = "saving.labelOtherPotentialSaving";
			// 
			// savingLabelImprovedPowerFactor
			// 
			this.savingLabelImprovedPowerFactor.Location = new System.Drawing.Point(8, 62);
			this.savingLabelImprovedPowerFactor.Name = "savingLabelImprovedPowerFactor";
			this.savingLabelImprovedPowerFactor.Size = new System.Drawing.Size(140, 20);
			this.savingLabelImprovedPowerFactor.Text = "saving.labelImprovedPowerFactor";
			// 
			// savingLabelImprovedPowerFactorResult
			// 
			this.savingLabelImprovedPowerFactorResult.Location = new System.Drawing.Point(148, 62);
			this.savingLabelImprovedPowerFactorResult.Name = "savingLabelImprovedPowerFactorResult";
			this.savingLabelImprovedPowerFactorResult.Size = new System.Drawing.Size(72, 20);
			this.savingLabelImprovedPowerFactorResult.Text = "0";
			this.savingLabelImprovedPowerFactorResult.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// savingLabelReducedMaintenance
			// 
			this.savingLabelReducedMaintenance.Location = new System.Drawing.Point(8, 86);
			this.savingLabelReducedMaintenance.Name = "savingLabelReducedMaintenance";
			this.savingLabelReducedMaintenance.Size = new System.Drawing.Size(140, 20);
			this.savingLabelReducedMaintenance.Text = "saving.labelReducedMaintenance";
			// 
			// savingLabelReducedMaintenanceResult
			// 
			this.savingLabelReducedMaintenanceResult.Location = new System.Drawing.Point(148, 86);
			this.savingLabelReducedMaintenanceResult.Name = "savingLabelReducedMaintenanceResult";
			this.savingLabelReducedMaintenanceResult.Size = new System.Drawing.Size(72, 20);
			this.savingLabelReducedMaintenanceResult.Text = "0";
			this.savingLabelReducedMaintenanceResult.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// savingLabelReducedMotorStress
			// 
			this.savingLabelReducedMotorStress.Location = new System.Drawing.Point(8, 110);
			this.savingLabelReducedMotorStress.Name = "savingLabelReducedMotorStress";
			this.savingLabelReducedMotorStress.Size = new System.Drawing.Size(140, 20);
			this.savingLabelReducedMotorStress.Text = "saving.labelReducedMotorStress";
			// 
			// savingLabelReducedMotorStressResult
			// 
			this.savingLabelReducedMotorStressResult.Location = new System.Drawing.Point(148, 110);
			this.savingLabelReducedMotorStressResult.Name = "savingLabelReducedMotorStressResult";
			this.savingLabelReducedMotorStressResult.Size = new System.Drawing.Size(72, 20);
			this.savingLabelReducedMotorStressResult.Text = "0";
			this.savingLabelReducedMotorStressResult.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// pictureBoxHR_1
			// 
			this.pictureBoxHR_1.BackColor = System.Drawing.Color.Black;
			this.pictureBoxHR_1.Location = new System.Drawing.Point(8, 134);
			this.pictureBoxHR_1.Name = "pictureBoxHR_1";
			this.pictureBoxHR_1.Size = new System.Drawing.Size(212, 1);
			this.pictureBoxHR_1.TabStop = false;
			// 
			// savingLabelTotalYearlySavings
			// 
			this.savingLabelTotalYearlySavings.Location = new System.Drawing.Point(8, 138);
			this.savingLabelTotalYearlySavings.Name = "savingLabelTotalYearlySavings";
			this.savingLabelTotalYearlySavings.Size = new System.Drawing.Size(140, 20);
			this.savingLabelTotalYearlySavings.Text = "saving.labelTotalYearlySavings";
			// 
			// savingLabelTotalYearlySavingsResult
			// 
			this.savingLabelTotalYearlySavingsResult.Location = new System.Drawing.Point(148, 138);
			this.savingLabelTotalYearlySavingsResult.Name = "savingLabelTotalYearlySavingsResult";
			this.savingLabelTotalYearlySavingsResult.Size = new System.Drawing.Size(72, 20);
			this.savingLabelTotalYearlySavingsResult.Text = "0";
			this.savingLabelTotalYearlySavingsResult.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// labelCCY_6
			// 
			this.labelCCY_6.Location = new System.Drawing.Point(196, 162);
			this.labelCCY_6.Name = "labelCCY_6";
			this.labelCCY_6.Size = new System.Drawing.Size(32, 16);
			this.labelCCY_6.Text = "CCY";
			// 
			// savingGroupBoxHeader
			// 
			this.savingGroupBoxHeader.Controls.AddRange(new System.Windows.Forms.Control[] {
														this.savingLabelEnergySaving,
														this.savingLabelEnergySavingResult,
														this.savingLabelOtherPotentialSaving,
														this.savingLabelImprovedPowerFactor,
														this.savingLabelImprovedPowerFactorResult,
														this.savingLabelReducedMaintenance,
														this.savingLabelReducedMaintenanceResult,
														this.savingLabelReducedMotorStress,
														this.savingLabelReducedMotorStressResult,
														this.pictureBoxHR_1,
														this.savingLabelTotalYearlySavings,
														this.savingLabelTotalYearlySavingsResult,
														this.labelCCY_6});
			this.savingGroupBoxHeader.Location = new System.Drawing.Point(248, 28);
			this.savingGroupBoxHeader.Name = "savingGroupBoxHeader";
			this.savingGroupBoxHeader.Size = new System.Drawing.Size(232, 186);
			this.savingGroupBoxHeader.Text = "saving.groupBoxHeader";
			// 
			// resultEnergyGraph
			// 
			this.resultEnergyGraph.Dock = System.Windows.Forms.DockStyle.Fill;
			this.resultEnergyGraph.Location = new System.Drawing.Point(0, 0);
			this.resultEnergyGraph.Name = "resultEnergyGraph";
			this.resultEnergyGraph.Size = new System.Drawing.Size(472, 108);
			// 
			// graphicPanel
			// 
			this.graphicPanel.Controls.AddRange(new System.Windows.Forms.Control[] {
														this.resultEnergyGraph});
			this.graphicPanel.Location = new System.Drawing.Point(8, 218);
			this.graphicPanel.Name = "graphicPanel";
			this.graphicPanel.Size = new System.Drawing.Size(472, 108);
			// 
			// resultLabelHeader
			// 
			this.resultLabelHeader.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.resultLabelHeader.Location = new System.Drawing.Point(8, 4);
			this.resultLabelHeader.Name = "resultLabelHeader";
			this.resultLabelHeader.Size = new System.Drawing.Size(200, 20);
			this.resultLabelHeader.Text = "result.labelHeader";
			// 
			// pictureBoxHR_2
			// 
			this.pictureBoxHR_2.BackColor = System.Drawing.Color.Black;
			this.pictureBoxHR_2.Location = new System.Drawing.Point(8, 24);
			this.pictureBoxHR_2.Name = "pictureBoxHR_2";
			this.pictureBoxHR_2.Size = new System.Drawing.Size(472, 1);
			this.pictureBoxHR_2.TabStop = false;
			// 
			// panelResult
			// 
			this.panelResult.Controls.AddRange(new System.Windows.Forms.Control[] {
														this.resultLabelHeader,
														this.pictureBoxHR_2,
														this.costGroupBoxHeader,
														this.investGroupBoxHeader,
														this.savingGroupBoxHeader,
														this.graphicPanel});
			this.panelResult.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.panelResult.Location = new System.Drawing.Point(500, 356);
			this.panelResult.Name = "panelResult";
			this.panelResult.Size = new System.Drawing.Size(488, 330);
			// 
			// printDocument
			// 
			this.printDocument.DocumentName = "report";
			// 
			// printDialog
			// 
			this.printDialog.Document = this.printDocument;
			// 
			// Payback
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.ClientSize = new System.Drawing.Size(992, 690);
			this.Controls.AddRange(new System.Windows.Forms.Control[] {
													  this.logoPanel,
													  this.typePanel,
													  this.usagePanel,
													  this.ticGroupBoxHeader,
													  this.estimateGroupBoxSavingsEstimate,
													  this.debugTextBox,
													  this.panelFlow,
													  this.panelResult});
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.Menu = this.mainMenu1;
			this.Name = "Payback";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "title.MainPage";
			this.Closed += new System.EventHandler(this.Payback_Closed);
			((System.ComponentModel.ISupportInitialize)(this.usageNumericUpDownDaysPerYear)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.usageNumericUpDownMotorPower)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.usageNumericUpDownUtilityRate)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.estimateNumericUpDownReducedMaintenance)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.estimateNumericUpDownReducedMotorStress)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.flowTrackBar_0)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.flowTrackBar_1)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.flowTrackBar_2)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.flowTrackBar_3)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.flowTrackBar_4)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.flowTrackBar_5)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.flowTrackBar_6)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.flowTrackBar_7)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.flowTrackBar_8)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.flowTrackBar_9)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.flowTrackBar_10)).EndInit();
			this.logoPanel.ResumeLayout(false);
			this.fansGroupBoxHeader.ResumeLayout(false);
			this.driveGroupBoxHeader.ResumeLayout(false);
			this.typePanel.ResumeLayout(false);
			this.usagePanel.ResumeLayout(false);
			this.ticGroupBoxHeader.ResumeLayout(false);
			this.estimateGroupBoxSavingsEstimate.ResumeLayout(false);
			this.panelFlow.ResumeLayout(false);
			this.costGroupBoxHeader.ResumeLayout(false);
			this.investGroupBoxHeader.ResumeLayout(false);
			this.savingGroupBoxHeader.ResumeLayout(false);
			this.graphicPanel.ResumeLayout(false);
			this.panelResult.ResumeLayout(false);
			this.ResumeLayout(false);
		}
		#endregion
	}
}
