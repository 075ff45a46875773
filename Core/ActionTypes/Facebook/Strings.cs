namespace Core.ActionTypes.Facebook
{
    internal static class Strings
    {
        internal const string ActionTypeID = "a4b7c9e2-1f36-4d58-9c0b-5e8f2a7d3b23";
        internal const string ActionTypeName = "Upload to Facebook";
        internal const string ActionTypeDescription = "Uploads the image to a Facebook album.";
    }
}
