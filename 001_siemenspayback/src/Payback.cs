/*
 * Builds the main window of the payback calculator and loads its start-up data from the
 * application configuration. The constructor lays out the designer controls and shrinks or moves
 * the window to fit the screen's working area. It then reads the debug flag, the motor power
 * lists, the default flow hours and the currency list with their unit energy costs, and builds the
 * language and currency menus. After that it applies the saved language, fills in the texts, sets
 * up the graph, computes the first results, wires printing, and opens a file handed over through
 * DocumentToBeOpened. The static motor power arrays and the parallel currency arrays are state
 * shared by these steps, and their order matters: texts come before the graph, and the flow arrays
 * need the controls that InitializeComponent creates.
 */
using System;
using System.Collections;
using System.Configuration;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using siemens.payback.app;
using siemens.payback.calc;


namespace siemens.payback
{
	/// <summary>
	/// aggregated GUI and calculation functions Siemens PAYBACK (Variable Frequency Drives)
	/// </summary>
	public partial class Payback : System.Windows.Forms.Form 
	{  
		private System.Windows.Forms.Label titleLabelLegalCopyRight;
		private System.Windows.Forms.MainMenu mainMenu1;
		private System.Windows.Forms.MenuItem menuFile;
		private System.Windows.Forms.MenuItem menuOpen;
		private System.Windows.Forms.MenuItem menuSave;
		private System.Windows.Forms.MenuItem menuSaveAs;
		private System.Windows.Forms.MenuItem menuExit;
		private System.Windows.Forms.MenuItem menuTools;
		private System.Windows.Forms.MenuItem menuLanguage;
		private System.Windows.Forms.MenuItem menuCurrency;
		private System.Windows.Forms.MenuItem menuSetup;
		private System.Windows.Forms.Panel typePanel;
		private System.Windows.Forms.Label typeLabelHeader;
		private System.Windows.Forms.RadioButton typeRadioButtonFan;
		private System.Windows.Forms.RadioButton typeRadioButtonPump;
		
		private System.Windows.Forms.GroupBox fansGroupBoxHeader;
		private System.Windows.Forms.RadioButton fansRadioButtonVariableInletVane;
		private System.Windows.Forms.RadioButton fansRadioButtonOutletDamper;
		private System.Windows.Forms.RadioButton fansRadioButton2Speed;
		private System.Windows.Forms.RadioButton fansRadioButtonBypass;
		private System.Windows.Forms.RadioButton fansRadioButtonFullFlow;

		private System.Windows.Forms.GroupBox driveGroupBoxHeader;
		private System.Windows.Forms.RadioButton driveRadioButtonVSDWithDCLinkChoke;
		private System.Windows.Forms.RadioButton driveRadioButtonVSDWithACLineReactor;
		private System.Windows.Forms.RadioButton driveRadioButtonNoACOrDCLinkChoke;
		private System.Windows.Forms.RadioButton driveRadioButtonSED2WithLHT;

		private System.Windows.Forms.Panel usagePanel;
		private System.Windows.Forms.Label usageLabelHeaderParameters;
		private System.Windows.Forms.Label usageLabelDaysPerYear;
		private System.Windows.Forms.NumericUpDown usageNumericUpDownDaysPerYear;

		private System.Windows.Forms.Label usageLabelMotorPower;
		private System.Windows.Forms.NumericUpDown usageNumericUpDownUtilityRate;
		private System.Windows.Forms.Label usageLabelUtilityRate;
		private System.Windows.Forms.NumericUpDown usageNumericUpDownMotorPower;
		private System.Windows.Forms.ComboBox usageComboBoxPowerKind;
		private System.Windows.Forms.Label usageLabelUtilityRateCCY;
		/// <summary>
		/// The eleven flow track bars, indexed 0 to 10, filled in InitializeFlowComponents; the
		/// same index selects the matching entry in flowLabel, flowPictureBox and flowLabelPerCent.
		/// </summary>
		private System.Windows.Forms.TrackBar[] flowTrackBar;
		private System.Windows.Forms.CheckBox usageCheckBoxUseStandardVaues;
		
		private System.Windows.Forms.GroupBox ticGroupBoxHeader;
		private System.Windows.Forms.TextBox ticTextBoxInitialPurchase;
		
