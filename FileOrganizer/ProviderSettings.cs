/// <summary>
/// The provider name OptionChoiceForm loads and saves.
/// </summary>
public sealed class ProviderSettings
{
	private string providerName = string.Empty;

	public string GetProviderName()
	{
		return providerName;
	}

	public void SetProviderName(string providerName)
	{
		this.providerName = providerName;
	}
}
