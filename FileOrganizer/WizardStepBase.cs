using System;
using System.Windows.Forms;

/// <summary>
/// A wizard whose steps are modal pages. Each page is made with the wizard's data and shown over
/// the owner; Yes goes to the next page, No back, any other result ends the steps.
/// </summary>
public abstract class WizardStepBase
{
	public void Run()
	{
		RunSteps();
	}

	protected abstract void RunSteps();

	protected DialogResult _RunTheScreen<TPage, TData>(Form owner, TData data) where TPage : Form
	{
		using (TPage page = (TPage)Activator.CreateInstance(typeof(TPage), data))
		{
			return page.ShowDialog(owner);
		}
	}
}