		private System.Windows.Forms.Label labelCCY_0;
		private System.Windows.Forms.Label labelCCY_1;
		private System.Windows.Forms.Label labelCCY_2;
		private System.Windows.Forms.Label labelCCY_3;
		private System.Windows.Forms.Label labelCCY_4;
		private System.Windows.Forms.Label labelCCY_5;
		private System.Windows.Forms.Label labelCCY_6;
		
		private System.Windows.Forms.Label ticLabelInitialPurchase;
		private System.Windows.Forms.Label ticLabelInstallation;
		private System.Windows.Forms.Label ticLabelDownTime;
		private System.Windows.Forms.Label ticLabelLabourCost;
		private System.Windows.Forms.Label ticLabelTotalInvestmentCost;
		private System.Windows.Forms.TextBox ticTextBoxInstallation;
		private System.Windows.Forms.TextBox ticTextBoxDownTime;
		private System.Windows.Forms.TextBox ticTextBoxLabourCost;
		private System.Windows.Forms.TextBox ticTextBoxTotalInvestmentCost;
		private System.Windows.Forms.GroupBox estimateGroupBoxSavingsEstimate;
		private System.Windows.Forms.NumericUpDown estimateNumericUpDownReducedMaintenance;
		private System.Windows.Forms.Label estimateLabelReducedMaintenance;
		private System.Windows.Forms.NumericUpDown estimateNumericUpDownReducedMotorStress;
		private System.Windows.Forms.Label estimateLabelReducedMotorStress;
		private System.Windows.Forms.Label estimateLabelAsPercentOfEnergyCost;
		private System.Windows.Forms.Panel panelResult;
		private System.Windows.Forms.Panel panelFlow;
		private System.Windows.Forms.Label flowLabelScaleMiddle;
		private System.Windows.Forms.PictureBox flowPictureBoxScaleVert;
		private System.Windows.Forms.PictureBox flowPictureBoxScaleTop;
		private System.Windows.Forms.PictureBox flowPictureBoxScaleBottom;
		private System.Windows.Forms.PictureBox flowPictureBoxScaleMiddle;
		private System.Windows.Forms.TrackBar flowTrackBar_10;
		private System.Windows.Forms.TrackBar flowTrackBar_9;
		private System.Windows.Forms.TrackBar flowTrackBar_8;
		private System.Windows.Forms.TrackBar flowTrackBar_7;
		private System.Windows.Forms.TrackBar flowTrackBar_6;
		private System.Windows.Forms.TrackBar flowTrackBar_5;
		private System.Windows.Forms.TrackBar flowTrackBar_4;
		private System.Windows.Forms.TrackBar flowTrackBar_3;
		private System.Windows.Forms.TrackBar flowTrackBar_2;
		private System.Windows.Forms.TrackBar flowTrackBar_1;
		private System.Windows.Forms.TrackBar flowTrackBar_0;
		private System.Windows.Forms.Label flowLabel_0;
		private System.Windows.Forms.Label flowLabel_1;
		private System.Windows.Forms.Label flowLabel_2;
		private System.Windows.Forms.Label flowLabel_3;
		private System.Windows.Forms.Label flowLabel_4;
		private System.Windows.Forms.Label flowLabel_5;
		private System.Windows.Forms.Label flowLabel_6;
		private System.Windows.Forms.Label flowLabel_7;
		private System.Windows.Forms.Label flowLabel_8;
		private System.Windows.Forms.Label flowLabel_9;
		private System.Windows.Forms.Label flowLabel_10;
		private System.Windows.Forms.PictureBox flowPictureBox_1;
		private System.Windows.Forms.PictureBox flowPictureBox_2;
		private System.Windows.Forms.PictureBox flowPictureBox_3;
		private System.Windows.Forms.PictureBox flowPictureBox_4;
		private System.Windows.Forms.PictureBox flowPictureBox_5;
		private System.Windows.Forms.PictureBox flowPictureBox_6;
		private System.Windows.Forms.PictureBox flowPictureBox_7;
		private System.Windows.Forms.PictureBox flowPictureBox_8;
		private System.Windows.Forms.PictureBox flowPictureBox_9;
		private System.Windows.Forms.PictureBox flowPictureBox_10;
		private System.Windows.Forms.Label flowLabelPerCent_1;
		private System.Windows.Forms.Label flowLabelPerCent_2;
		private System.Windows.Forms.Label flowLabelPerCent_3;
		private System.Windows.Forms.Label flowLabelPerCent_4;
		private System.Windows.Forms.Label flowLabelPerCent_5;
		private System.Windows.Forms.Label flowLabelPerCent_6;
		private System.Windows.Forms.Label flowLabelPerCent_7;
		private System.Windows.Forms.Label flowLabelPerCent_8;
		private System.Windows.Forms.Label flowLabelPerCent_9;
		private System.Windows.Forms.Label flowLabelPerCent_10;
		private System.Windows.Forms.Label flowLabelOff;
		private System.Windows.Forms.Label flowLabelHoursPerDay;
		private System.Windows.Forms.Label flowLabelFlow;
		private System.Windows.Forms.Label flowLabelScaleMax;
		private System.Windows.Forms.Label flowLabelScaleMin;
		/// <summary>
		/// number of decimals for flow percent labels; must be the same for all labels due to aligment
		/// </summary>
		private const int flowLabelPrecisionConst = 1;
		private System.Windows.Forms.Label resultLabelHeader;
		private System.Windows.Forms.GroupBox costGroupBoxHeader;
		private System.Windows.Forms.Label costLabelVariableInletVane;
		private System.Windows.Forms.Label costLabelVariableInletVaneResult;
		private System.Windows.Forms.Label costLabelVariableSpeedDriveResult;
		private System.Windows.Forms.Label costLabelVariableSpeedDrive;
		private System.Windows.Forms.Label costLabelEnergySavings;
		private System.Windows.Forms.Label costLabelEnergySavingsResult;
		private System.Windows.Forms.PictureBox pictureBoxHR_0;
		private System.Windows.Forms.PictureBox pictureBoxHR_1;
		private System.Windows.Forms.PictureBox pictureBoxHR_2;
		private System.Windows.Forms.GroupBox investGroupBoxHeader;
		private System.Windows.Forms.Label investLabelReturnOnInvestmentResult;
		private System.Windows.Forms.Label investLabelReturnOnInvestment;
		private System.Windows.Forms.Label investLabelPaybackPeriod;
		private System.Windows.Forms.Label investLabelPaybackPeriodResult;
		private System.Windows.Forms.GroupBox savingGroupBoxHeader;
		private System.Windows.Forms.Label savingLabelEnergySaving;
		private System.Windows.Forms.Label savingLabelOtherPotentialSaving;
		private System.Windows.Forms.Label savingLabelImprovedPowerFactor;
		private System.Windows.Forms.Label savingLabelReducedMaintenance;
		private System.Windows.Forms.Label savingLabelReducedMotorStress;
		private System.Windows.Forms.Label savingLabelTotalYearlySavings;
		private System.Windows.Forms.Label savingLabelEnergySavingResult;
		private System.Windows.Forms.Label savingLabelImprovedPowerFactorResult;
		private System.Windows.Forms.Label savingLabelReducedMaintenanceResult;
		private System.Windows.Forms.Label savingLabelReducedMotorStressResult;
		private System.Windows.Forms.Label savingLabelTotalYearlySavingsResult;
		private System.Windows.Forms.Panel graphicPanel;
		private EnergyGraph resultEnergyGraph;
		private System.Windows.Forms.PictureBox helpPictureBox_Flow;
		private System.Windows.Forms.PictureBox helpPictureBox_Type;
		private System.Windows.Forms.PictureBox helpPictureBox_Drive;
		private System.Windows.Forms.PictureBox helpPictureBox_Saving;
		private System.Windows.Forms.PictureBox fansPumpsPictureBox;
		private System.Windows.Forms.PictureBox logoPictureBox;
		private System.Windows.Forms.PictureBox helpPictureBox_InputParameters;
		private System.Windows.Forms.TextBox debugTextBox;
		private System.Windows.Forms.Panel logoPanel;
		private System.Windows.Forms.MenuItem menuReport;
		private System.Windows.Forms.MenuItem menuResultsTable;
		private System.Windows.Forms.MenuItem menuViewReport;
		private System.Windows.Forms.MenuItem menuPrintReport;

