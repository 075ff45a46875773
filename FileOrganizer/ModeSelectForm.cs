using Common;
using System.Windows.Forms;

internal sealed partial class ModeSelectForm : GradientForm
{
	private Label titleLabel;

	private Label descriptionLabel;

	private Panel modePanel;

	private RadioButton replaceRadioButton;

	private RadioButton addNewRadioButton;

	private Label replaceLabel;

	private Label addNewLabel;

	private WizardState state;

	public ModeSelectForm()
	{
		InitializeComponent();
	}

	public ModeSelectForm(WizardState wizardState)
		: this()
	{
		state = wizardState;
		LoadState();
	}
}
