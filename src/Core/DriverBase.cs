namespace Brimeto.Ssi.DriverCommon.Core
{
    /// <summary>
    /// Base of a receiver driver, which makes the sensors. It keeps the licence object the
    /// application handed in.
    /// </summary>
    public abstract class DriverBase
    {
        /// <summary>
        /// Constructor.
        /// </summary>
        /// <param name="license">The licence object the application handed in.</param>
        protected DriverBase(object license)
        {
            License = license;
        }

        /// <summary>
        /// The licence object the application handed in.
        /// </summary>
        public object License { get; }
    }
}