		/// <summary>
		/// the components available at this form
		/// </summary>
		private System.ComponentModel.Container components = null;
		/// <summary>
		/// <para>
		/// store the current file name for File/Save  menu option,
		/// unless it is first time; then call File/SaveAs.  
		/// </para>
		/// <para>
		/// If null, the Save  option saves implictly to 
		/// <code>saveCurrentDefaultFileName</code>
		/// </para>
		/// </summary>
		private String currentFileName;
		/// <summary>
		/// the name of the document to be opened; used by class lauach to open a file from the outside, e.g. by registered application name extension
		/// </summary>
		private static String DocumentToBeOpened;

		/// <summary>
		/// Dialogs and the print document created by the designer; the print page handler is
		/// attached in the constructor, not here.
		/// </summary>
		private SaveFileDialog saveFileDialog;
		private OpenFileDialog openFileDialog;
		private System.Drawing.Printing.PrintDocument printDocument;
		private System.Windows.Forms.PrintDialog printDialog;
		private MenuItem menuHelp;
		private MenuItem menuHelp1;
		private MenuItem menuAbout;
		/// <summary>
		/// In flowPictureBox and flowLabelPerCent, index 0 holds null because bar 0 has no picture
		/// or percent label; this keeps every index equal to the track bar index.
		/// </summary>
		private System.Windows.Forms.Label[] flowLabel;
		private System.Windows.Forms.PictureBox[] flowPictureBox;
		private System.Windows.Forms.Label[] flowLabelPerCent;

