using System;
using System.Collections.Generic;

namespace TalmeNex.Managers
{
    /// <summary>
    /// Pairs a window's original URL with a new one and records its creation time, so the pair can
    /// expire.
    /// </summary>
    class ContextConnection
    {
        private string orgWinUrl;
        private string newWinUrl;
        private int updateCounter;
        private DateTime bornTime;

        public ContextConnection(string orgUrl, string newUrl)
        {
            orgWinUrl = orgUrl;
            newWinUrl = newUrl;
            updateCounter = 0;
            bornTime = DateTime.Now;
        }

        public string NewWinUrl
        {
            get { return newWinUrl; }
        }

        public string OrgWinUrl
        {
            get { return orgWinUrl; }
        }

        public int LifeTime
        {
            // Whole seconds since creation, truncated; 5.9 seconds reads as 5.
            get { return (int)((DateTime.Now - bornTime).TotalSeconds); }
        }

        public int UpdateCounter
        {
            get { return updateCounter; }
            set { updateCounter = value; }
        }
    }

    /// <summary>
    /// Keeps pending URL pairs keyed by new URL. Each pair is dropped once forced or once older
    /// than updateLifeTime seconds.
    /// </summary>
    class ContextConnector
    {
        //the url shouldnt update too long
        private const int updateLifeTime = 5;
        private Dictionary<string, ContextConnection> connections;
        private List<string> urlsToRemove;

        public ContextConnector()
        {
            connections = new Dictionary<string, ContextConnection>();
            urlsToRemove = new List<string>();
        }

        public void AddConnection(ContextConnection con)
        {
            if (con == null) return;
            if (con.NewWinUrl == null) return;
            // The first connection for a new URL wins; later duplicates are ignored.
            if (connections.ContainsKey(con.NewWinUrl)) return;
            connections.Add(con.NewWinUrl, con);
        }

        public void CheckForUrlUpdates()
        {
            foreach (KeyValuePair<string, ContextConnection> kvp in connections)
            {
                if (kvp.Value != null)
                {
                    // Keys are queued in urlsToRemove, not removed here, because changing the
                    // dictionary during foreach would throw.
                    if (Utils.Instance.Switcher.ForceUrlOnContext(kvp.Value.OrgWinUrl, kvp.Value.NewWinUrl))
                    {
                        urlsToRemove.Add(kvp.Key);
                    }

                    // A pair can be queued twice; RemoveOverrided checks ContainsKey, so
                    // duplicates do no harm.
                    if (kvp.Value.LifeTime > updateLifeTime)
                    {
                        urlsToRemove.Add(kvp.Key);
                    }
                }
            }

            RemoveOverrided();
        }

        public void RemoveOverrided()
        {
            foreach (string key in urlsToRemove)
            {
                if (connections.ContainsKey(key))
                {
                    connections.Remove(key);
                }
            }

            urlsToRemove.Clear();
        }
    }
}
