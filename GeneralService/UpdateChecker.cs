/*
 * Downloads an XML list of releases for a product and returns details of each release newer than
 * the given version. VersionInfo is filled only inside this assembly through its internal setters,
 * and callers read it through getters and enumerables. GetLatestVersionsInfo builds the address,
 * parses the response and creates one VersionInfo per newer Product element, in document order.
 */
using System;
using System.Collections.Generic;
using System.Configuration;
using System.IO;
using System.Net;
using System.Xml;

namespace GeneralService
{
    public class UpdateChecker
    {
        public class VersionInfo
        {
            private string version;

            private string upgradeFile;

            private readonly List<string> fixes = new List<string>();

            private readonly List<string> enhancements = new List<string>();

            public string Version
            {
                get { return version; }
            }

            internal void SetVersion(string str)
            {
                version = str;
            }
            
            public string UpgradeFile
            {
                get { return upgradeFile; }
            }

            internal void SetUpgradeFile(string str)
            {
                upgradeFile = str;
            }

            public IEnumerable<string> Fixes
            {
                get { return fixes; }
            }

            public IEnumerable<string> Enhancements
            {
                get { return enhancements; }
            }

            internal void AddFix(string text)
            {
                fixes.Add(text);
            }

            internal void AddEnhancement(string text)
            {
                enhancements.Add(text);
            }
        }

        public UpdateChecker()
        {
        }

        public List<VersionInfo> GetLatestVersionsInfo(string productName, string productVersion)
        {
            WebClient wc = new WebClient();
            productName = productName.ToLower();
            // UpdateAddress is a format string whose {0} receives the lower-cased product name;
            // resolving it against the configuration file's URI lets a relative address point
            // beside that file, while an absolute one is used as given.
            string response = wc.DownloadString(new Uri(new Uri(AppDomain.CurrentDomain.SetupInformation.ConfigurationFile), String.Format(ConfigurationManager.AppSettings["UpdateAddress"], productName)));

            XmlDocument doc = new XmlDocument();
            // With no resolver, DTDs or external entities named in the response are not fetched.
            doc.XmlResolver = null;
            doc.Load(new StringReader(response));

            var ret = new List<VersionInfo>();

            // find the specified product
            XmlNodeList nodelist = doc.GetElementsByTagName(@"Product");
            // Every Product element at any depth is checked, so the product is chosen only through
            // the URL; a missing Version or UpgradeFile attribute raises NullReferenceException.
            foreach (XmlNode node in nodelist)
            {
                // get the version info
                string version = node.Attributes[@"Version"].Value;

                // Compares numerically by component, so 1.2 is older than 1.10; a malformed string
                // on either side throws.
                if(new Version(productVersion) < new Version(version))
                {
                    VersionInfo verInfo = new VersionInfo();
                    verInfo.SetVersion(version);

                    // get the file info
                    string file = node.Attributes[@"UpgradeFile"].Value;
                    verInfo.SetUpgradeFile(file);

                    // get the fix info
                    XmlNodeList fixnode = node.SelectNodes(@"Fix");
                    // Only direct Fix children of this Product are collected, and each needs a
                    // Description attribute.
                    if (fixnode != null)
                    {
                        foreach (XmlNode fNode in fixnode)
                        {
                            string description = fNode.Attributes[@"Description"].Value;
                            verInfo.AddFix(description);
                        }
                    }

                    // get the enhancement info
                    XmlNodeList enhancenode = node.SelectNodes(@"EnhancedFeature");
                    if (enhancenode != null)
                    {
                        foreach (XmlNode eNode in enhancenode)
                        {
                            string description = eNode.Attributes[@"Description"].Value;
                            verInfo.AddEnhancement(description);
                        }
                    }

                    ret.Add(verInfo);
                }
            }

            // Empty when no release is newer than productVersion.
            return ret;
        }
    }    
}
