using System.ComponentModel;

namespace AlvaTra.Studio.Framework
{
    /// <summary>
    /// Represents the event data for events raised when an attempt is made to validate or close
    /// a <b>System.Windows.Forms.Form</b>. The properties of this event argument contain the
    /// reason for the raised event and the proposed value for the event.
    /// </summary>
	public class MWCancelEventArgs : CancelEventArgs
	{
        /// <summary>
        /// Both values stay null when the constructor with no arguments is used.
        /// </summary>
        private object oCurrent;
        private object oProposed;

        /// <summary>
        /// Initializes a new instance of the <see cref="MWCancelEventArgs"/>
        /// class.
        /// </summary>
        public MWCancelEventArgs()
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="MWCancelEventArgs"/>
        /// class with current and proposed values specified.
        /// </summary>
        /// <param name="current">An object representing the
        /// current value of the event.</param>
        /// <param name="proposed">An object representing the
        /// proposed value of the event.</param>
        public MWCancelEventArgs(object current, object proposed)
		{
            oCurrent = current;
            oProposed = proposed;
		}

        /// <summary>
        /// The current value of the event.
        /// </summary>
        public object Current
        {
            get
            {
                return oCurrent;
            }
        }

        /// <summary>
        /// The proposed value of the event.
        /// </summary>
        public object Proposed
        {
            get
            {
                return oProposed;
            }
        }
    }
}
