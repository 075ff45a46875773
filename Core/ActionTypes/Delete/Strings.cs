namespace Core.ActionTypes.Delete
{
    internal static class Strings
    {
        internal const string ActionTypeID = "3c0e5b1a-7d44-4f2e-8b61-0a9d2e6c5f12";
        internal const string ActionTypeName = "Delete";
        internal const string ActionTypeDescription = "Deletes the file.";
    }
}
