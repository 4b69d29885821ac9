using System;

namespace OblaVan.RentaDor.Dashboard
{
    /// <summary>
    /// Immutable once built: both values are set only by the constructor and exposed read-only, so
    /// every handler of one navigation event sees the same target and meeting name.
    /// </summary>
    public class NavigationEventArgs : EventArgs
    {
        private Navigate option;
        private string name;

        /// <summary>
        /// Event Args for navigation with meeting name
        /// </summary>
        /// <param name="option">Navigation Option</param>
        /// <param name="name">Meeting Name</param>
        public NavigationEventArgs(Navigate option, string name)
        {
            this.option = option;
            // Stored as passed; a null or empty name is not rejected here.
            this.name = name;
        }

        /// <summary>
        /// Navigation Option
        /// </summary>
        public Navigate Option
        {
            get
            {
                return option;
            }
        }

        /// <summary>
        /// Meeting Name
        /// </summary>
        public string Name
        {
            get
            {
                return name;
            }
        }
    }
}
