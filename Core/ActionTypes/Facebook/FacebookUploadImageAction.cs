/*
 * Uploads one image file to a Facebook album as a pipeline action and reports the outcome through
 * the action arguments. Album name and description are templates that the dynamic names service
 * expands with tokens from the input file. An empty description falls back to the original file
 * name. The constructor sets the defaults, ValidateSettings checks both templates through
 * AreNamesValid, and DoAction rejects directories, expands the names and hands the file to the
 * Facebook service.
 */
using Core;
using System;
using System.Windows.Forms;

using System.IO;
using Core.Services.FacebookServices;
using Interfaces;
using Core.DynamicNamesFeatures;
using Core.Services;
using Resources;

namespace Core.ActionTypes.Facebook
{
    public class FacebookUploadImageAction : BaseAction, IAction
    {
        private readonly IActionType fActionType;
        private bool fContinueOnFailed;
        private bool fIsNew;
        private string fTargetAlbum;
        private string fImageDescription;
        private bool fCreateAlbum;
        private bool fSkipExistingImages;

        public FacebookUploadImageAction(IActionType at) : this(at, false) { }

        /// <summary>
        /// Defaults are skipping existing images, creating a missing album, and empty album and
        /// description templates; the one-argument constructor chains here with isNew false.
        /// </summary>
        public FacebookUploadImageAction(IActionType at, bool isNew)
        {
            this.fActionType = at;
            this.SkipIfImageExists = true;
            this.TargetAlbum = string.Empty;
            this.ImageDescription = string.Empty;
            this.CreateAlbum = true;
            this.IsNew = isNew;
        }

        public bool IsNew
        {
            get { return fIsNew; }
            set { fIsNew = value; }
        }

        /// <summary>
        /// The service is resolved from the locator on every call rather than cached.
        /// </summary>
        DynamicNamesService GetDynamicNames()
        {
            return ServiceLocator.Resolve<DynamicNamesService>();
        }

        public bool ContinueToNextActionIfFails
        {
            get { return fContinueOnFailed; }
            set { fContinueOnFailed = value; }
        }

        public string TargetAlbum
        {
            get { return fTargetAlbum; }
            set { fTargetAlbum = value; }
        }

        public string ImageDescription
        {
            get { return fImageDescription; }
            set { fImageDescription = value; }
        }

        public bool CreateAlbum
        {
            get { return fCreateAlbum; }
            set { fCreateAlbum = value; }
        }

        public bool SkipIfImageExists
        {
            get { return fSkipExistingImages; }
            set { fSkipExistingImages = value; }
        }

        public IActionType ActionType
        {
            get { return fActionType; }
        }

        /// <summary>
        /// The error message is discarded; callers that need it call AreNamesValid directly.
        /// </summary>
        internal bool ValidateSettings()
        {
            string errormessage;
            return AreNamesValid(TargetAlbum, ImageDescription, out errormessage);
        }

        /// <summary>
        /// The album template is always checked, but the description only when it is non-empty, so
        /// errormessage holds the text from the last check run; with description "" the second
        /// check is skipped and the album result decides.
        /// </summary>
        internal bool AreNamesValid(string targetAlbum, string imageDescription, out string errormessage)
        {
            return
                GetDynamicNames().IsValidText(targetAlbum, out errormessage) &&
                (string.IsNullOrEmpty(imageDescription) ||
                GetDynamicNames().IsValidText(imageDescription, out errormessage));
        }

		public bool DoAction(string inputFile, ActionArgs actionArgs)
		{
		    // A folder path throws before any service is resolved or upload is attempted.
		    if (Directory.Exists(inputFile))
		    {
		        throw new Exception(Captions.Cache.Core_FacebookUploadImageAction_DoAction_Could_not_upload_an_album_);
		    }

            var facebook = ServiceLocator.Resolve<FacebookService>();

            // Tokens are expanded from inputFile, the current path, while the fallback description
            // below uses OriginalFileName.
            var album = GetDynamicNames().ReplaceTokens(TargetAlbum, inputFile);
            // For an OriginalFileName of C:\pics\cat.jpg and an empty template, the description
            // becomes "cat".
            var description = string.IsNullOrEmpty(ImageDescription) ?
                Path.GetFileNameWithoutExtension(actionArgs.OriginalFileName) :
                GetDynamicNames().ReplaceTokens(ImageDescription, inputFile);

            // The user name is fetched only to fill the result messages.
            var userName = facebook.GetLoggedInUserName();
			var result = facebook.UploadImage(album, inputFile, description, SkipIfImageExists, CreateAlbum);

            if (result == FacebookService.UploadImageStatus.Skipped)
            {
                actionArgs.Message = string.Format(Captions.Cache.Core_FacebookUploadImageAction_DoAction_Skip_a_uploaded_image___0___for_Facebook_album___1___user___2__, description, album, userName);
                // A skipped image (already in the album, or no album it may create) returns false
                // with a message; every other status counts as success.
                return false;
            }

            actionArgs.Message = string.Format(Captions.Cache.Core_FacebookUploadImageAction_DoAction_Uploaded_an_image___0___for_Facebook_album___1___user___2__, description, album, userName);
            return true;
        }
    }
}
