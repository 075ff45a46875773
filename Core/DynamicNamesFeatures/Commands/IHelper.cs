namespace Core.DynamicNamesFeatures.Commands
{
    /// <summary>
    /// What tags and commands share: the name and description shown to the user.
    /// </summary>
    public interface IHelper
    {
        string Name { get; }

        string Description { get; }
    }
}
