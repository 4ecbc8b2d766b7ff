/*
 * Edits user contact data as a dialog. The constructor takes the object from
 * RegistryData.RegistryDataCopy, replaces the designer placeholder texts with translated labels,
 * and fills the eight text boxes from that object. OK copies all eight boxes back, stores the
 * object through RegistryData.RegistryDataCopy and sets DialogResult.OK. If that fails, the form
 * shows a translated error and disables OK until any box is edited. Cancel only sets
 * DialogResult.Cancel.
 */
namespace siemens.payback
{
  using System;
  using System.Drawing;
  using System.ComponentModel;
  using System.Windows.Forms;
  using siemens.payback.app;
  /// <summary>
  /// Summary description for UserData.
  /// </summary>
  public class UserData : System.Windows.Forms.Form
  {
    /// <summary>
    /// This is the object read from RegistryData.RegistryDataCopy. The OK handler fills it and
    /// assigns it back through the same property.
    /// </summary>
    private RegistryData registryData;

    /// <summary>
    /// Required designer variable.
    /// </summary>
    private System.Windows.Forms.Label  setupLabelName;
    private System.Windows.Forms.Label  setupLabelCompany;
    private System.Windows.Forms.Label  setupLabelAddress;
    private System.Windows.Forms.Label  setupLabelCityState;
    private System.Windows.Forms.Label  setupLabelPostZipCode;
    private System.Windows.Forms.Label  setupLabelPhoneNumber;
    private System.Windows.Forms.Label  setupLabelFax;
    private System.Windows.Forms.Label  setupLabelEmail;
    private System.Windows.Forms.TextBox setupTextBoxName;
    private System.Windows.Forms.TextBox setupTextBoxCompany;
    private System.Windows.Forms.TextBox setupTextBoxAddress;
    private System.Windows.Forms.TextBox setupTextBoxCityState;
    private System.Windows.Forms.TextBox setupTextBoxPostZipCode;
    private System.Windows.Forms.TextBox setupTextBoxPhoneNumber;
    private System.Windows.Forms.TextBox setupTextBoxFax;
    private System.Windows.Forms.TextBox setupTextBoxEmail;
    private System.Windows.Forms.Button  setupButtonOk;
    private System.Windows.Forms.Button  setupButtonCancel;
    private System.Windows.Forms.Label  setupLabelErrorMessage;

    private System.ComponentModel.Container components = null;

    public UserData()
    {
      // Read before InitializeComponent because InitializeDynamicTexts depends on it a few steps
      // later.
      registryData = RegistryData.RegistryDataCopy;
      //
      // Required for Windows Form Designer support
      //
      InitializeComponent();
      // Must run after InitializeComponent, which sets placeholder texts such as "setup.labelName"
      // that these calls overwrite.
      InitializeStaticTexts();
      InitializeDynamicTexts();
    }

    /// <summary>
    /// Initialize all texts with static assignment
    /// </summary>
    private void InitializeStaticTexts()
    {
      this.Text = PaybackEnv.ApplEnv.GetTranslation("setup.headerUserData");
      setupLabelName.Text = PaybackEnv.ApplEnv.GetTranslation("setup.labelName");
      setupLabelCompany.Text = PaybackEnv.ApplEnv.GetTranslation("setup.labelCompany");
      setupLabelAddress.Text = PaybackEnv.ApplEnv.GetTranslation("setup.labelAddress");
      setupLabelCityState.Text = PaybackEnv.ApplEnv.GetTranslation("setup.labelCityState");
      setupLabelPostZipCode.Text = PaybackEnv.ApplEnv.GetTranslation("setup.labelPostZipCode");
      setupLabelPhoneNumber.Text = PaybackEnv.ApplEnv.GetTranslation("setup.labelPhoneNumber");
      setupLabelFax.Text = PaybackEnv.ApplEnv.GetTranslation("setup.labelFax");
      setupLabelEmail.Text = PaybackEnv.ApplEnv.GetTranslation("setup.labelEmail");
      setupButtonOk.Text = PaybackEnv.ApplEnv.GetTranslation("button.ok");
      setupButtonCancel.Text = PaybackEnv.ApplEnv.GetTranslation("button.cancel");
    }
    /// <summary>
    /// Initialize all texts, e.g. with values out of registry
    /// </summary>
    private void InitializeDynamicTexts()
    {
      // Each assignment raises TextChanged, which hides the error label and enables OK. Both are
      // already in that state at this point, so it has no visible effect.
      setupTextBoxName.Text = registryData.name;
      setupTextBoxCompany.Text = registryData.company;
      setupTextBoxAddress.Text = registryData.address;
      setupTextBoxCityState.Text = registryData.cityState;
      setupTextBoxPostZipCode.Text = registryData.postZipCode;
      setupTextBoxPhoneNumber.Text = registryData.phoneNumber; 
      setupTextBoxFax.Text = registryData.fax;
      setupTextBoxEmail.Text = registryData.email;
    }

