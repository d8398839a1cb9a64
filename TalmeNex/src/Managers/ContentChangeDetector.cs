using System.Collections.Generic;
using System.Text.RegularExpressions;
using System;

namespace TalmeNex.Managers
{
    /// <summary>
    /// Decides whether a new URL shows different content by matching path and query tokens against
    /// keys taken from the initial URL.
    /// </summary>
    public class ContentChangeDetector
    {
        private string initialUrl;
        private bool overrided;
        private string originalWinUrl;
        private List<string> keys;
        private string domain;

        public ContentChangeDetector()
        {
            initialUrl = null;
            keys = new List<string>();
        }

        public void ForceURL(string url)
        {
            overrided = true;
            originalWinUrl = url;
        }

        public ContentChangeDetector(string contentDomain)
        {
            domain = contentDomain;
            initialUrl = null;
            keys = new List<string>();
        }

        public void Reset()
        {
            overrided = false;
            domain = null;
            initialUrl = null;
            originalWinUrl = null;
            keys.Clear();
        }

        public string Domain
        {
            get { return domain; }
            set { domain = value; }
        }

        public bool Overrided
        {
            get { return overrided; }
            set { overrided = value; }
        }

        public string InitialUrl
        {
            get
            {
                // After ForceURL, the forced URL is reported, while the stored initial URL still
                // drives key matching.
                if (overrided && originalWinUrl != null)
                {
                    return originalWinUrl;
                }
                return initialUrl;
            }
            set
            {
                // Setting the same URL skips ProcessUrl, so keys are rebuilt only on a real
                // change.
                if (initialUrl == value) return;

                initialUrl = value;
                ProcessUrl();
            }
        }

        public bool IsContentChanged(string newUrl)
        {
            //1 : take domain if exist
            if (domain == null || initialUrl == null) return true;
            // Leaving the domain clears all state and counts as changed.
            if (!newUrl.Contains(domain))
            {
                Reset();
                return true;
            }

            // Assumes newUrl starts with the domain. If the domain appears later, the cut lands at
            // the wrong offset.
            string relativeUrl = newUrl.Substring(domain.Length, newUrl.Length - (domain.Length));
            // '=' is a separator here, so parameter names and values are both tested against the
            // keys.
            string[] tokens = relativeUrl.Split(new char[] { '/', '=', '&', '?' }, StringSplitOptions.RemoveEmptyEntries);

            Regex r = new Regex("[0-9a-zA-Z]", RegexOptions.IgnoreCase);

            foreach (string key in tokens)
            {
                // One shared alphanumeric token is enough to treat the page as unchanged. The
                // initial URL then moves to newUrl, which rebuilds the keys.
                if (r.IsMatch(key) && keys.Contains(key))
                {
                    if (initialUrl != newUrl)
                    {
                        InitialUrl = newUrl;
                    }
                    return false;
                }
            }
            return true;
        }

        private void ProcessUrl()
        {
            if (initialUrl == null) return;

            // Throws UriFormatException for a non-absolute URL.
            Uri initUri = new Uri(initialUrl);
            if (domain ==  null || !initialUrl.Contains(domain))
            {
                domain = initialUrl.Substring(initialUrl.IndexOf(initUri.Host, StringComparison.OrdinalIgnoreCase), initUri.Host.Length);
            }

            // Cuts after the last occurrence of the domain, so "/a/b?id=7" yields keys "a", "b",
            // "7".
            string relativeUrl = initialUrl.Substring(initialUrl.LastIndexOf(domain) + domain.Length);

            string[] tokens = relativeUrl.Split(new char[] { '/', '&', '?' }, StringSplitOptions.RemoveEmptyEntries);

            keys.Clear();

            string token;
            Regex r = new Regex("[0-9a-zA-Z]", RegexOptions.IgnoreCase);
            foreach (string key in tokens)
            {
                token = key;
                if (key.Contains("="))
                {
                    // Only the value after the last '=' is kept, so "id=7" gives "7".
                    token = key.Substring(key.LastIndexOf('=') + 1);
                }

                // Script names such as "index.php" are skipped, since they match across unrelated
                // pages.
                if (!token.Contains(".php") && !token.Contains(".asp") && r.IsMatch(token))
                {
                    keys.Add(token);
                }
            }
        }
    }
}
