using System;

namespace TalmeNex.Utilities
{
    /// <summary>
    /// A queued message with an optional reply and a delay that holds it back until enough seconds
    /// have passed.
    /// </summary>
    class MessageUnit
    {
        private string param;
        private bool isUser;
        private string reply;
        private bool handled;
        private bool processed;
        private DateTime bornTime;
        private int delay;

        public MessageUnit(string par, bool isUser, int delay)
        {
            Init();
            this.param = par;
            this.isUser = isUser;
            this.delay = delay;
        }

        /// <summary>
        /// These constructors leave delay at 0, so the message is Ready at once.
        /// </summary>
        public MessageUnit(string par, bool isUser)
        {
            Init();
            this.param = par;
            this.isUser = isUser;
        }

        public MessageUnit(string par)
        {
            Init();
            this.param = par;
            this.isUser = false;
        }

        private void Init()
        {
            this.reply = null;
            this.handled = false;
            this.processed = false;
            this.bornTime = DateTime.Now;
        }

        public string Message
        {
            get { return param; }
        }

        public bool IsUserData
        {
            get { return isUser; }
        }

        public bool Ready
        {
            get 
            {
                // With delay 3, Ready stays false for the first 3 seconds after creation.
                if ((DateTime.Now - bornTime).TotalSeconds < delay) return false;

                return true;
            }
        }

        public string Reply
        {
            get { return reply; }
            // Any reply assignment marks the message processed. A null reply also marks it
            // handled, and a non-null one clears handled.
            set 
            {
                processed = true;
                reply = value;
                if (value == null)
                {
                    handled = true;
                    return;
                }
                handled = false;
            }
        }

        public bool Handled
        {
            get { return handled; }
        }

        public bool Processed
        {
            get { return processed; }
        }

        /// <summary>
        /// Always returns true and changes no state.
        /// </summary>
        public bool Handle()
        {
            return true;
        }
    }
}