    /// <summary>
    /// Clean up any resources being used.
    /// </summary>
    protected override void Dispose( bool disposing )
    {
      // InitializeComponent never assigns components, so it stays null here and the check skips
      // the call.
      if( disposing )
      {
        if (components != null) 
        {
          components.Dispose();
        }
      }
      base.Dispose( disposing );
    }

    #region Windows Form Designer generated code
    /// <summary>
    /// Required method for Designer support - do not modify
    /// the contents of this method with the code editor.
    /// </summary>
    private void InitializeComponent()
    {
      System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(UserData));
      this.setupLabelName = new System.Windows.Forms.Label();
      this.setupLabelCompany = new System.Windows.Forms.Label();
      this.setupLabelAddress = new System.Windows.Forms.Label();
      this.setupLabelCityState = new System.Windows.Forms.Label();
      this.setupLabelPostZipCode = new System.Windows.Forms.Label();
      this.setupLabelPhoneNumber = new System.Windows.Forms.Label();
      this.setupLabelFax = new System.Windows.Forms.Label();
      this.setupLabelEmail = new System.Windows.Forms.Label();
      this.setupTextBoxName = new System.Windows.Forms.TextBox();
      this.setupTextBoxCompany = new System.Windows.Forms.TextBox();
      this.setupTextBoxAddress = new System.Windows.Forms.TextBox();
      this.setupTextBoxCityState = new System.Windows.Forms.TextBox();
      this.setupTextBoxPostZipCode = new System.Windows.Forms.TextBox();
      this.setupTextBoxPhoneNumber = new System.Windows.Forms.TextBox();
      this.setupTextBoxFax = new System.Windows.Forms.TextBox();
      this.setupTextBoxEmail = new System.Windows.Forms.TextBox();
      this.setupButtonOk = new System.Windows.Forms.Button();
      this.setupButtonCancel = new System.Windows.Forms.Button();
      this.setupLabelErrorMessage = new System.Windows.Forms.Label();
      this.SuspendLayout();
      // 
      // setupLabelName
      // 
      this.setupLabelName.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
      this.setupLabelName.Location = new System.Drawing.Point(8, 16);
      this.setupLabelName.Name = "setupLabelName";
      this.setupLabelName.Size = new System.Drawing.Size(176, 23);
      this.setupLabelName.TabIndex = 0;
      this.setupLabelName.Text = "setup.labelName";
      // 
      // setupLabelCompany
      // 
      this.setupLabelCompany.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
      this.setupLabelCompany.Location = new System.Drawing.Point(8, 48);
      this.setupLabelCompany.Name = "setupLabelCompany";
      this.setupLabelCompany.Size = new System.Drawing.Size(176, 23);
      this.setupLabelCompany.TabIndex = 0;
      this.setupLabelCompany.Text = "setup.labelCompany";
      // 
      // setupLabelAddress
      // 
      this.setupLabelAddress.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
      this.setupLabelAddress.Location = new System.Drawing.Point(8, 88);
      this.setupLabelAddress.Name = "setupLabelAddress";
      this.setupLabelAddress.Size = new System.Drawing.Size(176, 23);
      this.setupLabelAddress.TabIndex = 0;
      this.setupLabelAddress.Text = "setup.labelAddress";
      // 
      // setupLabelCityState
      // 
      this.setupLabelCityState.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
      this.setupLabelCityState.Location = new System.Drawing.Point(8, 128);
      this.setupLabelCityState.Name = "setupLabelCityState";
      this.setupLabelCityState.Size = new System.Drawing.Size(176, 23);
      this.setupLabelCityState.TabIndex = 0;
      this.setupLabelCityState.Text = "setup.labelCityState";
      // 
      // setupLabelPostZipCode
      // 
      this.setupLabelPostZipCode.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
      this.setupLabelPostZipCode.Location = new System.Drawing.Point(8, 168);
      this.setupLabelPostZipCode.Name = "setupLabelPostZipCode";
      this.setupLabelPostZipCode.Size = new System.Drawing.Size(176, 23);
      this.setupLabelPostZipCode.TabIndex = 0;
      this.setupLabelPostZipCode.Text = "setup.labelPostZipCode";
      // 
      // setupLabelPhoneNumber
      // 
      this.setupLabelPhoneNumber.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
      this.setupLabelPhoneNumber.Location = new System.Drawing.Point(8, 208);
      this.setupLabelPhoneNumber.Name = "setupLabelPhoneNumber";
      this.setupLabelPhoneNumber.Size = new System.Drawing.Size(176, 23);
      this.setupLabelPhoneNumber.TabIndex = 0;
      this.setupLabelPhoneNumber.Text = "setup.labelPhoneNumber";
      // 
      // setupLabelFax
      // 
      this.setupLabelFax.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
      this.setupLabelFax.Location = new System.Drawing.Point(8, 248);
      this.setupLabelFax.Name = "setupLabelFax";
      this.setupLabelFax.Size = new System.Drawing.Size(176, 23);
      this.setupLabelFax.TabIndex = 0;
      this.setupLabelFax.Text = "setup.labelFax";
      // 
      // setupLabelEmail
      // 
      this.setupLabelEmail.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
      this.setupLabelEmail.Location = new System.Drawing.Point(8, 288);
      this.setupLabelEmail.Name = "setupLabelEmail";
      this.setupLabelEmail.Size = new System.Drawing.Size(176, 23);
      this.setupLabelEmail.TabIndex = 0;
      this.setupLabelEmail.Text = "setup.labelEmail";
      // 
      // setupTextBoxName
      // 
      this.setupTextBoxName.Location = new System.Drawing.Point(192, 16);
      this.setupTextBoxName.MaxLength = 30;
      this.setupTextBoxName.Name = "setupTextBoxName";
      this.setupTextBoxName.Size = new System.Drawing.Size(216, 20);
      this.setupTextBoxName.TabIndex = 1;
      this.setupTextBoxName.Text = "setup.textBoxName";
      this.setupTextBoxName.TextChanged += new System.EventHandler(this.setupTextBox_TextChanged);
      // 
      // setupTextBoxCompany
      // 
      this.setupTextBoxCompany.Location = new System.Drawing.Point(192, 48);
      this.setupTextBoxCompany.MaxLength = 30;
      this.setupTextBoxCompany.Name = "setupTextBoxCompany";
      this.setupTextBoxCompany.Size = new System.Drawing.Size(216, 20);
      this.setupTextBoxCompany.TabIndex = 1;
      this.setupTextBoxCompany.Text = "setup.textBoxCompany";
      this.setupTextBoxCompany.TextChanged += new System.EventHandler(this.setupTextBox_TextChanged);
      // 
      // setupTextBoxAddress
      // 
      this.setupTextBoxAddress.Location = new System.Drawing.Point(192, 88);
      this.setupTextBoxAddress.MaxLength = 30;
      this.setupTextBoxAddress.Name = "setupTextBoxAddress";
      this.setupTextBoxAddress.Size = new System.Drawing.Size(216, 20);
      this.setupTextBoxAddress.TabIndex = 1;
      this.setupTextBoxAddress.Text = "setup.textBoxAddress";
      this.setupTextBoxAddress.TextChanged += new System.EventHandler(this.setupTextBox_TextChanged);
      // 
      // setupTextBoxCityState
      // 
      this.setupTextBoxCityState.Location = new System.Drawing.Point(192, 128);
      this.setupTextBoxCityState.MaxLength = 30;
      this.setupTextBoxCityState.Name = "setupTextBoxCityState";
      this.setupTextBoxCityState.Size = new System.Drawing.Size(216, 20);
      this.setupTextBoxCityState.TabIndex = 1;
      this.setupTextBoxCityState.Text = "setup.textBoxCityState";
      this.setupTextBoxCityState.TextChanged += new System.EventHandler(this.setupTextBox_TextChanged);
      // 
      // setupTextBoxPostZipCode
      // 
      this.setupTextBoxPostZipCode.Location = new System.Drawing.Point(192, 168);
      this.setupTextBoxPostZipCode.MaxLength = 30;
      this.setupTextBoxPostZipCode.Name = "setupTextBoxPostZipCode";
      this.setupTextBoxPostZipCode.Size = new System.Drawing.Size(216, 20);
      this.setupTextBoxPostZipCode.TabIndex = 1;
      this.setupTextBoxPostZipCode.Text = "setup.textBoxPostZipCode";
      this.setupTextBoxPostZipCode.TextChanged += new System.EventHandler(this.setupTextBox_TextChanged);
      // 
      // setupTextBoxPhoneNumber
      // 
      this.setupTextBoxPhoneNumber.Location = new System.Drawing.Point(192, 208);
      this.setupTextBoxPhoneNumber.MaxLength = 30;
      this.setupTextBoxPhoneNumber.Name = "setupTextBoxPhoneNumber";
      this.setupTextBoxPhoneNumber.Size = new System.Drawing.Size(216, 20);
      this.setupTextBoxPhoneNumber.TabIndex = 1;
      this.setupTextBoxPhoneNumber.Text = "setup.textBoxPhoneNumber";
      this.setupTextBoxPhoneNumber.TextChanged += new System.EventHandler(this.setupTextBox_TextChanged);
      // 
      // setupTextBoxFax
      // 
      this.setupTextBoxFax.Location = new System.Drawing.Point(192, 248);
      this.setupTextBoxFax.MaxLength = 30;
      this.setupTextBoxFax.Name = "setupTextBoxFax";
      this.setupTextBoxFax.Size = new System.Drawing.Size(216, 20);
      this.setupTextBoxFax.TabIndex = 1;
      this.setupTextBoxFax.Text = "setup.textBoxFax";
      this.setupTextBoxFax.TextChanged += new System.EventHandler(this.setupTextBox_TextChanged);
      // 
      // setupTextBoxEmail
      // 
      this.setupTextBoxEmail.Location = new System.Drawing.Point(192, 288);
      this.setupTextBoxEmail.MaxLength = 30;
      this.setupTextBoxEmail.Name = "setupTextBoxEmail";
      this.setupTextBoxEmail.Size = new System.Drawing.Size(216, 20);
      this.setupTextBoxEmail.TabIndex = 1;
      this.setupTextBoxEmail.Text = "setup.textBoxEmail";
      this.setupTextBoxEmail.TextChanged += new System.EventHandler(this.setupTextBox_TextChanged);
      // 
      // setupButtonOk
      // 
      this.setupButtonOk.Location = new System.Drawing.Point(96, 328);
      this.setupButtonOk.Name = "setupButtonOk";
      this.setupButtonOk.Size = new System.Drawing.Size(88, 23);
      this.setupButtonOk.TabIndex = 2;
      this.setupButtonOk.Text = "setup.buttonOk";
      this.setupButtonOk.Click += new System.EventHandler(this.setupButtonOk_Click);
      // 
      // setupButtonCancel
      // 
      this.setupButtonCancel.Location = new System.Drawing.Point(224, 328);
      this.setupButtonCancel.Name = "setupButtonCancel";
      this.setupButtonCancel.Size = new System.Drawing.Size(88, 23);
      this.setupButtonCancel.TabIndex = 2;
      this.setupButtonCancel.Text = "setup.buttonCancel";
      this.setupButtonCancel.Click += new System.EventHandler(this.setupButtonCancel_Click);
      // 
      // setupLabelErrorMessage
      // 
      this.setupLabelErrorMessage.BackColor = System.Drawing.Color.Yellow;
      this.setupLabelErrorMessage.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
      this.setupLabelErrorMessage.Location = new System.Drawing.Point(0, 360);
      this.setupLabelErrorMessage.Name = "setupLabelErrorMessage";
      this.setupLabelErrorMessage.Size = new System.Drawing.Size(424, 32);
      this.setupLabelErrorMessage.TabIndex = 3;
      this.setupLabelErrorMessage.Text = "setup.labelErrorMessage";
      this.setupLabelErrorMessage.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
      this.setupLabelErrorMessage.Visible = false;
      // 
      // UserData
      // 
      this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
      this.ClientSize = new System.Drawing.Size(424, 394);
      this.Controls.Add(this.setupLabelErrorMessage);
      this.Controls.Add(this.setupButtonOk);
      this.Controls.Add(this.setupTextBoxName);
      this.Controls.Add(this.setupLabelName);
      this.Controls.Add(this.setupLabelCompany);
      this.Controls.Add(this.setupLabelAddress);
      this.Controls.Add(this.setupLabelCityState);
      this.Controls.Add(this.setupLabelPostZipCode);
      this.Controls.Add(this.setupLabelPhoneNumber);
      this.Controls.Add(this.setupLabelFax);
      this.Controls.Add(this.setupLabelEmail);
      this.Controls.Add(this.setupTextBoxCompany);
      this.Controls.Add(this.setupTextBoxAddress);
      this.Controls.Add(this.setupTextBoxCityState);
      this.Controls.Add(this.setupTextBoxPostZipCode);
      this.Controls.Add(this.setupTextBoxPhoneNumber);
      this.Controls.Add(this.setupTextBoxFax);
      this.Controls.Add(this.setupTextBoxEmail);
      this.Controls.Add(this.setupButtonCancel);
      this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
      this.Name = "UserData";
      this.Text = "setup.headerUserData";
      this.ResumeLayout(false);

    }
    #endregion

