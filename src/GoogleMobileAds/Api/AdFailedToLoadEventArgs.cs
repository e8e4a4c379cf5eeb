using System;

namespace GoogleMobileAds.Api
{
    /// <summary>
    /// Class event argument for the loading failed event.
    /// </summary>
    public class AdFailedToLoadEventArgs : EventArgs
    {
        public AdFailedToLoadEventArgs() : base()
        {
        }



        /// <summary>
        /// Gets or sets the message.
        /// </summary>
        public string Message {
            // Holds the failure text. It stays null unless whoever raises the event sets it.
            get;
            set;
        }
    }
}
