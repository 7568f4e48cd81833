using System;
using Brimeto.Ssi.Interfaces.Gnss.RadioConfigurationGnss;

namespace Brimeto.Ssi.DriverCommon.Interfaces.Gnss.RadioConfigurationGnss
{
    /// <summary>
    /// Base class for the different possible radio configurations
    /// </summary>
    /// <seealso cref="Brimeto.Ssi.Interfaces.Gnss.RadioConfigurationGnss.IRadioConfigurationGnss" />
    public abstract class RadioConfigurationBase : Brimeto.Ssi.Interfaces.Gnss.RadioConfigurationGnss.IRadioConfigurationGnss
    {
        /// <summary>
        /// Protected so only derived configurations can be built. The protocol type is fixed at
        /// construction and cannot be changed afterwards because the setter is private.
        /// </summary>
        protected RadioConfigurationBase(Brimeto.Ssi.Interfaces.Gnss.RadioConfigurationGnss.RadioProtocolType type)
        {
            // Type is the only state held here. Speed, power and the other settings live in the
            // subclasses.
            Type = type;
        }

        /// <summary>
        /// Gets the type of radio configuration.
        /// </summary>
        /// <value>
        /// The type.
        /// </value>
        public RadioProtocolType Type { get; private set; }

    }
}