		/// <summary>
		/// <para>
		/// Flow constant  value for the midle ruler.
		/// </para>
		/// <para> The middle ruler wil adapat its values dinamically
		/// </para>
		/// </summary>
		private const decimal flowInitialScaleConst = 8;
		
		private System.Windows.Forms.RadioButton[] fansRadioButton;

		private System.Windows.Forms.RadioButton[] pumpsRadioButton;
		private System.Windows.Forms.RadioButton pumpsRadioButtonThrottle;

		private System.Windows.Forms.RadioButton pumpsRadioButtonBypass;
		private System.Windows.Forms.RadioButton pumpsRadioButtonFullFlow;
		private System.Windows.Forms.RadioButton[] driveRadioButton;
	
		/// <summary>
		/// Separator for every list-valued configuration entry read here (usage.hpValues,
		/// usage.kwValues, InitFlowHours, AllCurrencies, allEnergyUnitCost) and for the translated
		/// currency label list.
		/// </summary>
		private const char separatorChar = ';';
		private System.Windows.Forms.MenuItem menuItemShowAtStartUp;

		/// <summary>
		/// Static, so one setting covers every form instance; only the exact configuration string
		/// "1" turns it on, and it also decides whether debugTextBox is shown.
		/// </summary>
		private static bool debugEnabled = false;
		private static readonly decimal[] improvedPowerFactorConstant = {1, 1.5M, 2M, 0};
		/// <summary>
		/// Currency codes from the AllCurrencies entry; index i matches currency menu item i and
		/// labelCurrencyCodes[i].
		/// </summary>
		private String[] menuItemCurrencyCodes;
		/// <value>the user currency cost of energy indexed by user currency code</value>
		private Hashtable allEnergyUnitCost;

		/// <summary>the motor horse power values availabe at selection. Default value Hp</summary>
			/// <value>Motor Power values in KW to be used (if any)</value>
		private static decimal[] _motorPowerHpValues,_motorPowerKWValues;

		/// <value>the labels for each of the <i><c>labelCurrencyCodes[i]</c></i>
		///<i>currency codes</i> configuration values.</value>
		private String[] labelCurrencyCodes;

		/// <value>the actual motor power data in use</value>
		private static decimal[] _motorPowerValuesInUse;

		// utility functions

