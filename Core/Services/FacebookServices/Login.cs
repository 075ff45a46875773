/*
 * Runs the Facebook OAuth login or logout inside a hidden dialog that hosts a WebBrowser, and
 * keeps the token result. DoLogin, DoLogout and TryLogin reset shared flags, set opacity to zero,
 * navigate, and then block in ShowDialog. The Navigated handler parses each URL into FbAuthResults
 * and sets _shouldClose. DocumentCompleted then closes the dialog, shows the page to the user, or
 * starts the timer that closes the dialog later. Callers read FbAuthResults and
 * AcceptAppDialogDisplayed after ShowDialog returns.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using Facebook;

namespace Core.Services.FacebookServices
{
    public class Login : Form
    {
        private bool _acceptAppDialogDisplayed;
        private readonly String _applicationId = "YOUR_FACEBOOK_APP_ID";
        private IContainer _components;
        public bool _shouldLogout;
        private Timer _timeout;
        public bool _quitIfNotLoggedIn;
        public bool _shouldClose;
        private WebBrowser _webBrowser;
        private FacebookOAuthResult _fbAuthResults;

        public Login()
        {
            InitializeComponent();
        }


        public FacebookOAuthResult FbAuthResults
        {
            get { return _fbAuthResults; }
            set { _fbAuthResults = value; }
        }

        private Uri GetLoginUrl()
        {
            String[] extendedPermissions = new[] { "user_about_me", "email", "publish_actions", "publish_stream", "user_interests" };
            // Add the 'scope' parameter to the Login Dialog Uri, which
            // is how Extended Permissions are imposed onto an application
            var loginParameters = new Dictionary<String, object> { { "response_type", "token" }, { "display", "popup" } };
            if (extendedPermissions != null && extendedPermissions.Length > 0)
            {
                var scope = new StringBuilder();
                // Gives the scope
                // "user_about_me,email,publish_actions,publish_stream,user_interests".
                scope.Append(String.Join(",", extendedPermissions));
                loginParameters["scope"] = scope.ToString();
            }
            var fb = new FacebookOAuthClient { AppId = _applicationId };
            // The Uri to set the Facebook Browser Control to
            return fb.GetLoginUrl(loginParameters);
        }

        public void DoLogin()
        {
            // Clearing the result first means FbAuthResults stays null if the dialog closes
            // without a parsed redirect.
            FbAuthResults = null;
            _shouldLogout = false;
            _shouldClose = false;
            // The form stays invisible until DocumentCompleted reaches a page the user must act
            // on.
            this.Opacity = 0;
            _webBrowser.Navigate(GetLoginUrl());
            // Blocks until closeBrowser calls Close.
            ShowDialog();
        }

        public void DoLogout(string accessToken)
        {
            FbAuthResults = null;
            _shouldLogout = true;
            _quitIfNotLoggedIn = false;
            _shouldClose = false;
            this.Opacity = 0;
            var fb = new FacebookOAuthClient { AppId = _applicationId };
            // The current access token is passed as a parameter so that this session is ended.
            Uri logoutUrl = fb.GetLogoutUrl(new Dictionary<String, object> { { "access_token", accessToken } });
            _webBrowser.Navigate(logoutUrl);
            ShowDialog();
        }

        public void TryLogin()
        {
            // With this flag set, the first navigation closes the dialog even when no token came
            // back. The flag is reset only after ShowDialog returns.
            _quitIfNotLoggedIn = true;
            DoLogin();
            _quitIfNotLoggedIn = false;
        }

        private void webBrowser1_Navigated(object sender, WebBrowserNavigatedEventArgs e)
        {
            // During logout, any navigation means the logout URL has been processed.
            if (_shouldLogout)
            {
                _shouldClose = true;
                return;
            }

            FacebookOAuthResult oauthResult;
            // When the URL carries an OAuth result, it is stored and the dialog is marked to
            // close.
            if (FacebookOAuthResult.TryParse(e.Url, out oauthResult))
            {
                FbAuthResults = oauthResult;
                _shouldClose = true;
            }

            if (_quitIfNotLoggedIn)
            {
                _shouldClose = true;
            }
        }

        /// <summary>
        /// Fires every 1000 ms once enabled and closes only when a handler has set _shouldClose.
        /// </summary>
        private void timeout_Tick(object sender, EventArgs e)
        {
            if (!_shouldClose)
            {
                return;
            }
            closeBrowser();
        }

        private void webBrowser1_DocumentCompleted(object sender, WebBrowserDocumentCompletedEventArgs e)
        {
            if (_shouldClose)
            {
                //Check if document text of previous page contains Allow.
                if (_webBrowser.DocumentText.Contains("Allow"))
                {
                    //We need to wait till the Allow Button is dismissed. we use a timer for this.
                    Opacity = 0;
                    _timeout.Enabled = true;
                    return;
                }
                closeBrowser();
                return;
            }

            // The final true makes the path comparison case-insensitive.
            if (String.Compare(e.Url.AbsolutePath, "/connect/login_success.html", true) == 0)
            {
                _acceptAppDialogDisplayed = true;
            }
            // Pages that do not lead to closing are made visible for user input.
            Opacity = 1;
        }

        private void closeBrowser()
        {
            _webBrowser.Stop();
            // Disabling the timer stops later ticks from calling Close again.
            _timeout.Enabled = false;
            Close();
        }

        public bool AcceptAppDialogDisplayed
        {
            get {
                return _acceptAppDialogDisplayed;
            }
            set {
                _acceptAppDialogDisplayed = value;
            }
        }

        protected override void Dispose(bool disposing)
        {
            // _components owns the timer, so disposing it also disposes _timeout.
            if (disposing && _components != null)
            {
                _components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            _components = new Container();
            ComponentResourceManager resources = new ComponentResourceManager(typeof(Login));
            _timeout = new Timer(_components);
            _webBrowser = new WebBrowser();
            this.SuspendLayout();

            _timeout.Interval = 1000;
            _timeout.Tick += timeout_Tick;

            _webBrowser.Dock = DockStyle.Fill;
            _webBrowser.Location = new Point(0, 0);
            _webBrowser.MinimumSize = new Size(20, 20);
            _webBrowser.Name = "wbData";
            _webBrowser.ScriptErrorsSuppressed = true;
            _webBrowser.Size = new Size(690, 446);
            _webBrowser.TabIndex = 0;
            _webBrowser.DocumentCompleted += webBrowser1_DocumentCompleted;
            _webBrowser.Navigated += webBrowser1_Navigated;

            AutoScaleDimensions = new SizeF(6F, 13F);
            AutoScaleMode = AutoScaleMode.Font;
            ClientSize = new Size(690, 446);
            Controls.Add(_webBrowser);
            Icon = ((Icon)(resources.GetObject("$this.Icon")));
            Name = "Login";
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterScreen;
            Text = "Login";
            ResumeLayout(false);
        }
    }
}
