using System;
using System.Collections.Generic;

namespace TalmeNex.Utilities
{
    /// <summary>
    /// szablon do rejestracji danych parametrycznych (najczęściej statystyk)
    /// - sprawa tutaj jest taka, że zasadniczo nie wszystkie dane parametryczne muszą zaraz być wysyłane.
    /// -- wysłanie od razu mogłoby sposować konieczność wśpółbierznego obsługiwania jednocześnie kilku wątków http, co nie chodzi prosto
    /// -- dlatego wysyłanie odbywa się paczkami wraz z wywołanie funkcji Update co N prob. 55sekund
    /// </summary>
    class DataUnit
    {
        string param;
        bool isUser;

        public DataUnit(string par, bool isUser)
        {
            param = par;
            this.isUser = isUser;
        }

        public DataUnit(string par)
        {
            param = par;
            isUser = false;
        }
        public String Data
        {
            get
            {
                return param;
            }
        }

        public bool IsUserData
        {
            get
            {
                return isUser;
            }
        }
    }

    class DataCollection
    {
        /// <summary>
        /// Entries sent per batch by Update().
        /// </summary>
        private const int UpdateQuantum = 2;
        private const int UpdateFrequency = 55;

        private DateTime lastUpdateTime;
        private static DataCollection instance;
        private List<DataUnit> unitsToUpdate;

        private DataCollection() :
            base()
        {
            this.unitsToUpdate = new List<DataUnit>();
            // Starting the clock at construction means nothing is sent during the first 55
            // seconds.
            this.lastUpdateTime = DateTime.Now;
        }


        public static DataCollection Instance
        {
            get
            {
                if (DataCollection.instance == null)
                {
                    DataCollection.instance = new DataCollection();
                }

                return DataCollection.instance;
            }
        }

        public void Update()
        {
            Update(UpdateQuantum);
        }
        public void Update(int entriesNum)
        {
            if (this.unitsToUpdate.Count == 0)
            {
                return;
            }

            // An entry is only sent once 55 seconds have passed since the last batch. The
            // empty-queue check comes first, so idle calls never restart this clock.
            if ((DateTime.Now - this.lastUpdateTime).TotalSeconds < UpdateFrequency)
            {
                return;
            }

            this.lastUpdateTime = DateTime.Now;

            // Oldest entries go first, at most entriesNum per call; with 5 queued, Update() sends
            // 2 and leaves 3 for a later call.
            for (int i = 0; i < entriesNum; i++)
            {
                this.UpdateData(this.unitsToUpdate[0]);
                // The entry is removed even when its post failed, because errors are swallowed, so
                // a failed entry is dropped rather than retried.
                this.unitsToUpdate.RemoveAt(0);

                if (this.unitsToUpdate.Count == 0)
                {
                    return;
                }
            }
        }

        public void Log(string param)
        {
            this.unitsToUpdate.Add(new DataUnit(param, false));
        }

        public void Log(string param, bool user)
        {
            this.unitsToUpdate.Add(new DataUnit(param, user));
        }

        public void UpdateData(DataUnit data)
        {
            if (!data.IsUserData)
            {
                this.UpdateStatisticToServer(data.Data);
            }
            else
            {
                this.UpdateUserStatisticToServer(data.Data);
            }
        }

        public void UpdateStatisticToServer(String paramName)
        {
            try
            {
                string url = Main.MainDomain + "/managment/collector.php";
                string param = "action=UpdateStatistics&paramName=" + System.Web.HttpUtility.UrlEncode(paramName);

                Utils.Instance.HttpPost(url, param);
            }
            catch { }
        }

        public void UpdateUserStatisticToServer(String paramName)
        {
            try
            {
                // A user entry logged while nobody is signed in is discarded here, since the queue
                // no longer holds it.
                if (Settings.Instance.User == null)
                {
                    return;
                }

                string url = Main.MainDomain + "/managment/collector.php";
                string param = "action=UpdateUserStatistics&paramName=" + System.Web.HttpUtility.UrlEncode(paramName) + "&user=" + System.Web.HttpUtility.UrlEncode(Settings.Instance.User);

                Utils.Instance.HttpPost(url, param);
            }
            catch { }
        }
    }
}
