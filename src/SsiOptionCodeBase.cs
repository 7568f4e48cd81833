namespace Brimeto.Ssi.DriverCommon.Interfaces.Gnss
{
    using Brimeto.Ssi.Interfaces.Gnss;

    /// <summary>
    ///     Provides methods for installing option codes in the gnss receiver.
    /// </summary>
    public abstract partial class SsiOptionCodeBase : ISsiOptionCode
    {
        #region ISsiOptionCode members

        /// <summary>
        ///     Installs an option code in the gnss receiver.
        /// </summary>
        /// <param name="code">The option code to be installed</param>
        public abstract void InstallOptionCode(string code);

        #endregion

        #region ISsiInterface members

        /// <summary>
        ///     Gets the type of this interface.
        /// </summary>
        public InterfaceType InterfaceType
        {
            // Not virtual, so every derived driver reports the option-code interface type whatever
            // receiver it wraps.
            get { return InterfaceTypeGnss.OptionCode; }
        }

        #endregion
    }
}