		public Payback()
		{
			// Any exception during construction is caught at the end, logged and shown with the
			// translated "err.failed" text; the form can then be left only partly set up.
			try
			{
				// Stored in PaybackEnv before any other initialization step runs.
				PaybackEnv.applicationStartupPath =Application.StartupPath;
				InitializeComponent();
				IntitializeAuxiliaryArrays();
				
				// check for screens smaller than preferred form height, and reduce form size accordingly
				Screen screenPayBack = Screen.FromControl( this ); 
				// WorkingArea excludes taskbars and docked bars, so the form is fitted to the
				// space a window can actually use.
				Size sizeWorking = screenPayBack.WorkingArea.Size;

				// Fires when the form is wider or taller than the working area, or when its
				// top-left corner lies above or to the left of it. Example: working area 1280x984
				// and a form of 1024x1100 gives a height of 984 and keeps the width at 1024.
				if (  sizeWorking.Height < base.Size.Height  ||  sizeWorking.Width < base.Size.Width  || 
					screenPayBack.WorkingArea.Top > base.Location.Y ||  screenPayBack.WorkingArea.Left > base.Location.X 
					) // screen smaller than working area size => readjust dialog size
				{
					// MinimumSize is reduced first because a Size below MinimumSize would be
					// raised back to the minimum.
					base.MinimumSize = new Size(Math.Min(screenPayBack.WorkingArea.Width,MinimumSize.Width), Math.Min(screenPayBack.WorkingArea.Height,MinimumSize.Height) );
					base.Size = new Size(Math.Min(screenPayBack.WorkingArea.Width,Size.Width), Math.Min(screenPayBack.WorkingArea.Height,Size.Height) );
					// Only pushes the form right or down onto the working area; the right and
					// bottom edges are not checked here.
					base.Location = new Point( Math.Max(screenPayBack.WorkingArea.Left,Location.X), Math.Max(screenPayBack.WorkingArea.Top,Location.Y));

				}
				// One reader is shared by the debug flag, motor power, flow and currency steps.
				AppSettingsReader configurationSettings  = new AppSettingsReader() ;
				try
				{
					// Both sides are strings, so == compares text. A missing key makes GetValue
					// throw, which the catch turns into debug off.
					debugEnabled =/*  debug.enabled */( "1" == 
									(String) configurationSettings.GetValue("debug.enabled", typeof(System.String))) ;
					debugTextBox.Enabled = debugEnabled ; debugTextBox.Visible = debugEnabled ;
				}
				catch 
				{ 
					debugEnabled = false ;
				}
				// The flow step relies on controls created by InitializeComponent. The currency
				// step takes the currency code saved in RegistryData to pick the checked item.
				InitializeMotorPowerValues(configurationSettings);
				InitializeFlowComponents(configurationSettings); 
				InitializeLanguageMenu();

				String currentCurrencyCode = RegistryData.CurrencyCode;
				InitializeCurrencyMenu(configurationSettings, currentCurrencyCode) ;

				SetLanguage(RegistryData.Culture ); //  setting exactly current language does the real initialization of the Texts, otherwise Util dialog windows ARE NOT initialized.
				InitializeTexts();		// intialization of Texts before graph initialization because graph data labels depend on it
				// Calls the fan radio button handler directly with null event data, as if the
				// variable inlet vane option had just been selected.
				InitializeGraph();
				// Computes and shows results from the default inputs, so the form opens with
				// values filled in.
				UpdateResults();
				printDocument.PrintPage += new System.Drawing.Printing.PrintPageEventHandler(printDocument_PrintReport);
				// DocumentToBeOpened is static and set before the form is built; a name that does
				// not point to an existing file is ignored.
				if ( DocumentToBeOpened  != null && File.Exists( DocumentToBeOpened))  
				{
					try
					{
						// currentFileName is set only after OpenStream returns, so a failed load
						// leaves Save without a file name.
						OpenStream(new System.IO.FileStream(DocumentToBeOpened, FileMode.Open));
						currentFileName = DocumentToBeOpened;
					}
					catch( Exception e )
					{
						// Logs the failure together with the file name, then shows the generic
						// error message to the user.
						ErrorHandling.HandleException( e, "Cannot open given file " +DocumentToBeOpened);
						ErrorHandling.DefaultErrorMessage( this);
					}
					// Cleared after success and after failure alike, so later forms do not open
					// the same file again.
					DocumentToBeOpened = null; // only one time after launching
				}
			}
			 catch( Exception e )
			{
				ErrorHandling.HandleException(e);
				MessageBox.Show(this, PaybackEnv.ApplEnv.GetTranslation("err.failed")+" "+e);
			}
		}

		/// <summary>
		/// The graph's first state comes from the same handler that reacts to the fan type choice.
		/// </summary>
		private void InitializeGraph()
		{
			fansRadioButton_CheckedChanged(fansRadioButtonVariableInletVane, null); 
		}
		
