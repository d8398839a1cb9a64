/*
 * Collects message requests from callers, fetches their replies from the main server on
 * thread-pool threads, and drops each request once its Handle call reports it done. Add stores
 * units under their message text. Update is meant to be called repeatedly, and each pass both
 * cleans out handled units and starts new fetches. UpdateData posts the request and then calls
 * Handle on the unit. The messagesInProcess list is shared between Update's cleanup and the pool
 * threads, and it keeps a message from being fetched twice while a request for it is still
 * running.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using TalmeNex.Managers;
using System.Threading;

namespace TalmeNex.Utilities
{
    /// <summary>
    /// Singleton queue of server message requests keyed by message text. Each Update call first
    /// removes handled units, then starts at most UpdateQuantum ready units on pool threads, no
    /// more than once every UpdateFrequency seconds.
    /// </summary>
    class MessageChannel
    {
        const int UpdateQuantum = 2;
        const int UpdateFrequency = 2;

        private DateTime lastUpdateTime;

        private string hash;
        private static MessageChannel instance;
        private Dictionary<string, MessageUnit> unitsToUpdate;
        /// <summary>
        /// Message texts already accepted as one-time. They stay here for the life of the channel,
        /// so a one-time message is queued at most once, even after it has been handled and
        /// removed.
        /// </summary>
        private List<string> sentOneTimeMessages;        
        /// <summary>
        /// Messages whose fetch has started on a pool thread. An entry is removed only when
        /// CleanHandled removes the matching unit.
        /// </summary>
        private List<string> messagesInProcess;
        

        private MessageChannel()
        {
            unitsToUpdate = new Dictionary<string, MessageUnit>();
            sentOneTimeMessages = new List<string>();
            messagesInProcess = new List<string>();
            // Because the clock starts at construction, the first Update can start fetches only
            // two seconds after the channel was created.
            lastUpdateTime = DateTime.Now;
            string addr = "";
            var networkInterfaces = System.Net.NetworkInformation.NetworkInterface.GetAllNetworkInterfaces();
            foreach (var nic in networkInterfaces)
            {                
                var phAddr = nic.GetPhysicalAddress();
                // The addresses of all adapters are joined in enumeration order before hashing.
                addr += phAddr.ToString();
            }
            if (addr.Length != 0)
            {
                // This MD5 hash string is sent as the hash parameter. With no adapter addresses it
                // stays null, and the concatenation in each request sends it as empty text.
                hash = System.Web.Security.FormsAuthentication.HashPasswordForStoringInConfigFile(addr, "MD5");
            }
            else
            {
                hash = null;
            }
        }

        public static MessageChannel Instance
        {
            get
            {
                if (instance == null)
                {
                    instance = new MessageChannel();
                }
                return instance;
            }
        }

       public void Add(MessageUnit unit)
        {
            Add(unit, false);
        }

        public void Add(MessageUnit unit, bool oneTime)
        {
            if (unit == null)
            {
                return;
            }

            if (oneTime)
            {
                // The message is recorded here before the duplicate check below, so a one-time
                // message that collides with a queued one is still marked as sent.
                if (sentOneTimeMessages.Contains(unit.Message))
                {
                    return;
                }

                sentOneTimeMessages.Add(unit.Message);
            }

            lock (unitsToUpdate)
            {
                // A message that is already queued keeps its first unit, and the new unit is
                // dropped.
                if (unitsToUpdate.ContainsKey(unit.Message))
                {
                    return;
                }

                unitsToUpdate.Add(unit.Message, unit);
            }
        }

        public void CleanHandled()
        {
            if (unitsToUpdate.Count == 0)
            { 
                return; 
            }

            List<string> handledToDel = new List<string>();
            // Handle is called on every queued unit in each pass, and a true result marks the unit
            // for removal.
            foreach (var item in unitsToUpdate)
            {
                if (item.Value.Handle())
                {
                    handledToDel.Add(item.Key);
                }               
            }

            foreach (var item in handledToDel)
            {
                // Clearing the in-process mark lets the same message text be queued and fetched
                // again later.
                lock (messagesInProcess)
                {
                    if (messagesInProcess.Contains(item))
                    {
                        messagesInProcess.Remove(item);
                    }
                }
                unitsToUpdate.Remove(item);
            }
        }

        public void Update()
        {
            Update(UpdateQuantum);
        }

        public void Update(int entriesNum)
        {
            try
            {
                CleanHandled();

                if (unitsToUpdate.Count == 0)
                {
                    return;
                }
                
                if ((DateTime.Now - lastUpdateTime).TotalSeconds < UpdateFrequency)
                {
                    return;
                }
                lastUpdateTime = DateTime.Now;
                int updatedNumber = 0;
                foreach (var item in unitsToUpdate)
                {
                    // A null unit ends the pass. entriesNum caps how many fetches start, so
                    // Update() stops after its second ready unit.
                    if (item.Value == null || updatedNumber == entriesNum)
                    {
                        break;
                    }

                    // Units that are not Ready are passed over and do not count toward the cap.
                    if (item.Value.Ready)
                    {
                        ThreadPool.QueueUserWorkItem(UpdateData, item.Value);
                        updatedNumber++;
                        if (unitsToUpdate.Count == 0)
                        {
                            break;
                        }
                    }
                }
            }
            catch { }
        }

        public void UpdateData(object data)
        {
            try
            {
                if (!(data is MessageUnit))
                {
                    return;
                }

                MessageUnit messageData = data as MessageUnit;

                // The check and the add happen under one lock, so two pool threads given the same
                // message cannot both fetch it.
                lock (messagesInProcess)
                {
                    if (messagesInProcess.Contains(messageData.Message))
                    {
                        return;
                    }

                    messagesInProcess.Add(messageData.Message);
                }
                // IsUserData selects the request that also sends the current user. Both request
                // paths return null on failure, which leaves Reply null.
                if (messageData.IsUserData)
                {
                    messageData.Reply = GetUserMessagesFromServer(messageData.Message);    
                }
                else
                {
                    messageData.Reply = GetMessagesFromServer(messageData.Message);
                }
                                
                // Handle runs on the pool thread right after Reply is set. The unit leaves the
                // queue only on a later CleanHandled pass.
                messageData.Handle();
            }
            catch (Exception)
            {
            }
        }

        public string GetMessagesFromServer(string paramName)
        {
            try
            {        
                string address = Main.MainDomain + "/managment/collector.php";
                // The POST body carries the action, hash and paramName fields. Any exception,
                // including one from HttpPost, yields null.
                string postData = "action=GetMessage&hash=" + hash + "&paramName=" + paramName;
                return TalmeNex.Utils.Instance.HttpPost(address, postData);
            }
            catch
            {
               return null;
            }
        }

        /// <summary>
        /// Requests user specific messages; returns null when no user is set.
        /// </summary>
        /// <param name="paramName"></param>
        /// <returns></returns>
        public string GetUserMessagesFromServer(string paramName)
        {
            try
            {
                if (Settings.Instance.User == null)
                    return null;
                string address = Main.MainDomain + "/managment/collector.php";
                // Uses the same endpoint as GetMessagesFromServer, with a different action value
                // and an added user field.
                string postData = "action=GetUserMessage&hash=" + hash + "&paramName=" + paramName + "&user=" + Settings.Instance.User;
                return TalmeNex.Utils.Instance.HttpPost(address, postData);
            }
            catch
            {
                return null;
            }
        }

    }
}
