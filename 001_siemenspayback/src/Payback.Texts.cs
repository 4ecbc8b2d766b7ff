/*
 * Supplies the Payback form's translated captions and handles its currency changes.
 * InitializeTexts reads every caption, menu entry and combo box item from
 * PaybackEnv.ApplEnv.GetTranslation by key, and leaves the three radio buttons whose meaning
 * depends on the fan/pump choice to FillFanAndPumpsText. IntitializeAuxiliaryArrays groups the
 * drive, fan and pump radio buttons into arrays and points the pump fields at three of the fan
 * controls, so fan and pump options share the same buttons and only their captions differ.
 * SetCurrencyCode rewrites every currency label and moves the energy unit rate to the new
 * currency's default when the rate still holds the old default. Dispose releases the form's
 * component container and then the form itself.
 */
using System;
using System.Security.Permissions;
using System.Windows.Forms;
using siemens.payback.app;


namespace siemens.payback {
    /// <summary>
    /// Summary description for Payback.
    /// </summary>
    public partial class Payback : System.Windows.Forms.Form
     {
        #region Methods

        /// <summary>
        /// set Currency Code and update all texts and buttons.
        /// </summary>
        /// <param name="newCurrCode"></param>
        private void SetCurrencyCode(string newCurrCode) {
            // obtain current currency code
            string currCode=labelCCY_0.Text;

            // The old code has to be read from labelCCY_0 before this line overwrites it, because
            // the rate check below looks up the default for the old currency; labelCCY_0 to
            // labelCCY_6 all receive the same new code.
            labelCCY_0.Text = newCurrCode;
            labelCCY_1.Text = newCurrCode;
            labelCCY_2.Text = newCurrCode;
            labelCCY_3.Text = newCurrCode;
            labelCCY_4.Text = newCurrCode;
            // This label takes a translated format string rather than the bare code, and
            // String.Format inserts the new code wherever that template has its {0} item; it runs
            // outside the try block below.
            usageLabelUtilityRateCCY.Text = String.Format(
                PaybackEnv.ApplEnv.GetTranslation("usage.labelUtilityRateCCY"),
                newCurrCode);
            labelCCY_5.Text = newCurrCode;
            labelCCY_6.Text = newCurrCode;

            // update the value for the energy unit cost, only if the current value is equals the 
            // standard value for the old currency.
            try
            {
                // While the label still reads "CCY", the || short-circuits, so no default is
                // looked up for that code and the rate is replaced unconditionally. Otherwise the
                // rate is replaced only if it equals the old currency's default exactly: if the
                // old default is 0.12 and the box shows 0.12, the new default is loaded, but a
                // typed 0.15 is kept.
                if( currCode == "CCY" // initialize currency code: update value
                 || usageNumericUpDownUtilityRate.Value == (decimal)allEnergyUnitCost[currCode] )
                { // the current value of the energy cost has the standard value for the currency
                    // => change the energy cost to the standard value of the new currency
                    // else: the user has given an explicit energy price which shouldn't be changed.
                    usageNumericUpDownUtilityRate.Value =
                        (decimal)allEnergyUnitCost[newCurrCode];
                }
            }
            catch( Exception ex )
            {
                // Any failure in the block, such as a lookup or cast failure on allEnergyUnitCost,
                // or a NumericUpDown value outside Minimum/Maximum (ArgumentOutOfRangeException),
                // is reported here and not rethrown; the labels are already updated by then, but
                // the rate keeps its previous value.
                ErrorHandling.HandleException
                    ( ex, "Cannot handle the setting of the initial energy unit value" );
            }
        }

        /// <summary>
        /// Fill strings depending on whether Fan o Pump has been selected
        /// </summary>
        /// <param name="isFan"></param>
        private void FillFanAndPumpsText(bool isFan)
        {
            // Only one branch runs per call. Both branches reach the same three controls, since
            // IntitializeAuxiliaryArrays makes the pump fields refer to
            // fansRadioButtonOutletDamper, fansRadioButton2Speed and fansRadioButtonBypass.
            if (isFan)
            {
                fansRadioButtonOutletDamper.Text =
                    PaybackEnv.ApplEnv.GetTranslation("fans.radioButtonOutletDamper");
                fansRadioButton2Speed.Text =
                    PaybackEnv.ApplEnv.GetTranslation("fans.radioButton2Speed");
                fansRadioButtonBypass.Text =
                    PaybackEnv.ApplEnv.GetTranslation("fans.radioButtonBypass");
            }
            else
            {
                // Once IntitializeAuxiliaryArrays has run, these writes land on the shared fan
                // controls: Throttle replaces the outlet damper caption, Bypass the 2-speed one
                // and Full Flow the bypass one.
                pumpsRadioButtonThrottle.Text =
                    PaybackEnv.ApplEnv.GetTranslation("pumps.radioButtonThrottle");
                pumpsRadioButtonBypass.Text =
                    PaybackEnv.ApplEnv.GetTranslation("pumps.radioButtonBypass");
                pumpsRadioButtonFullFlow.Text =
                    PaybackEnv.ApplEnv.GetTranslation("pumps.radioButtonFullFlow");
            }
        }

