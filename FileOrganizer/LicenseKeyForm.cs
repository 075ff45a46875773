using Common;
using System.Windows.Forms;

public sealed partial class LicenseKeyForm : GradientForm
{
	private Label titleLabel;

	private Label descriptionLabel;

	private Button activateButton;

	private TextBox keyTextBox;

	private Panel keyPanel;

	private Label keyLabel;

	private Label statusLabel;

	private CheckBox firstCheckBox;

	private CheckBox secondCheckBox;

	private WizardState state;

	public LicenseKeyForm()
	{
		InitializeComponent();
	}

	/// <summary>
	/// The state must be set before LoadState. UpdateControls runs after LoadState, so it sees
	/// whatever LoadState applied.
	/// </summary>
	public LicenseKeyForm(WizardState wizardState)
		: this()
	{
		state = wizardState;
		LoadState();
		UpdateControls();
	}
}
