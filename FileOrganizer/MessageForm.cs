using System.Windows.Forms;

public sealed partial class MessageForm : GradientForm
{
	private Label titleLabel;

	private Label messageLabel;

	private WizardState state;

	public MessageForm()
	{
		InitializeComponent();
	}

	/// <summary>
	/// The state is stored before LoadState runs, so LoadState has it to read.
	/// </summary>
	public MessageForm(WizardState wizardState)
		: this()
	{
		state = wizardState;
		LoadState();
	}
}
