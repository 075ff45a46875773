using System;
using System.Collections.Generic;
using System.IO;
using System.Threading;
using Facebook;

namespace Core.Services.FacebookServices
{
    /// <summary>
    /// Uploads images to the signed-in user's albums. The access token of the last sign-in is kept
    /// in the user's folder; only when there is none or the service refuses it does the Login
    /// dialog run, and its token is kept for the next start.
    /// </summary>
    public class FacebookService
    {
        public enum UploadImageStatus
        {
            Uploaded,
            Skipped
        }

        private static readonly string TokenFile = Path.Combine(
            Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), "FileOrganizer", "FacebookAccessToken");

        private readonly object _lock = new object();
        private string _accessToken;

        private FacebookClient GetClient()
        {
            lock (_lock)
            {
                if (_accessToken == null && File.Exists(TokenFile))
                {
                    _accessToken = File.ReadAllText(TokenFile).Split('\r', '\n')[0];
                }
                try
                {
                    var client = new FacebookClient(_accessToken);
                    client.Get("me");
                    return client;
                }
                catch (FacebookOAuthException)
                {
                }

                _accessToken = LogIn();
                Directory.CreateDirectory(Path.GetDirectoryName(TokenFile));
                File.WriteAllText(TokenFile, _accessToken);
                return new FacebookClient(_accessToken);
            }
        }

        /// <summary>
        /// The dialog's browser needs a single-threaded apartment, which the engine's pool threads
        /// are not, so it runs on a thread of its own while the caller waits.
        /// </summary>
        private static string LogIn()
        {
            FacebookOAuthResult result = null;
            var thread = new Thread(delegate()
            {
                using (var login = new Login())
                {
                    login.DoLogin();
                    result = login.FbAuthResults;
                }
            });
            thread.SetApartmentState(ApartmentState.STA);
            thread.Start();
            thread.Join();
            if (result == null || !result.IsSuccess)
            {
                throw new FacebookOAuthException("Not signed in.");
            }
            return result.AccessToken;
        }

        public string GetLoggedInUserName()
        {
            return (string)((IDictionary<string, object>)GetClient().Get("me"))["name"];
        }

        /// <summary>
        /// Finds the album by name or, when allowed, creates it, then uploads the image with the
        /// description as its caption, unless asked to skip an image the album already holds under
        /// that caption. The image is skipped when its album is missing and may not be created.
        /// </summary>
        public UploadImageStatus UploadImage(string album, string imageFile, string description, bool skipIfImageExists, bool createAlbum)
        {
            FacebookClient client = GetClient();
            string albumId = FindId(client.Get("me/albums"), album);
            if (albumId == null)
            {
                if (!createAlbum)
                {
                    return UploadImageStatus.Skipped;
                }
                albumId = (string)((IDictionary<string, object>)client.Post("me/albums", new Dictionary<string, object> { { "name", album } }))["id"];
            }
            else if (skipIfImageExists && FindId(client.Get(albumId + "/photos"), description) != null)
            {
                return UploadImageStatus.Skipped;
            }

            var image = new FacebookMediaObject { ContentType = "image/" + Path.GetExtension(imageFile).TrimStart('.').ToLowerInvariant(), FileName = Path.GetFileName(imageFile) };
            client.Post(albumId + "/photos", new Dictionary<string, object> { { "message", description }, { "source", image.SetValue(File.ReadAllBytes(imageFile)) } });
            return UploadImageStatus.Uploaded;
        }

        private static string FindId(object list, string name)
        {
            foreach (IDictionary<string, object> item in (IList<object>)((IDictionary<string, object>)list)["data"])
            {
                if (string.Equals((string)item["name"], name, StringComparison.OrdinalIgnoreCase))
                {
                    return (string)item["id"];
                }
            }
            return null;
        }
    }
}
