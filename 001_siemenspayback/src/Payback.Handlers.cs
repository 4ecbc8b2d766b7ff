/*
 * Event handlers of a Windows Forms calculator that compares the yearly energy cost of a
 * mechanical flow-control method with that of a variable-speed drive, then derives savings, return
 * on investment and payback time. Most input handlers end in UpdateResults, which builds a
 * ResultData from the current controls in GetResultData and writes it to the result labels in
 * FillResults. Several values are kept only as control state and parsed back when needed: the flow
 * labels hold the hours per day for each flow row, a label holds the flow scale, and a red picture
 * box marks a row as locked. The daily profile is kept at 24 hours when a flow track bar moves.
 * BackupToString and OpenStream save and restore the inputs as UTF-16 key=value lines, and the
 * public Get...String methods pair captions with values as text.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Data;
using System.Configuration;
using System.IO;
using System.Text;

using siemens.payback.app;

namespace siemens.payback {
    public partial class Payback : System.Windows.Forms.Form {	
        /// <summary>
        /// Entry point. Trace output goes to standard error only, because existing listeners are
        /// removed first. An exception while showing the splash screen is logged and shown, and the
        /// main form still starts.
        /// </summary>
        [STAThread]
        private static void Main(string[] args) {
            System.Diagnostics.Trace.Listeners.Clear();
            System.Diagnostics.Trace.Listeners.Add(
                new System.Diagnostics.TextWriterTraceListener(Console.Error));

            // A single command-line argument is kept in DocumentToBeOpened. Any other number of
            // arguments is ignored.
            if (1 == args.Length) {
                DocumentToBeOpened = args[0];
            }
            

            try {
                if (RegistryData.ShowSplashScreen) {
                    Application.Run(new SplashScreen());
                }
            } catch (Exception exc) {
                ErrorHandling.HandleException(exc);
                MessageBox.Show(PaybackEnv.ApplEnv.GetTranslation("err.failed") + " cannot show splash screen. "+exc.ToString()); 
            }
            // Blocks until the main form's message loop ends.
            Application.Run(new Payback());
            return;
        }
    
        /// <summary>
        /// The menu text is a language name, and it is mapped to a culture code.
        /// </summary>
        private void menuLanguage_Click(System.Object sender, System.EventArgs e) {
            MenuItem menuItem = (MenuItem)sender;

            string cultureCode = PaybackEnv.GetCultureCodeFromLanguage(menuItem.Text);

            SetLanguage(cultureCode);
            return;
        }

        /// <summary>
        /// The culture is set before InitializeTexts, so that the rebuilt texts use the new
        /// language. The currency menu is rebuilt for the currency that is checked now, and the
        /// energy graph is redrawn with the new texts.
        /// </summary>
        private void SetLanguage(string cultureCode) {
            RegistryData.Culture = cultureCode;
            PaybackEnv.SetCultureFromLanguage(RegistryData.Culture);
            Util.ResetPercentChar();
            InitializeTexts();
            InitializeCurrencyMenu(null, menuItemCurrencyCodes[IndexOfCheckedCurrency()]);
            resultEnergyGraph.Refresh();
        }

        /// <summary>
        /// Returns the position of the first checked currency item, or 0 when none is checked, so
        /// the first currency is used.
        /// </summary>
        private int IndexOfCheckedCurrency() {
            int index = 0;
            foreach(MenuItem menuItem in menuCurrency.MenuItems) { 
                if (menuItem.Checked) return index;
                index++;
            }
            return 0;
        }

        /// <summary>
        /// Returns the position of the first checked drive radio button, or 0 when none is checked.
        /// GetResultData uses it to index improvedPowerFactorConstant, and BackupToString saves it.
        /// </summary>
        private int IndexOfCheckedDrive() {
            int index = 0;
            foreach(RadioButton radioButton in driveRadioButton) { 
                if (radioButton.Checked) return index;
                index++;
            }
            return 0;
        }

        /// <summary>
        /// Returns the position of the first checked radio button in fansRadioButton, or 0 when
        /// none is checked. OpenStream reads the saved position back into the same array.
        /// </summary>
        private int IndexOfCheckedFan() {
            int index = 0;
            foreach(RadioButton radioButton in fansRadioButton) { 
                if (radioButton.Checked) return index;
                index++;
            }
            return 0;
        }
        
        /// <summary>
        /// The clicked item's menu position selects the code in labelCurrencyCodes, so both lists
        /// must be in the same order. All items are unchecked first so that exactly one stays
        /// checked.
        /// </summary>
        private void menuCurrency_Click(System.Object sender, System.EventArgs e) {
            MenuItem menuItem = (MenuItem)sender;
            
            string currency = labelCurrencyCodes[menuItem.Index];
            foreach(MenuItem menuCurrencyMenuItem in menuCurrency.MenuItems) {
                menuCurrencyMenuItem.Checked = false;
            }
            menuItem.Checked = true;
            RegistryData.CurrencyCode = currency;
            SetCurrencyCode(currency);
            return;
        }
        
        /// <summary>
        /// Only while standard values are in use. A press within 16 pixels of the control's left
        /// edge moves to the next standard value: up when it is in the top 7 pixel rows, down
        /// otherwise.
        /// </summary>
        private void usageNumericUpDownMotorPower_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e) {
            if (!usageCheckBoxUseStandardVaues.Checked) return;
            if (e.X < 16) {
                if (e.Y < 7) {
                    MotorPowerJumpUp();
                } else {
                    MotorPowerJumpDown();
                }
            }
        }
        

        /// <summary>
        /// Moves to the largest list entry below the current value, for a list in ascending order.
        /// Example with entries 1, 2, 5, 10 and value 7: at entry 10 the previous entry 5 is below
        /// 7 and 10 is not, so the value becomes 5. For a value of 0.5, the first test is already
        /// true and the value becomes 1.
        /// </summary>
        private void MotorPowerJumpDown() {
            decimal value = usageNumericUpDownMotorPower.Value;               
            decimal lastJumpValue = _motorPowerValuesInUse[0];
            foreach(decimal jumpValue in _motorPowerValuesInUse) {
                if (lastJumpValue >= value || (jumpValue >= value && lastJumpValue < value)) {
                    usageNumericUpDownMotorPower.Value = lastJumpValue;
                    return;
                }
                lastJumpValue = jumpValue;
            }
            // Reached only when no entry is at or above the value. The index is taken from the
            // length of the hp list, not the list in use.
            usageNumericUpDownMotorPower.Value = _motorPowerValuesInUse[_motorPowerHpValues.Length-1];
        }

        
        /// <summary>
        /// Moves to the first entry strictly greater than the current value. Example with entries
        /// 1, 2, 5, 10 and value 5: the value becomes 10. With no larger entry, the same fallback
        /// as in MotorPowerJumpDown applies.
        /// </summary>
        private void MotorPowerJumpUp() {
            decimal value = usageNumericUpDownMotorPower.Value;               
            foreach(decimal jumpValue in _motorPowerValuesInUse) {
                if (jumpValue > value) {
                    usageNumericUpDownMotorPower.Value = jumpValue;
                    return;
                }
            }
            usageNumericUpDownMotorPower.Value = _motorPowerValuesInUse[_motorPowerHpValues.Length-1];
        }
        
        /// <summary>
        /// The same handler serves the fan and pump type buttons. Only the button that became
        /// checked acts, so the unchecking of the other one is ignored.
        /// </summary>
        private void typeRadioButtonFan_CheckedChanged(object sender, System.EventArgs e) {
            RadioButton radioButton = (RadioButton)sender;
            if (radioButton.Checked) {
                // The inlet-vane and full-flow options are visible only for fans.
                bool isFanVariant = (sender == typeRadioButtonFan); 
                fansRadioButtonVariableInletVane.Visible = isFanVariant;
                fansRadioButtonFullFlow.Visible = isFanVariant;
                FillFanAndPumpsText(isFanVariant);
                // The inlet-vane option is checked in both cases. For pumps, the throttle option
                // is then checked, and the header is replaced by the pump text.
                fansRadioButtonVariableInletVane.Checked = true;
                fansGroupBoxHeader.Text = PaybackEnv.ApplEnv.GetTranslation("fans.GroupBoxHeader");
                if (!isFanVariant) {
                    pumpsRadioButtonThrottle.Checked = true;
                    fansGroupBoxHeader.Text = PaybackEnv.ApplEnv.GetTranslation("pumps.GroupBoxHeader");
                }
            }
        }
        
        /// <summary>
        /// FillResults runs twice. First it shows the fresh ResultData's values, so if
        /// GetResultData throws, the labels do not keep results from earlier inputs. The second
        /// call shows the computed values.
        /// </summary>
        private void UpdateResults() {
            ResultData result = new ResultData();
            FillResults(result);
            GetResultData(result);
            FillResults(result);
        }
        
        /// <summary>
        /// A negative ROI or payback means "not available" and is shown as an empty text. The
        /// singular month word is used only for a payback of exactly 1.
        /// </summary>
        private void FillResults(ResultData result) {
            costLabelVariableInletVaneResult.Text = result.mechCost.ToString();
            costLabelVariableSpeedDriveResult.Text = result.driveCost.ToString();
            costLabelEnergySavingsResult.Text = result.energySavings.ToString();
            investLabelReturnOnInvestmentResult.Text = (result.roiInPercent < 0) ? "" : (result.roiInPercent.ToString() + Util.PercentChar);
            investLabelPaybackPeriodResult.Text = (result.paybackInMonth < 0) ? "" : (result.paybackInMonth + " " + 
                               ((1 == result.paybackInMonth) ? PaybackEnv.ApplEnv.GetTranslation("result.month") : PaybackEnv.ApplEnv.GetTranslation("result.months")));
            savingLabelEnergySavingResult.Text = result.energySavings.ToString();
            savingLabelImprovedPowerFactorResult.Text = result.improvedPowerFactor.ToString();
            savingLabelReducedMaintenanceResult.Text = result.reducedMaintenance.ToString();
            savingLabelReducedMotorStressResult.Text = result.reducedMotorStress.ToString();
            savingLabelTotalYearlySavingsResult.Text = result.totalYearlySavings.ToString();
        }
        
        /// <summary>
        /// Fills resultData in place and also returns it. energySavings and totalYearlySavings are
        /// read but not assigned here.
        /// </summary>
        private ResultData GetResultData(ResultData resultData) { 
            
            // Each flow label holds the hours per day for one flow row. Row 0 is the hours-off
            // row.
            decimal[] factors = new decimal[flowLabel.Length];
            int index = 0;
            foreach(Label label in flowLabel) {
                factors[index++] = Util.DecimalParse(label.Text);
            }
            
            FlowEnergyData flowEnergyData = resultEnergyGraph.FlowEnergyData;
            
            decimal sumMech = new decimal(0);
            decimal sumDrive = new decimal(0);
            // Rows 1 to 10 stand for 10 % to 100 % flow, so flowLabel needs at least 11 entries.
            // Row 0 is skipped, so hours off add no cost. Each curve value is divided by 100 and
            // weighted by that row's hours.
            for (int i = 1; i <=10; i++) {
                sumMech += flowEnergyData.AlternativeFunction(i*10) / (new decimal(100))* factors[i] ;
                sumDrive += FlowEnergyData.VariableSpeedFunction(i*10) / (new decimal(100)) * factors[i] ;
            }
            
            // The result is motor power in kW × utility rate × days per year. Example: 10 kW, rate
            // 0.1, 200 days gives 200. If the sum is 8 (8 hours at a curve value of 100), the cost
            // is 1600.
            decimal startFactor = MotorPower * usageNumericUpDownUtilityRate.Value * usageNumericUpDownDaysPerYear.Value;
            resultData.mechCost = (long)(sumMech * startFactor);
            resultData.driveCost = (long)(sumDrive * startFactor);
            int indexOfCheckedItem = IndexOfCheckedDrive();
            // Each extra saving is a percentage of the mechanical cost, truncated to a whole
            // number. The power-factor percentage depends on the checked drive.
            resultData.improvedPowerFactor = (long)(resultData.mechCost* improvedPowerFactorConstant[indexOfCheckedItem]/(new decimal(100)));
            resultData.reducedMaintenance = (long)(resultData.mechCost * estimateNumericUpDownReducedMaintenance.Value / (new decimal(100)));
            resultData.reducedMotorStress = (long)(resultData.mechCost * estimateNumericUpDownReducedMotorStress.Value / (new decimal(100)));
            decimal investment = Util.DecimalParse(ticTextBoxTotalInvestmentCost.Text);
            // An investment below 1, including an empty or zero total, gives no ROI and no
            // payback.
            if (investment >= 1) {
                try {
                    // Example: savings of 6000 on an investment of 12000 give an ROI of 50 and a
                    // payback of 24 months. A decimal result too large for int throws, and the
                    // catch below sets both results to -1. Negative savings give a negative ROI,
                    // which FillResults shows as empty.
                    resultData.roiInPercent = (int)(new decimal(100) * resultData.totalYearlySavings / investment);
                    
                    if (resultData.totalYearlySavings > 0) {
                        resultData.paybackInMonth = (long) (new decimal(12) * investment / resultData.totalYearlySavings);
                    } else {
                        resultData.paybackInMonth = -1;
                    }
                } catch {
                    resultData.roiInPercent = -1;
                    resultData.paybackInMonth = -1;
                }
            } else {
                resultData.roiInPercent = -1;
                resultData.paybackInMonth = -1;
            }

            return resultData;
        }
        
        /// <summary>
        /// The motor power in kW. A horsepower entry is multiplied by 0.746, so 10 hp gives 7.46.
        /// The value shown in the control itself is never converted.
        /// </summary>
        private decimal MotorPower { 
            get {
                if (!IsKW) {
                    return new decimal(746, 0, 0, false, 3)* usageNumericUpDownMotorPower.Value;
                }
                return usageNumericUpDownMotorPower.Value;
            }
        }
        
        /// <summary>
        /// Shared by the investment cost text boxes. When validation rewrites the text, that
        /// rewrite raises TextChanged again, and the next pass works on the cleaned text. Totals
        /// and results are only updated for text that already passed.
        /// </summary>
        private void ticTextBox_TextChanged(object sender, System.EventArgs e) {
            TextBox textBox = (TextBox)sender;

            if (ValidateLongFromString(textBox)) {
                FillTotal();
                UpdateResults();
            }
            return;
        }
        
        private void FillTotal() { 
            try {
                // The checked addition turns an overflowing sum into an OverflowException. That
                // exception, like a parse failure, lands in the catch, which sets the total to 0.
                ticTextBoxTotalInvestmentCost.Text = checked(
                  long.Parse(ticTextBoxInitialPurchase.Text) +
                  long.Parse(ticTextBoxInstallation.Text) +
                  long.Parse(ticTextBoxDownTime.Text) +
                  long.Parse(ticTextBoxLabourCost.Text)
                ).ToString();
            } catch(Exception exc) {
                ErrorHandling.HandleException(exc);
                ticTextBoxTotalInvestmentCost.Text = "0";
            }
        }

        /// <summary>
        /// Returns true only when the text is already a non-empty digit string that fits in a long.
        /// Otherwise the text is corrected, and false is returned.
        /// </summary>
        private bool ValidateLongFromString(TextBox textBox) {
            string strText = textBox.Text;
            if (Util.IsEmptyOrNull(strText)) {
                textBox.Text = "0";
                return false;
            }
            
            // Every non-digit is removed, including a minus sign, so negative amounts cannot be
            // entered. Example: "12a3" becomes "123".
            string strCopy = System.Text.RegularExpressions.Regex.Replace(strText, @"[^\d]", "");
            if (strText != strCopy) {
                textBox.Text = strCopy;
                return false;
            }
            
            try {
                long.Parse(strText);
                return true;
            } catch(OverflowException) {
                // A value too large for long is capped at half of long.MaxValue; a sum of the
                // four fields that still overflows sets the total to 0 (FillTotal).
                textBox.Text = (long.MaxValue / 2).ToString();
                return false;
            }
        }

        /// <summary>
        /// Places one track bar and its label for a business value on the given scale. The position
        /// is 100 × value / scale, truncated. Example: 6 hours on a scale of 12 gives position 50.
        /// </summary>
        private void flowSimpleTrackValueChange(int trackBarPosition, decimal scale, decimal newBusinessValue) {
            decimal d = (new decimal(100) * newBusinessValue) / scale;
            flowTrackBar[trackBarPosition].Value = (int)d;
            flowLabel[trackBarPosition].Text = Util.FixPrecisionString(newBusinessValue, flowLabelPrecisionConst);
        }
        
        /// <summary>
        /// Spreads the hours over the flow rows so that their sum stays at 24. The moved row takes
        /// its new value, locked rows keep theirs, and the free rows share the rest in proportion
        /// to their current hours.
        /// </summary>
        private void flowTrackBar_ValueChanged(object sender, System.EventArgs e) {
            
            lock(flowTrackBar[0]) {
            
                try {
                    // All track bars are unhooked, so the positions set below do not call this
                    // handler again. The finally block hooks them back even after an early return.
                    foreach (TrackBar t in flowTrackBar) {
                        t.ValueChanged -= new EventHandler(flowTrackBar_ValueChanged);
                    }
    
                    // Index of the moved track bar in flowTrackBar.
                    int index = Util.IndexOf(flowTrackBar, sender);
                    bool[] isLocked = new bool[flowPictureBox.Length];
    
                    for(int i = 0; i < isLocked.Length; i++) {
                        // Row 0 counts as locked always. Because of the short circuit,
                        // flowPictureBox[0] is never read.
                        isLocked[i] = (i == 0 || Color.Red == flowPictureBox[i].BackColor);
                    }
    
                    bool isFirstTrackBar = (0 == index);
                    // The scale is read back from its label, so it carries only the label's
                    // precision. The new hours are the scale × the position in percent. Example:
                    // scale 12, position 50 gives 6.
                    decimal trackValue = this.FlowScaleMax;
                    decimal valueBottom = trackValue * ((decimal)flowTrackBar[index].Value / 100);
    
                    decimal[] values = new decimal[flowTrackBar.Length];
                    decimal valueLocked = new decimal(0);
                    decimal valueNormal = new decimal(0);
                    
                    for(int i = 0; i < values.Length; i++) {
                        values[i] = Util.DecimalParse(flowLabel[i].Text);
                        if (isLocked[i]) {
                            valueLocked += values[i];
                        } else {
                            // A free row at zero gets 0.049. Otherwise it would have no share in
                            // the proportional split and could never grow again.
                            if (new decimal(0) == values[i]) {
                                values[i] = new decimal(0.049);
                            }
                            valueNormal += values[i];
                        }
                    }
                    // A locked row cannot be moved. Row 0 is the exception: it can be moved
                    // although it is locked.
                    if (!isFirstTrackBar && isLocked[index]) { // no change
                        flowTrackBar[index].Value = (int)(new decimal(100) * values[index] / trackValue);
                        return;
                    }
    
                    // The hours of the free rows other than the moved one. This is the amount to
                    // be scaled to fit into newPlace.
                    decimal newNormal = valueNormal - (isFirstTrackBar? new decimal(0) : values[index]);            
                    // Hours left for the free rows after locked rows and the new value are taken
                    // out. Example: 24 − 6 locked − 4 moved = 14 hours for the rest. Row 0 is counted
                    // in valueLocked with its old hours, which its new value replaces.
                    decimal newPlace = new decimal(24) - valueLocked - (isFirstTrackBar? valueBottom - values[0] : valueBottom);
                    // With no free hours left to rescale, or no room left for them, the moved bar
                    // goes back to the position of its current label. UpdateResults is skipped
                    // then.
                    if (newNormal <= new decimal(0) || newPlace <= new decimal(0)) {
                        flowTrackBar[index].Value = (int)(new decimal(100) * values[index] / trackValue);
                        return;
                    }
                
                    // The scale becomes the largest new value, but is never below
                    // flowInitialScaleConst.
                    decimal newMax = flowInitialScaleConst;
                    decimal[] newValues = new decimal[flowTrackBar.Length];
    
                    for(int i = 0; i < newValues.Length; i++) {
                        if (i == index) {
                            newValues[i] = valueBottom;
                        } else if (!isLocked[i]) {
                            // Proportional share. Example: free rows of 4 and 12 hours with 8
                            // hours of room become 2 and 6.
                            newValues[i] = (values[i]*newPlace)/newNormal;
                        } else {
                            newValues[i] = values[i];
                        }
                        if (newMax < newValues[i]) {
                            newMax = newValues[i];
                        }
                    }
                    // Any difference counts as a new scale, so the scale can shrink as well as
                    // grow.
                    bool hasNewMax = newMax != trackValue;
                    if (hasNewMax) {
                        this.FlowScaleMax = newMax;
                    }
                    for(int i = 0; i < newValues.Length; i++) {
                        // With a new scale, every row, locked ones included, needs a new position.
                        // Otherwise only the free rows move, and the moved bar keeps the position
                        // the user gave it.
                        if (hasNewMax || (i != index && !isLocked[i])) {
                            flowTrackBar[i].Value = (int)(newValues[i] * new decimal(100) / newMax);
                            flowSimpleTrackValueChange(i, newMax, newValues[i]);
                        } else if (i == index) {
                            // Only the moved row's label is updated, because its track bar is
                            // already at the new position.
                            flowLabel[i].Text = Util.FixPrecisionString(newValues[i], flowLabelPrecisionConst);
                        }
                    }
                } finally {
                    foreach (TrackBar t in flowTrackBar) {
                        t.ValueChanged += new EventHandler(flowTrackBar_ValueChanged);
                    }
                }
                // Runs after the handlers are hooked back, and only when the hours were spread.
                UpdateResults();
                
            } // lock
            
        }

        /// <summary>
        /// Toggles the lock of a flow row. Red means locked for flowTrackBar_ValueChanged and
        /// BackupToString, and any color other than green becomes green.
        /// </summary>
        private void flowPictureBox_Click(System.Object sender, System.EventArgs e) {
            // get the sender causing the event 
            PictureBox pictureBox = (PictureBox)sender;
            if (pictureBox.BackColor == Color.Green) {
                pictureBox.BackColor = Color.Red;
            } else {
                pictureBox.BackColor = Color.Green;
            }
        }
        
        /// <summary>
        /// Names the checked flow-control option. The name is used both as the suffix of the
        /// flowEnergy settings key and as the picture name. The checks run in order and the first
        /// checked option wins; VariableInletVane is the fan default.
        /// </summary>
        private string fanRadioButton2String() {
            
            if (typeRadioButtonFan.Checked) {

                if (fansRadioButton2Speed.Checked) {
                    return "TwoSpeedMotor";
                } 
                if (fansRadioButtonBypass.Checked) {
                    return "Bypass";
                }
                if (fansRadioButtonFullFlow.Checked) {
                    return "FullFlow";
                }
                if (fansRadioButtonOutletDamper.Checked) {
                    return "OutletDamper";
                }
                // default:
                return "VariableInletVane";
            }
            
            // typeRadioButtonPump
            if (pumpsRadioButtonBypass.Checked) {   
                // The checks for pumps. Throttle is the default when neither bypass nor full flow
                // is checked.
                return "Bypass";
            }
            if (pumpsRadioButtonFullFlow.Checked) {   
                return "FullFlow";
            } 
            // default:
            return "Throttle";
        }

        /// <summary>
        /// Handles only the option that became checked. That option's text becomes the caption of
        /// the mechanical cost row.
        /// </summary>
        private void fansRadioButton_CheckedChanged(object sender, System.EventArgs e) {
            RadioButton radioButton = (RadioButton)sender;
            if (radioButton.Checked) {
                costLabelVariableInletVane.Text = radioButton.Text;
                string alternativeName = fanRadioButton2String();
                string name = string.Format("flowEnergy.{0}", alternativeName);
                // AppSettingsReader.GetValue throws when the key is missing from the application
                // configuration. So each option name needs a flowEnergy entry there.
                AppSettingsReader appSettings = new AppSettingsReader();
                // The first curve point is drawn only for the two-speed motor.
                resultEnergyGraph.SkipFirstPoint = (alternativeName != "TwoSpeedMotor");
                if (name != null) {
                    resultEnergyGraph.FlowEnergyString = (string)appSettings.GetValue(name, typeof(string));
                }
                UpdateResults();
                // An open picture dialog follows the new option; a closed one stays closed.
                if (FanAndPumpPicture.IsVisible()) {
                    string pictureName = fanRadioButton2String();
                    FanAndPumpPicture pictureActionDialog = FanAndPumpPicture.Instance;
                    pictureActionDialog.Text = costLabelVariableInletVane.Text;
                    pictureActionDialog.ShowPictureControl(pictureName);
                }
            }
        }
        
        /// <summary>
        /// True when the first entry of the power-kind combo box is selected; any other entry is
        /// taken as horsepower.
        /// </summary>
        private bool IsKW {
            get {
                return (0 == usageComboBoxPowerKind.SelectedIndex);
            }
        }   
           
        /// <summary>
        /// Switches the standard values used by the motor power jumps. The results are recomputed
        /// because MotorPower now reads the same number in the other unit.
        /// </summary>
        private void usageComboBoxPowerKind_SelectedIndexChanged(object sender, System.EventArgs e) {
            if (IsKW) {
                _motorPowerValuesInUse = _motorPowerKWValues;
            } else {
                _motorPowerValuesInUse = _motorPowerHpValues;
            }
            UpdateResults();
            return;
        }
        
        /// <summary>
        /// Shows the single shared picture dialog without blocking, with the title and picture of
        /// the checked option.
        /// </summary>
        private void fansPumpsPictureBox_Click(object sender, System.EventArgs e) {
            string name = fanRadioButton2String();
            FanAndPumpPicture pictureActionDialog = FanAndPumpPicture.Instance;
            pictureActionDialog.Text = costLabelVariableInletVane.Text;
            pictureActionDialog.ShowPictureControl(name);
            pictureActionDialog.Show();
        }
        
        /// <summary>
        /// Ending the application also closes any other open window, such as the picture dialog.
        /// </summary>
        private void Payback_Closed(object sender, System.EventArgs e) {
            Application.Exit();
        }
        
        /// <summary>
        /// Shared handler for inputs that only need the results recomputed.
        /// </summary>
        private void UpdateResultByEvent(object sender, System.EventArgs e) {
            UpdateResults();
        }
        
        /// <summary>
        /// Both the unchecked and the newly checked button raise this event. Only the checked one
        /// recomputes, so the results are computed once.
        /// </summary>
        private void driveRadioButton_CheckedChanged(object sender, System.EventArgs e) { 
            RadioButton radioButton = (RadioButton)sender;
            if (radioButton.Checked) {
                UpdateResults();                
            }
        }

        /// <summary>
        /// The dialog is modal and is disposed as soon as it closes.
        /// </summary>
        private void menuSetup_Click(System.Object sender, System.EventArgs e) {
            UserData dlgUser = new UserData();            
            dlgUser.ShowDialog(this);
            dlgUser.Dispose();
        }
        
        /// <summary>
        /// The Up and Down keys move to the next standard motor power while standard values are in
        /// use; other keys are ignored.
        /// </summary>
        private void usageNumericUpDownMotorPower_KeyUp(object sender, System.Windows.Forms.KeyEventArgs e) {
            if (!usageCheckBoxUseStandardVaues.Checked) return;
            if (Keys.Up == e.KeyCode) {
                MotorPowerJumpUp();
            } else if (Keys.Down == e.KeyCode) {
                MotorPowerJumpDown();
            }
        }
        
        
        /// <summary>
        /// The scale has no field of its own: the label text is the stored value, and the getter
        /// parses it back.
        /// </summary>
        private decimal FlowScaleMax {
            get { return Util.DecimalParse(flowLabelScaleMax.Text); }
            // The middle label always shows half of the scale.
            set { 
                flowLabelScaleMax.Text = Util.FixPrecisionString(value, flowLabelPrecisionConst);
                flowLabelScaleMiddle.Text = Util.FixPrecisionString(value / 2, flowLabelPrecisionConst);
            }
        }
        
        /// <summary>
        /// When debugging is on, a click on an empty box fills it with a dump, and a click on a
        /// filled box clears it.
        /// </summary>
        private void debugTextBox_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e) {
            if (debugEnabled) {
                if (Util.IsEmptyOrNull(debugTextBox.Text)) {
                    ErrorHandling.Dump(debugTextBox);
                } else {
                    debugTextBox.Text = "";
                }
            }
        }
        
        /// <summary>
        /// Public text builders each write caption, separator, value and newLine for one group of
        /// the form. Their output depends on the texts the form shows at that moment.
        /// </summary>
        public string GetOperatingConditionsString(string separator, string newLine, string supplSeparatorForMoney) {
            StringBuilder result = new StringBuilder(100);
            result.Append(usageLabelDaysPerYear.Text).Append(separator).Append(usageNumericUpDownDaysPerYear.Value).Append(newLine);
            result.Append(usageLabelMotorPower.Text).Append(separator).Append(usageNumericUpDownMotorPower.Value).Append(newLine);
            // The extra money separator goes only between the separator and the amount, and the
            // currency follows the amount.
            result.Append(ticLabelTotalInvestmentCost.Text).Append(separator).Append(supplSeparatorForMoney).Append(ticTextBoxTotalInvestmentCost.Text)
                 .Append(" ").Append(labelCCY_0.Text).Append(newLine);
            result.Append(usageLabelUtilityRate.Text).Append(separator).Append(usageNumericUpDownUtilityRate.Value).Append(newLine);
            return result.ToString();
        }
        
        /// <summary>
        /// One line per flow label. The first line uses hoursOffLabel. The following lines format
        /// flowPercentLabel with 10, 20 and so on.
        /// </summary>
        public string GetDailyOperatingProfileString(string separator, string newLine, string hoursOffLabel, string flowPercentLabel) {
            StringBuilder result = new StringBuilder(100);
            string flowHour = PaybackEnv.ApplEnv.GetTranslation("flow.hour");
            string flowHours = PaybackEnv.ApplEnv.GetTranslation("flow.hours");
            int row = 0;
            foreach (Label label in flowLabel) {
                if (row == 0) {
                    result.Append(hoursOffLabel);
                } else {
                    result.Append(string.Format(flowPercentLabel, row));
                }
                row += 10;
                // The singular hour word is used only for the exact text "1".
                result.Append(separator).Append(label.Text).Append(" ").Append((label.Text == "1")? flowHour : flowHours).Append(newLine);
            }
            return result.ToString();
        }
 
        /// <summary>
        /// The mechanical and variable-speed yearly costs, each with the currency code.
        /// </summary>
        public string GetYearlyEnergyCostsData(string separator, string newLine) {
            StringBuilder result = new StringBuilder(100);
            string ccy = " " + labelCCY_0.Text;
            result.Append(costLabelVariableInletVane.Text).Append(separator).Append(costLabelVariableInletVaneResult.Text).Append(ccy).Append(newLine);
            result.Append(costLabelVariableSpeedDrive.Text).Append(separator).Append(costLabelVariableSpeedDriveResult.Text).Append(ccy).Append(newLine);
            return result.ToString();
        }
        
        /// <summary>
        /// The yearly energy saving with the currency code.
        /// </summary>
        public string GetYearlyEnergyCostsTotal(string separator, string newLine) {
            StringBuilder result = new StringBuilder(100);
            result.Append(costLabelEnergySavings.Text).Append(separator).Append(costLabelEnergySavingsResult.Text)
                         .Append(" ").Append(labelCCY_0.Text).Append(newLine);
            return result.ToString();
        }
        
        /// <summary>
        /// The four saving lines. Their order differs from the order in FillResults.
        /// </summary>
        public string GetSavingsAnalysisData(string separator, string newLine) { 
            StringBuilder result = new StringBuilder(100);
            string ccy = " " + labelCCY_0.Text;
            result.Append(savingLabelEnergySaving.Text).Append(separator).Append(savingLabelEnergySavingResult.Text).Append(ccy).Append(newLine);
            result.Append(savingLabelImprovedPowerFactor.Text).Append(separator).Append(savingLabelImprovedPowerFactorResult.Text).Append(ccy).Append(newLine);
            result.Append(savingLabelReducedMotorStress.Text).Append(separator).Append(savingLabelReducedMotorStressResult.Text).Append(ccy).Append(newLine);
            result.Append(savingLabelReducedMaintenance.Text).Append(separator).Append(savingLabelReducedMaintenanceResult.Text).Append(ccy).Append(newLine);
            return result.ToString();
        }
        
        /// <summary>
        /// The ROI and payback lines carry no currency. An empty result text leaves the line with a
        /// caption only.
        /// </summary>
        public string GetRoiAndPayback(string separator, string newLine) { 
            StringBuilder result = new StringBuilder(100);
            result.Append(investLabelReturnOnInvestment.Text)
                  .Append(separator).Append(investLabelReturnOnInvestmentResult.Text)
                  .Append(newLine);
            result.Append(investLabelPaybackPeriod.Text)
                  .Append(separator).Append(investLabelPaybackPeriodResult.Text)
                  .Append(newLine);
            return result.ToString();
        }
        
        /// <summary>
        /// The total yearly savings with the currency code.
        /// </summary>
        public string GetSavingsAnalysisTotal(string separator, string newLine) { 
            StringBuilder result = new StringBuilder(100);
            result.Append(savingLabelTotalYearlySavings.Text)
                  .Append(separator).Append(savingLabelTotalYearlySavingsResult.Text).Append(" ").Append(labelCCY_0.Text)
                  .Append(newLine);
            return result.ToString();
        }
        
        /// <summary>
        /// The table gets this form and is disposed after the modal dialog closes.
        /// </summary>
        private void menuResultsTable_Click(object sender, System.EventArgs e) {
            ResultsTable resultsTable = new ResultsTable(this);
            resultsTable.ShowDialog(this);
            resultsTable.Dispose();
        }
        
        /// <summary>
        /// The report gets this form and is disposed after the modal dialog closes.
        /// </summary>
        private void menuViewReport_Click(object sender, System.EventArgs e) {
            Report reportUI = new Report(this);
            reportUI.ShowDialog(this);
            reportUI.Dispose();
        }
        
        /// <summary>
        /// Another graph gets the same curve string and first-point setting, so it draws the same
        /// curves as resultEnergyGraph.
        /// </summary>
        public void CopyEnergyGraphParameters(EnergyGraph otherGraph) {
            otherGraph.SkipFirstPoint = resultEnergyGraph.SkipFirstPoint;
            otherGraph.FlowEnergyString = resultEnergyGraph.FlowEnergyString;
        }
        
        /// <summary>
        /// Writes BackupToString in UTF-16, the encoding OpenStream reads.
        /// </summary>
        private void menuSaveAs_Click(object sender, System.EventArgs e) {
            try {
                string easySaveFiles = PaybackEnv.ApplEnv.GetTranslation("file.EasySaveFiles");
                
                saveFileDialog.Filter = string.Format("{0} (*.easysave)|*.easysave", easySaveFiles);
                saveFileDialog.RestoreDirectory = true;
                // Save stays off after a cancelled or failed dialog, even if a file name was known
                // before. It comes back on only after a successful write.
                menuSave.Enabled = false;
                if (saveFileDialog.ShowDialog() == DialogResult.OK) {
                    Stream ioStream = null;
                    // Disposing the writer also closes the stream from the dialog. The new name is
                    // kept only after the write.
                    if ((ioStream = saveFileDialog.OpenFile()) != null) {
                        using (StreamWriter streamWriter = new StreamWriter (ioStream, Encoding.Unicode)) {
                            streamWriter.Write(    BackupToString());
                        }                        
                        currentFileName = saveFileDialog.FileName;
                        menuSave.Enabled = true;
                    }
                }
            } catch (Exception exc) {
                ErrorHandling.HandleException(exc, "Cannot save to file");
                ErrorHandling.DefaultErrorMessage(this);
            }
        }
        
        /// <summary>
        /// A failure in OpenStream goes to the catch. The file name is then not taken over, though
        /// controls set before the failure keep their new values.
        /// </summary>
        private void menuOpen_Click(object sender, System.EventArgs e) {
            try {
                string easySaveFiles = PaybackEnv.ApplEnv.GetTranslation("file.EasySaveFiles");
                openFileDialog.Filter = string.Format("{0} (*.easysave)|*.easysave", easySaveFiles);
                openFileDialog.RestoreDirectory = true;
                if (openFileDialog.ShowDialog() == DialogResult.OK) {
                    OpenStream(openFileDialog.OpenFile());
                    currentFileName = openFileDialog.FileName;
                    menuSave.Enabled = true;
                }
            } catch (Exception exc) {
                ErrorHandling.HandleException(exc, "Cannot open file");
                ErrorHandling.DefaultErrorMessage(this);
            }
        }

        /// <summary>
        /// Without a known file name, Save acts as Save As.
        /// </summary>
        private void menuSave_Click(object sender, System.EventArgs e) {
            if (currentFileName == null) {
                menuSaveAs_Click(sender, e);
                return;
            }
            try {
                // The file is overwritten, not appended to, in UTF-16.
                using (StreamWriter streamWriter = new StreamWriter(currentFileName, false, Encoding.Unicode)) {
                    streamWriter.Write(BackupToString());
                }
            } catch (Exception exc) {
                ErrorHandling.HandleException(exc, "Cannot save to file");
                ErrorHandling.DefaultErrorMessage(this);
            }
        }

        private void menuExit_Click(object sender, System.EventArgs e) {
            Close();
        }

        /// <summary>
        /// Print raises the PrintPage event, which printDocument_PrintReport handles for the single
        /// page.
        /// </summary>
        private void menuPrintReport_Click(object sender, System.EventArgs e) {
            try {
                if (printDialog.ShowDialog(this) == DialogResult.OK) {
                    printDocument.Print();
                }
            } catch (Exception exc) {
                ErrorHandling.HandleException(exc, "Cannot print the report");
                ErrorHandling.DefaultErrorMessage(this);
            }
        }

        private void printDocument_PrintReport(object sender, System.Drawing.Printing.PrintPageEventArgs e) {
            // The page is drawn at twice its resolution into a picture first, because Mono places
            // text on a printer's page at another scale than lines.
            using (Report report = new Report(this))
            using (Bitmap page = new Bitmap(2 * e.PageBounds.Width, 2 * e.PageBounds.Height))
            using (Graphics pageGraphics = Graphics.FromImage(page)) {
                // The bitmap starts white, and the 2× transform lets the report draw in page
                // units.
                pageGraphics.Clear(Color.White);
                pageGraphics.ScaleTransform(2, 2);
                report.DrawPage(pageGraphics, e.MarginBounds);
                // The double-size picture is scaled down into the page bounds. The report was
                // drawn inside the margin bounds.
                e.Graphics.DrawImage(page, e.PageBounds);
            }
            // The whole report fits on one page.
            e.HasMorePages = false;
        }

        /// <summary>
        /// A missing or unreadable help file is logged and reported, not thrown.
        /// </summary>
        private void menuHelp1_Click(object sender, System.EventArgs e) {
            try {
                Help.ShowHelp(this, PaybackEnv.HelpFile);
            } catch (Exception exc) {
                ErrorHandling.HandleException(exc, "Cannot show the help file");
                ErrorHandling.DefaultErrorMessage(this);
            }
        }

        /// <summary>
        /// The dialog is modal and is disposed as soon as it closes.
        /// </summary>
        private void menuAbout_Click(object sender, System.EventArgs e) {
            About about = new About();
            about.ShowDialog(this);
            about.Dispose();
        }

        /// <summary>
        /// Toggles the stored setting that Main reads at the next start, and the menu check mark
        /// mirrors it.
        /// </summary>
        private void menuItemShowAtStartUp_Click(object sender, System.EventArgs e) {
            RegistryData.ShowSplashScreen = !RegistryData.ShowSplashScreen;
            menuItemShowAtStartUp.Checked = RegistryData.ShowSplashScreen;
        }

        /// <summary>
        /// Reads what BackupToString writes: key=value lines, the keys being the names of
        /// ParameterInput. Every control is set back, locked rows included, then the results follow.
        /// </summary>
        private void OpenStream(Stream stream) {
            // One slot per ParameterInput member. A key that is not read stays null, so the later
            // parse of that slot throws.
            string[] values = new string[Enum.GetValues(typeof(ParameterInput)).Length];
            using (StreamReader reader = new StreamReader(stream, Encoding.Unicode)) {
                string line;
                while ((line = reader.ReadLine()) != null) {
                    // Lines without '=' or starting with '=' are skipped. A name that is not a
                    // ParameterInput member makes Enum.Parse throw. A key given twice keeps its
                    // last value.
                    int pos = line.IndexOf('=');
                    if (pos > 0) {
                        values[(int)Enum.Parse(typeof(ParameterInput), line.Substring(0, pos))] = line.Substring(pos + 1);
                    }
                }
            }
            // The type is set first. Its handler checks a default option, which the saved position
            // then replaces.
            if (bool.Parse(values[(int)ParameterInput.TypeFanOrPump])) {
                typeRadioButtonFan.Checked = true;
            } else {
                typeRadioButtonPump.Checked = true;
            }
            fansRadioButton[int.Parse(values[(int)ParameterInput.FanOrPumpPosition])].Checked = true;
            driveRadioButton[int.Parse(values[(int)ParameterInput.Drive])].Checked = true;
            usageNumericUpDownDaysPerYear.Value = Util.DecimalParse(values[(int)ParameterInput.DaysPerYear]);
            // The power kind is set before the motor power, so the unit, and with it the jump
            // list, matches when the value arrives.
            usageComboBoxPowerKind.SelectedIndex = int.Parse(values[(int)ParameterInput.PowerKindIndex]);
            // Setting a NumericUpDown value outside the control's minimum and maximum throws.
            usageNumericUpDownMotorPower.Value = Util.DecimalParse(values[(int)ParameterInput.MotorPower]);
            usageCheckBoxUseStandardVaues.Checked = bool.Parse(values[(int)ParameterInput.UseStandardValues]);
            ticTextBoxInitialPurchase.Text = values[(int)ParameterInput.TicInitialPurchase];
            ticTextBoxInstallation.Text = values[(int)ParameterInput.TicInstallation];
            ticTextBoxDownTime.Text = values[(int)ParameterInput.TicDownTime];
            ticTextBoxLabourCost.Text = values[(int)ParameterInput.TicLabourCost];
            usageNumericUpDownUtilityRate.Value = Util.DecimalParse(values[(int)ParameterInput.UtilityRate]);
            estimateNumericUpDownReducedMaintenance.Value = Util.DecimalParse(values[(int)ParameterInput.EstimateReducedMaintenance]);
            estimateNumericUpDownReducedMotorStress.Value = Util.DecimalParse(values[(int)ParameterInput.EstimateReducedMotorStress]);

            // Hours and lock flags are lists split at separatorChar. The lock list has no entry
            // for row 0, so row i reads entry i − 1.
            string[] hours = values[(int)ParameterInput.HoursPerDay].Split(separatorChar);
            string[] locked = values[(int)ParameterInput.HoursPerDayLocked].Split(separatorChar);
            // The scale is found before any track bar is placed, so every bar is placed on the
            // final scale.
            decimal newMax = flowInitialScaleConst;
            foreach (string hour in hours) {
                newMax = Math.Max(newMax, Util.DecimalParse(hour));
            }
            // The track bars are unhooked so that restoring them does not spread hours again.
            // UpdateResults runs once at the end.
            foreach (TrackBar t in flowTrackBar) {
                t.ValueChanged -= new EventHandler(flowTrackBar_ValueChanged);
            }
            try {
                FlowScaleMax = newMax;
                for (int i = 0; i < flowTrackBar.Length; i++) {
                    flowSimpleTrackValueChange(i, newMax, Util.DecimalParse(hours[i]));
                    if (flowPictureBox[i] != null) {
                        // Only rows with a picture box get a lock state; "1" means locked (red).
                        flowPictureBox[i].BackColor = ("1" == locked[i - 1]) ? Color.Red : Color.Green;
                    }
                }
            } finally {
                foreach (TrackBar t in flowTrackBar) {
                    t.ValueChanged += new EventHandler(flowTrackBar_ValueChanged);
                }
            }
            UpdateResults();
        }

        /// <summary>
        /// Writes one key=value line for each input, with the keys that OpenStream parses as
        /// ParameterInput names. Booleans are written as True or False, which bool.Parse reads
        /// back.
        /// </summary>
        private string BackupToString() {
            // Lines end in a bare "\n", which StreamReader.ReadLine splits on.
            string ret = "\n";
            StringBuilder result = new StringBuilder(500);
            result.Append("TypeFanOrPump=").Append(typeRadioButtonFan.Checked).Append(ret);
            result.Append("FanOrPumpPosition=").Append(IndexOfCheckedFan()).Append(ret);
            result.Append("Drive=").Append(IndexOfCheckedDrive()).Append(ret);
            result.Append("DaysPerYear=").Append(usageNumericUpDownDaysPerYear.Value).Append(ret);
            result.Append("MotorPower=").Append(usageNumericUpDownMotorPower.Value).Append(ret);
            result.Append("PowerKindIndex=").Append(usageComboBoxPowerKind.SelectedIndex).Append(ret);
            result.Append("UseStandardValues=").Append(usageCheckBoxUseStandardVaues.Checked).Append(ret);
            result.Append("TicInitialPurchase=").Append(ticTextBoxInitialPurchase.Text).Append(ret);
            result.Append("TicInstallation=").Append(ticTextBoxInstallation.Text).Append(ret);
            result.Append("TicDownTime=").Append(ticTextBoxDownTime.Text).Append(ret);
            result.Append("TicLabourCost=").Append(ticTextBoxLabourCost.Text).Append(ret);
            result.Append("UtilityRate=").Append(usageNumericUpDownUtilityRate.Value).Append(ret);
            result.Append("EstimateReducedMaintenance=").Append(estimateNumericUpDownReducedMaintenance.Value).Append(ret);
            result.Append("EstimateReducedMotorStress=").Append(estimateNumericUpDownReducedMotorStress.Value).Append(ret);
            // Hours are the flow label texts, joined with ';'.
            bool isFirst = true;
            result.Append("HoursPerDay=");
            foreach(Label label in flowLabel) {
                if (isFirst) {
                    isFirst = false;
                } else {
                    result.Append(';');
                }
                result.Append(label.Text);
            }
            result.Append(ret);
            isFirst = true;
            result.Append("HoursPerDayLocked=");
            // Rows without a picture box are skipped, so the lock list is shorter than the hour
            // list.
            foreach(PictureBox pictureBox in flowPictureBox) {
                if (pictureBox != null) {
                    if (isFirst) {
                        isFirst = false;
                    } else {
                        result.Append(';');
                    }
                    // 1 for a red (locked) row, 0 for any other color.
                    result.Append((pictureBox.BackColor == Color.Red)? 1 : 0);
                }
            }

            return result.ToString();
        }
    }
}