        /// <summary>
        /// Initialize Auxiliary arrays
        /// </summary>
        private void IntitializeAuxiliaryArrays()
        {
            // Array position is each option's index, so SED2 with LHT is 0 and the drive with no
            // AC or DC link choke is 3; reordering shifts every index.
            driveRadioButton = new RadioButton[]
            {
                driveRadioButtonSED2WithLHT,
                driveRadioButtonVSDWithDCLinkChoke,
                driveRadioButtonVSDWithACLineReactor,
                driveRadioButtonNoACOrDCLinkChoke
            };
            // All five fan options in index order 0 to 4; entries 1 to 3 are also the three pump
            // buttons.
            fansRadioButton = new RadioButton[]
            {
                fansRadioButtonVariableInletVane,
                fansRadioButtonOutletDamper,
                fansRadioButton2Speed,
                fansRadioButtonBypass,
                fansRadioButtonFullFlow
            };

            // The pump fields are pointed at existing fan controls, not new buttons, so fan and
            // pump selections share checked state: checking pump Throttle is checking fan Outlet
            // Damper. These assignments must come before pumpsRadioButton is built, or the array
            // would hold the fields' earlier values.
            pumpsRadioButtonThrottle = fansRadioButtonOutletDamper;
            pumpsRadioButtonBypass = fansRadioButton2Speed;
            pumpsRadioButtonFullFlow = fansRadioButtonBypass;

            // Pump index i is fan index i + 1; for example pumpsRadioButton[2] (Full Flow) is
            // fansRadioButton[3]. Fan Variable Inlet Vane and fan Full Flow have no pump
            // counterpart.
            pumpsRadioButton = new RadioButton[]
            {
                pumpsRadioButtonThrottle,
                pumpsRadioButtonBypass,
                pumpsRadioButtonFullFlow
            };
        }

