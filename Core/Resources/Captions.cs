namespace Resources
{
    /// <summary>
    /// Captions of the delete editor and the Facebook upload messages.
    /// </summary>
    internal static class Captions
    {
        internal static class Cache
        {
            internal const string Core_DeleteActionControl_EmptyFolderRecyclingOn = "Recycle containing folder if it is empty";
            internal const string Core_DeleteActionControl_Recycle = "Recycle";
            internal const string Core_FacebookUploadImageAction_DoAction_Could_not_upload_an_album_ = "Could not upload to the album.";
            internal const string Core_FacebookUploadImageAction_DoAction_Skip_a_uploaded_image___0___for_Facebook_album___1___user___2__ = "Skipped the uploaded image {0} for Facebook album {1}, user {2}.";
            internal const string Core_FacebookUploadImageAction_DoAction_Uploaded_an_image___0___for_Facebook_album___1___user___2__ = "Uploaded the image {0} to Facebook album {1}, user {2}.";
        }
    }
}