		/// <summary>
		/// Splits each entry on separatorChar and parses every piece into its array, for example
		/// "0.5;1;2" gives {0.5, 1, 2}. Any exception, such as a missing key or a bad number,
		/// replaces both arrays with the built-in tables, even if one of them had parsed.
		/// </summary>
		private void InitializeMotorPowerValues(AppSettingsReader reader)
		{
			try
			{
				String sHp = (string) reader.GetValue("usage.hpValues", typeof(System.String)) ;
				
				String[] slicedHp =sHp.Split(separatorChar);
				int i = 0;
				_motorPowerHpValues = new decimal[slicedHp.Length];
				
				foreach (String id in slicedHp){
					_motorPowerHpValues[i++] = Util.DecimalParse(id);
				}
				String sKw = (string) reader.GetValue("usage.kwValues", typeof(System.String)) ;
				
				String[] slicedKw =sKw.Split(separatorChar);
				i = 0;
				_motorPowerKWValues = new decimal[slicedKw.Length];
				
				foreach (String id in slicedKw){
					_motorPowerKWValues[i++] = Util.DecimalParse(id);
				}

			}
			catch (Exception e)  
			{
				ErrorHandling.HandleException( e, "bad configuration values 'usage.hpValues' or 'usage.kwValues'. "
							+"Expected a string with '"+separatorChar+";' separeted decimals");
				// Built-in horsepower table of 28 values, used only when configuration parsing
				// fails.
				_motorPowerHpValues = 
					new decimal[] {0.17m, 0.33m, 0.5m, 	0.75m, 	1, 		1.5m,
																		2, 		3,		4, 	5, 		7.5m,  
																		10, 	15,		20, 25, 	30, 	40, 	
																		50,     60,		75, 100,	125,    
																		150,    200,	250, 300, 350, 400 };
				// Built-in kilowatt table, also 28 values.
				_motorPowerKWValues = 
					new decimal[] {0.12m, 0.25m, 0.37m, 0.55m, 0.75m, 1.1m, 
								      1.5m, 2.2m, 3, 4, 5.5m, 7.5m, 11,
									 15, 18.5m, 22, 30, 37, 45, 55, 75,
									 90, 110, 132, 160, 200, 250, 315};
			}
			// Horsepower is the unit in use after start-up.
			_motorPowerValuesInUse = _motorPowerHpValues;	// to be overridden whether settings are 
		}

		/// <summary>
		/// Has no catch of its own: a missing InitFlowHours entry, or one with fewer than 11
		/// values, throws into the constructor's handler.
		/// </summary>
		private void InitializeFlowComponents(AppSettingsReader reader)
		{
			// Scale texts match flowInitialScaleConst, with the maximum at 8 hours and the middle
			// at half of it.
			flowLabelScaleMax.Text 					= "8.0"; // hours per day
			flowLabelScaleMiddle.Text 				= "4.0";

			//FlowLabel
			flowLabel								= new System.Windows.Forms.Label[]{	
															flowLabel_0,
															flowLabel_1, flowLabel_2, flowLabel_3, 
															flowLabel_4, flowLabel_5,  flowLabel_6, 
															flowLabel_7, flowLabel_8,  flowLabel_9,  flowLabel_10
															};
			flowTrackBar							= new System.Windows.Forms.TrackBar[]{ 
															flowTrackBar_0,
															flowTrackBar_1, flowTrackBar_2,  flowTrackBar_3,  flowTrackBar_4, flowTrackBar_5, 
															flowTrackBar_6, flowTrackBar_7,  flowTrackBar_8,  flowTrackBar_9, flowTrackBar_10
															};
			// One default hour value per track bar, in bar order 0 to 10.
			String[] slicedFlowHours = ((String)reader.GetValue("InitFlowHours", typeof(System.String))).Split(separatorChar);	// default operating hours
			int flowIndex = 0; 
			foreach (System.Windows.Forms.Label label in flowLabel)
			{
				// Each flow label is moved 2 pixels left of its designer position.
				label.Location = new Point(label.Location.X-2, label.Location.Y);	//adjusting to PVSS form
			}
			foreach (System.Windows.Forms.TrackBar trackBar in flowTrackBar)
			{
				// Each bar runs from 0 to 100 and moves one step per large change.
				trackBar.Minimum						= 0;
				trackBar.Maximum						= 100;
				trackBar.LargeChange					= 1;
			
				decimal valueDefault 					= Util.DecimalParse(slicedFlowHours[flowIndex]);
				// Applies the configured default to bar flowIndex, using the initial scale of 8
				// hours.
				flowSimpleTrackValueChange(flowIndex, flowInitialScaleConst, valueDefault);
				// Attached only after flowSimpleTrackValueChange has run for this bar, so any
				// change it makes to the bar is not seen by flowTrackBar_ValueChanged.
				trackBar.ValueChanged += new System.EventHandler(flowTrackBar_ValueChanged);
				flowIndex = flowIndex+1;
			}
			//FlowPicture
			flowPictureBox							= new System.Windows.Forms.PictureBox[]{ 
															null,
															flowPictureBox_1,  flowPictureBox_2,  flowPictureBox_3,  flowPictureBox_4,  flowPictureBox_5, 
															flowPictureBox_6,  flowPictureBox_7,  flowPictureBox_8,  flowPictureBox_9, flowPictureBox_10
															};
			foreach (System.Windows.Forms.PictureBox picBox in flowPictureBox)
			{	
				// Skips the null slot at index 0.
				if (picBox!= null){
					picBox.Click  							+= new System.EventHandler(flowPictureBox_Click);
				}
			}
			//FlowPerCent
			flowLabelPerCent						= new System.Windows.Forms.Label[]{			
															null,
															flowLabelPerCent_1,flowLabelPerCent_2, flowLabelPerCent_3,  flowLabelPerCent_4,  flowLabelPerCent_5,  
															flowLabelPerCent_6,flowLabelPerCent_7, flowLabelPerCent_8, flowLabelPerCent_9, flowLabelPerCent_10
															};
			flowIndex								= 0;
			foreach (System.Windows.Forms.Label label in flowLabelPerCent)
			{	
				// Only labels 1 to 9 are changed; index 0 is the null slot and label 10 keeps its
				// designer text and position.
				if (flowIndex !=  0 && 10 != flowIndex){
					label.Location 							= new Point(label.Location.X + 3 , label.Location.Y);
					// Text is ten times the index with a leading space, for example index 3 gives
					// " 30"; the label is also moved 3 pixels right.
					label.Text								= " "+(10*flowIndex);
				}
				flowIndex++;
			}
		}

