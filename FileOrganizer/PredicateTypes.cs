/// <summary>
/// The operator texts of the rule types, as a rule's Predicate holds them.
/// </summary>
public static class PredicateTypes
{
	public const string Contains = "Contains";

	public const string NotContains = "Does Not Contain";

	public const string Greater = "Greater-Than";
}