    private void setupButtonOk_Click(object sender, System.EventArgs e)
    {
      // If an assignment throws partway, registryData keeps the fields already written, but the
      // static copy is not reassigned.
      try
      {
        registryData.name = setupTextBoxName.Text;
        registryData.company = setupTextBoxCompany.Text;
        registryData.address = setupTextBoxAddress.Text;
        registryData.cityState = setupTextBoxCityState.Text;
        registryData.postZipCode = setupTextBoxPostZipCode.Text;
        registryData.phoneNumber = setupTextBoxPhoneNumber.Text; 
        registryData.fax = setupTextBoxFax.Text;
        registryData.email = setupTextBoxEmail.Text;
        // DialogResult is set only after this assignment succeeds, so the dialog reports OK only
        // when the data was stored.
        RegistryData.RegistryDataCopy = registryData;
        this.DialogResult = DialogResult.OK;
      }
      catch(Exception exc)
      {
        // OK stays disabled after a failure, so the same input cannot be resubmitted. Editing any
        // text box re-enables it through setupTextBox_TextChanged.
        ErrorHandling.HandleException(exc, "Cannot save new user data");
        setupLabelErrorMessage.Visible = true; 
        setupLabelErrorMessage.Text = PaybackEnv.ApplEnv.GetTranslation("err.failed");
        setupButtonOk.Enabled = false; 
			}
    }

    /// <summary>
    /// No field of registryData is touched, so the edits in the text boxes are discarded.
    /// </summary>
    private void setupButtonCancel_Click(object sender, System.EventArgs e)
    {
      this.DialogResult = DialogResult.Cancel;
    }

    /// <summary>
    /// All eight text boxes share this handler, so any edit clears the error state left by a failed
    /// save.
    /// </summary>
    private void setupTextBox_TextChanged(object sender, System.EventArgs e)
    {
      setupLabelErrorMessage.Visible = false;
      setupButtonOk.Enabled = true;
    }
  }
}