		/// <summary>
		/// Adds one item per available language code, with the code as its text. Every item shares
		/// menuLanguage_Click.
		/// </summary>
		private void InitializeLanguageMenu()
		{
			// Construct the menu for all available languages
			String[] codes = PaybackEnv.GetAvailableLanguages();
			// Do not use menuLanguage.setDefaultItem(null) as this gives warning with .net sdk 1.1
			menuLanguage.Index = 0;
			// Setting Index puts the Language item in the first slot of its parent menu.
			MenuItem[] itemsLanguage = new MenuItem[codes.Length];
			int itemIndexLanguage = 0;
			foreach (String code in codes)
			{
				itemsLanguage[itemIndexLanguage] = new MenuItem() ;
				itemsLanguage[itemIndexLanguage].Index = itemIndexLanguage;
				itemsLanguage[itemIndexLanguage].Text = code;
				itemsLanguage[itemIndexLanguage].Click 
					+= new System.EventHandler(menuLanguage_Click);
				itemIndexLanguage++;
			}
			menuLanguage.MenuItems.AddRange(itemsLanguage);
		}

		/// <param name="currentCurrencyCode" > a user currency code default to current culture</param>
		private void InitializeCurrencyMenu(AppSettingsReader reader, String currentCurrencyCode)
		{
			// A null reader is replaced, so callers outside the constructor can pass null.
			if (null == reader)
				reader = new AppSettingsReader();
			MenuItem [] itemsCurrency;
			// Construct the menu for all available currencies; for the time being used codes as labels
			String entryValue= null;
			try 		// parsing configuration entries initializing language and  standard cost per currency; these entries in the config file should be well formatted
			{
				String sAllCurrencies =  (string) reader.GetValue("AllCurrencies", typeof(System.String)); ;
	            menuItemCurrencyCodes = sAllCurrencies.Split(separatorChar);
              		if ( null == allEnergyUnitCost)
                {
                   // The i-th cost is stored under the i-th currency code.
                   String sAllEnergyUnitCost = (string)reader.GetValue("allEnergyUnitCost", typeof(System.String)) ;
				   try	
				   {
					allEnergyUnitCost = new Hashtable();
					int iAllEnergyUnitCost =0 ;
					// Hashtable.Add throws on a duplicate code, and having more costs than codes
					// runs past the array. Fewer costs is caught by the count check below. Each of
					// these cases falls back to 0.050 for every code.
					foreach (String currencyValue in sAllEnergyUnitCost.Split(separatorChar))
					{
							allEnergyUnitCost.Add(menuItemCurrencyCodes[iAllEnergyUnitCost++], 
								Util.DecimalParse(currencyValue));
					}
					if (iAllEnergyUnitCost != menuItemCurrencyCodes.Length)
						throw new Exception("Not found enough initial unit energy costs");
				   }
				   catch (Exception e)
				   {
					   ErrorHandling.HandleException(e, "Cannot build the unit energy costs from the configuration entry 'allEnergyUnitCost'.  Setting all values to 0.05");
					  allEnergyUnitCost = new Hashtable();
					  foreach(String curr in menuItemCurrencyCodes)
							allEnergyUnitCost[curr] = 0.050 ;
				   }
                }

			// label customization
				String allTranslatedCurrencies = PaybackEnv.ApplEnv.GetTranslation("curr.allTranslatedCurrencies") ;
				// The translated list must have as many entries as there are codes, counted as
				// semicolons plus one: "A;B;C" gives 2 + 1 = 3. If it does not, the configuration
				// codes are used as labels.
				if ( Util.CountCharInString(';', allTranslatedCurrencies)+1 != menuItemCurrencyCodes.Length)
				{
					ErrorHandling.HandleException( new Exception("missing expected translation 'curr.allCurrencies' using instead  configuration entry 'AllCurrencies'." ));
					allTranslatedCurrencies = sAllCurrencies;
				}
				labelCurrencyCodes = allTranslatedCurrencies.Split(separatorChar);
			
				itemsCurrency = new MenuItem[menuItemCurrencyCodes.Length];
				int itemIndexCurr = 0;
				foreach (String itemVal in menuItemCurrencyCodes)
				{
					itemsCurrency[itemIndexCurr] = new MenuItem() ;
					itemsCurrency[itemIndexCurr].Index = itemIndexCurr;
					
					// Looks up the name under "curr." plus the code; if it is missing, the error
					// is logged and the code itself is used.
					String currencyMenuItem = PaybackEnv.ApplEnv.GetTranslationOrNull("curr."+menuItemCurrencyCodes[itemIndexCurr]); 
					if (currencyMenuItem == null )
					{
						ErrorHandling.HandleException( new PaybackException("missing translation for 'curr."+itemVal+"'" ));
						currencyMenuItem = itemVal;
					}
					// Text is the name, a space, then the label, or the code when the label is
					// empty. Example: code "EUR" with no translation and an empty label gives "EUR
					// EUR".
					itemsCurrency[itemIndexCurr].Text = currencyMenuItem +" "+(Util.IsEmptyOrNull(labelCurrencyCodes[itemIndexCurr])? menuItemCurrencyCodes[itemIndexCurr]: labelCurrencyCodes[itemIndexCurr] );
					itemsCurrency[itemIndexCurr].Click += new System.EventHandler(menuCurrency_Click);
					// Compares text. On a match the item is checked and its label is kept for
					// SetCurrencyCode; if nothing matches, no item is checked.
					if(currentCurrencyCode == itemVal)
					{
						entryValue = labelCurrencyCodes[itemIndexCurr] ;
						itemsCurrency[itemIndexCurr].Checked = true;
					}
					itemIndexCurr++;
				}
			}

			catch (Exception e)  
			{
				ErrorHandling.HandleException( e, "building a minimal currency menu, likely because could'nt find well formatted configuration entry for 'AllCurrencies'");
				entryValue  = "CHF" ;
				menuItemCurrencyCodes = new string[] {"CHF"};
				labelCurrencyCodes = menuItemCurrencyCodes;
				itemsCurrency = new MenuItem[1] ;
				itemsCurrency[0] = new MenuItem() ;
				itemsCurrency[0].Index = 0 ;
				itemsCurrency[0].Text = "CHF";
				itemsCurrency[0].Click += new System.EventHandler(menuCurrency_Click);
				itemsCurrency[0].Checked = true;
			}
			// The menu is cleared first so that a repeated call replaces the items instead of
			// adding to them.
			menuCurrency.MenuItems.Clear();
			menuCurrency.MenuItems.AddRange(itemsCurrency);
		
			// When the saved code matched no item, the first label is used.
			SetCurrencyCode(entryValue==null? labelCurrencyCodes[0]:entryValue );
		}


	}
}
