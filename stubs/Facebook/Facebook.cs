// Stand-in for the Facebook C# SDK (namespace Facebook) and the Graph service behind it, which
// can't be had here: only the members the project calls. The service keeps its data in a local
// folder, ApplicationData/FileOrganizer/Facebook: each album is a folder there, each photo a file
// in its album named by its caption. The signed-in account is the file "account" in that folder:
// its first line is the access token the service gave the application, its second the user's name.
// Without that file nobody is signed in, and every call is refused as the service refuses a bad
// token.
using System;
using System.Collections.Generic;
using System.IO;

namespace Facebook
{
    public class FacebookOAuthException : Exception
    {
        public FacebookOAuthException(string message) : base(message) { }
    }

    public class FacebookOAuthClient
    {
        public string AppId { get; set; }

        /// <summary>
        /// The service's answer to the login dialog: the redirect carrying the signed-in account's
        /// access token, or an error when nobody is signed in.
        /// </summary>
        public Uri GetLoginUrl(IDictionary<string, object> parameters)
        {
            string[] account = FacebookClient.ReadAccount();
            return new Uri(new Uri(Path.Combine(FacebookClient.Root, "login_success.html")).AbsoluteUri +
                (account == null ? "#error=access_denied" : "#access_token=" + Uri.EscapeDataString(account[0])));
        }

        /// <summary>
        /// The service's logout page, which ends the browser's sign-in for the access token passed
        /// in the parameters.
        /// </summary>
        public Uri GetLogoutUrl(IDictionary<string, object> parameters)
        {
            return new Uri(new Uri(Path.Combine(FacebookClient.Root, "logout.html")).AbsoluteUri +
                "?access_token=" + Uri.EscapeDataString((string)parameters["access_token"]));
        }
    }

    public class FacebookOAuthResult
    {
        public string AccessToken { get; private set; }

        public bool IsSuccess
        {
            get { return AccessToken != null; }
        }

        /// <summary>
        /// Reads the access token or the error of a login redirect from its fragment or query.
        /// </summary>
        public static bool TryParse(Uri uri, out FacebookOAuthResult result)
        {
            result = null;
            string parameters = uri.Fragment.TrimStart('#') + "&" + uri.Query.TrimStart('?');
            foreach (string pair in parameters.Split('&'))
            {
                string[] parts = pair.Split(new[] { '=' }, 2);
                if (parts[0] == "access_token" || parts[0] == "error")
                {
                    result = result ?? new FacebookOAuthResult();
                    if (parts[0] == "access_token")
                    {
                        result.AccessToken = Uri.UnescapeDataString(parts[1]);
                    }
                }
            }
            return result != null;
        }
    }

    public class FacebookMediaObject
    {
        private byte[] _value;

        public string ContentType { get; set; }

        public string FileName { get; set; }

        public FacebookMediaObject SetValue(byte[] value)
        {
            _value = value;
            return this;
        }

        public byte[] GetValue()
        {
            return _value;
        }
    }

    /// <summary>
    /// Graph calls: "me", "me/albums" and "{album id}/photos" (get), "me/albums" with a name and
    /// "{album id}/photos" with a message and a source (post). Objects are dictionaries, lists of
    /// them sit under "data".
    /// </summary>
    public class FacebookClient
    {
        internal static readonly string Root = Path.Combine(
            Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), "FileOrganizer", "Facebook");

        private readonly string _accessToken;

        public FacebookClient(string accessToken)
        {
            _accessToken = accessToken;
        }

        internal static string[] ReadAccount()
        {
            string file = Path.Combine(Root, "account");
            return File.Exists(file) ? File.ReadAllLines(file) : null;
        }

        private string[] Account()
        {
            string[] account = ReadAccount();
            if (account == null || account[0] != _accessToken)
            {
                throw new FacebookOAuthException("Invalid OAuth access token.");
            }
            return account;
        }

        private static IDictionary<string, object> Item(string id, string name)
        {
            return new Dictionary<string, object> { { "id", id }, { "name", name } };
        }

        public object Get(string path)
        {
            string[] account = Account();
            if (path == "me")
            {
                return Item(account[1], account[1]);
            }

            var data = new List<object>();
            if (path == "me/albums")
            {
                foreach (string album in Directory.GetDirectories(Root))
                {
                    data.Add(Item(Path.GetFileName(album), Path.GetFileName(album)));
                }
            }
            else
            {
                foreach (string photo in Directory.GetFiles(Path.Combine(Root, path.Substring(0, path.LastIndexOf('/')))))
                {
                    data.Add(Item(Path.GetFileName(photo), Path.GetFileNameWithoutExtension(photo)));
                }
            }
            return new Dictionary<string, object> { { "data", data } };
        }

        public object Post(string path, object parameters)
        {
            Account();
            var values = (IDictionary<string, object>)parameters;
            if (path == "me/albums")
            {
                string name = (string)values["name"];
                Directory.CreateDirectory(Path.Combine(Root, name));
                return Item(name, name);
            }

            var source = (FacebookMediaObject)values["source"];
            string fileName = (string)values["message"] + Path.GetExtension(source.FileName);
            File.WriteAllBytes(Path.Combine(Root, path.Substring(0, path.LastIndexOf('/')), fileName), source.GetValue());
            return Item(fileName, (string)values["message"]);
        }
    }
}