        /// <summary>
        /// Initialize all Labels and Buttons with the proper Text values
        /// </summary>
        private void InitializeTexts()
        {
            #region TitleLabels
            // Every caption here is fetched from GetTranslation at call time, so calling this
            // method again picks up whatever translations are then current.
            this.Text =
                PaybackEnv.ApplEnv.GetTranslation("title.MainPage");
            titleLabelLegalCopyRight.Text =
                PaybackEnv.ApplEnv.GetTranslation("title.labelLegalCopyRight");
            #endregion

            // initialize menu text
            #region Menu
            menuFile.Text =
                PaybackEnv.ApplEnv.GetTranslation("menu.file");
            menuOpen.Text =
                PaybackEnv.ApplEnv.GetTranslation("menu.open");
            menuSave.Text =
                PaybackEnv.ApplEnv.GetTranslation("menu.save");
            menuSaveAs.Text =
                PaybackEnv.ApplEnv.GetTranslation("menu.saveAs");
            menuExit.Text =
                PaybackEnv.ApplEnv.GetTranslation("menu.exit");

            menuReport.Text =
                PaybackEnv.ApplEnv.GetTranslation("menu.report");
            menuViewReport.Text =
                PaybackEnv.ApplEnv.GetTranslation("menu.viewReport");
            menuPrintReport.Text =
                PaybackEnv.ApplEnv.GetTranslation("menu.printReport");
            menuResultsTable.Text =
                PaybackEnv.ApplEnv.GetTranslation("menu.resultsTable");

            menuTools.Text =
                PaybackEnv.ApplEnv.GetTranslation("menu.tools");
            menuLanguage.Text =
                PaybackEnv.ApplEnv.GetTranslation("menu.language");
            menuSetup.Text =
                PaybackEnv.ApplEnv.GetTranslation("menu.setup");
            menuCurrency.Text =
                PaybackEnv.ApplEnv.GetTranslation("menu.currency");
            menuHelp.Text =
                PaybackEnv.ApplEnv.GetTranslation("menu.help");
            // menuHelp and menuHelp1 use the same menu.help key and so always show the same
            // caption.
            menuHelp1.Text =
                PaybackEnv.ApplEnv.GetTranslation("menu.help");
            menuAbout.Text =
                PaybackEnv.ApplEnv.GetTranslation("menu.about");
                
           
            menuItemShowAtStartUp.Text =
                PaybackEnv.ApplEnv.GetTranslation("about.checkBoxShowAtStartUp");
            // The check state comes from RegistryData.ShowSplashScreen, not from a translation;
            // together with the power unit combo box, it is the only state besides text that this
            // method sets.
            menuItemShowAtStartUp.Checked =
                                            RegistryData.ShowSplashScreen;
            #endregion

            #region TypeGroup
            typeLabelHeader.Text =
                PaybackEnv.ApplEnv.GetTranslation("type.labelHeader");
            typeRadioButtonFan.Text =
                PaybackEnv.ApplEnv.GetTranslation("type.radioButtonFan");
            typeRadioButtonPump.Text =
                PaybackEnv.ApplEnv.GetTranslation("type.radioButtonPump");
            #endregion

            #region FansGroup
            fansGroupBoxHeader.Text =
                PaybackEnv.ApplEnv.GetTranslation("fans.GroupBoxHeader");
            // Only the two fan options with no pump counterpart get fixed fan captions here; the
            // three shared buttons are left to FillFanAndPumpsText.
            fansRadioButtonVariableInletVane.Text =
                PaybackEnv.ApplEnv.GetTranslation("fans.radioButtonVariableInletVane");
            fansRadioButtonFullFlow.Text =
                PaybackEnv.ApplEnv.GetTranslation("fans.radioButtonFullFlow");
            // Passes the current type choice, so with Pump selected the three shared buttons get
            // pump captions; if the fan radio button is unchecked for any reason, the pump
            // captions are used.
            FillFanAndPumpsText(typeRadioButtonFan.Checked);
            #endregion

            #region DriveGroup
            driveGroupBoxHeader.Text =
                PaybackEnv.ApplEnv.GetTranslation("drive.groupBoxHeader");
            driveRadioButtonVSDWithDCLinkChoke.Text =
                PaybackEnv.ApplEnv.GetTranslation("drive.radioButtonVSDWithDCLinkChoke");
            driveRadioButtonVSDWithACLineReactor.Text =
                PaybackEnv.ApplEnv.GetTranslation("drive.radioButtonVSDWithACLineReactor");
            driveRadioButtonNoACOrDCLinkChoke.Text =
                PaybackEnv.ApplEnv.GetTranslation("drive.radioButtonNoACOrDCLinkChoke");
            driveRadioButtonSED2WithLHT.Text =
                PaybackEnv.ApplEnv.GetTranslation("drive.radioButtonSED2WithLHT");
            #endregion

            #region UsageGroup
            usageLabelHeaderParameters.Text =
                PaybackEnv.ApplEnv.GetTranslation("usage.labelHeaderParameters");
            usageLabelDaysPerYear.Text =
                PaybackEnv.ApplEnv.GetTranslation("usage.labelDaysPerYear");
            usageLabelMotorPower.Text =
                PaybackEnv.ApplEnv.GetTranslation("usage.labelMotorPower");
            // Clearing first keeps repeated calls from appending a second kW/hp pair. Index 0 is
            // kW and index 1 is hp; resetting SelectedIndex to 0 on each call drops an earlier hp
            // choice, and the change raises SelectedIndexChanged.
            usageComboBoxPowerKind.Items.Clear();
            usageComboBoxPowerKind.Items.AddRange(new object[] {
                    PaybackEnv.ApplEnv.GetTranslation("usage.kW"),
                    PaybackEnv.ApplEnv.GetTranslation("usage.hp") });
            usageComboBoxPowerKind.SelectedIndex = 0;
            usageCheckBoxUseStandardVaues.Text =
                PaybackEnv.ApplEnv.GetTranslation("usage.checkBoxUseStandardValues");
            usageLabelUtilityRate.Text =
                PaybackEnv.ApplEnv.GetTranslation("usage.labelUtilityRate");
            #endregion

            #region TICGroup
            ticGroupBoxHeader.Text =
                PaybackEnv.ApplEnv.GetTranslation("tic.groupBoxHeader");
            ticLabelInitialPurchase.Text =
                PaybackEnv.ApplEnv.GetTranslation("tic.labelInitialPurchase");
            ticLabelInstallation.Text =
                PaybackEnv.ApplEnv.GetTranslation("tic.labelInstallation");
            ticLabelDownTime.Text =
                PaybackEnv.ApplEnv.GetTranslation("tic.labelDownTime");
            ticLabelLabourCost.Text =
                PaybackEnv.ApplEnv.GetTranslation("tic.labelLabourCost");
            ticLabelTotalInvestmentCost.Text =
                PaybackEnv.ApplEnv.GetTranslation("tic.labelTotalInvestmentCost");
            #endregion

            #region EstimateGroup
            estimateGroupBoxSavingsEstimate.Text =
                PaybackEnv.ApplEnv.GetTranslation("estimate.groupBoxSavingsEstimate");
            estimateLabelReducedMaintenance.Text =
                PaybackEnv.ApplEnv.GetTranslation("estimate.labelReducedMaintenance");
            estimateLabelReducedMotorStress.Text =
                PaybackEnv.ApplEnv.GetTranslation("estimate.labelReducedMotorStress");
            estimateLabelAsPercentOfEnergyCost.Text =
                PaybackEnv.ApplEnv.GetTranslation("estimate.labelAsPercentOfEnergyCost");
            #endregion

            #region FlowGroup
            flowLabelOff.Text =
                PaybackEnv.ApplEnv.GetTranslation("flow.labelOff");
            flowLabelHoursPerDay.Text =
                PaybackEnv.ApplEnv.GetTranslation("flow.labelHoursPerDay");
            flowLabelFlow.Text =
                PaybackEnv.ApplEnv.GetTranslation("flow.labelFlow");
            #endregion

            #region ResultGroup
            resultLabelHeader.Text =
                PaybackEnv.ApplEnv.GetTranslation("result.labelHeader");
            #endregion

            #region CostGroup
            costGroupBoxHeader.Text =
                PaybackEnv.ApplEnv.GetTranslation("cost.groupBoxHeader");
            costLabelVariableInletVane.Text =
                PaybackEnv.ApplEnv.GetTranslation("cost.labelVariableInletVane");
            costLabelVariableSpeedDrive.Text =
                PaybackEnv.ApplEnv.GetTranslation("cost.labelVariableSpeedDrive");
            costLabelEnergySavings.Text =
                PaybackEnv.ApplEnv.GetTranslation("cost.labelEnergySavings");
            #endregion

            #region InvestGroup
            investGroupBoxHeader.Text =
                PaybackEnv.ApplEnv.GetTranslation("invest.groupBoxHeader");
            investLabelReturnOnInvestment.Text =
                PaybackEnv.ApplEnv.GetTranslation("invest.labelReturnOnInvestment");
            investLabelPaybackPeriod.Text =
                PaybackEnv.ApplEnv.GetTranslation("invest.labelPaybackPeriod");
            #endregion

            #region SavingGroup
            savingGroupBoxHeader.Text =
                PaybackEnv.ApplEnv.GetTranslation("saving.groupBoxHeader");
            savingLabelEnergySaving.Text =
                PaybackEnv.ApplEnv.GetTranslation("saving.labelEnergySaving");
            savingLabelOtherPotentialSaving.Text =
                PaybackEnv.ApplEnv.GetTranslation("saving.labelOtherPotentialSaving");
            savingLabelImprovedPowerFactor.Text =
                PaybackEnv.ApplEnv.GetTranslation("saving.labelImprovedPowerFactor");
            savingLabelReducedMaintenance.Text =
                PaybackEnv.ApplEnv.GetTranslation("saving.labelReducedMaintenance");
            savingLabelReducedMotorStress.Text =
                PaybackEnv.ApplEnv.GetTranslation("saving.labelReducedMotorStress");
            savingLabelTotalYearlySavings.Text = PaybackEnv.ApplEnv.
                GetTranslation("saving.labelTotalYearlySavings");
            #endregion
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose( bool disposing )
              {
            // The components container is disposed only on an explicit Dispose (disposing true),
            // not during finalization, and only if it exists.
            if( disposing && components != null)
                    {
                components.Dispose();
            }
            // The base Form cleanup runs in both cases and after the container, so it is never
            // skipped.
            base.Dispose( disposing );
        }
        #endregion
    }
}
