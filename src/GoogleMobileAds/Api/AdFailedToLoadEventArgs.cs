/*
 * Event-argument type whose only added data is a settable string Message on top of the base
 * EventArgs.
 */
using System;

namespace GoogleMobileAds.Api
{
    public class AdFailedToLoadEventArgs: EventArgs
    {
        public AdFailedToLoadEventArgs() : base()
        {
        }

        public string Message
        {
            get;
            set;
        }
    }
}
