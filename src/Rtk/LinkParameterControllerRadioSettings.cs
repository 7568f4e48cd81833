/*
 * Describes a rugged-radio link parameter set: Type always reports EmmLinkRuggedRadio, and
 * Communicator holds a connection that callers assign after construction and read back later. The
 * code here only carries the type tag and the communicator.
 */
using System;
using Newtonsoft.Json;
using Brimeto.Ssi.Interfaces.Gnss.Rtk;
using Brimeto.Ssi.Connection;

namespace Brimeto.Ssi.DriverCommon.Interfaces.Gnss.Rtk
{
    /// <summary>
    /// Provides functional access to reading and setting the Controller type EmmLinkRuggedRadio link parameters.
    /// </summary>
    /// <include file='Brimeto.Ssi.DriverCommon.Interfaces.Gnss.xml' path='Brimeto.Ssi.DriverCommon.Interfaces.Gnss/Doc/LinkParameterControllerRadioSettings/Members[@name="EmmControllerLinkParamsRsc"]/LinkParameterControllerRadioSettings/summary/*'/>
    public class LinkParameterControllerRadioSettings
        : ILinkParameterControllerRadioSettings
    {
        /// <summary>
        /// Backing store for Communicator; the parameterless constructor leaves it null until the
        /// setter runs.
        /// </summary>
        private ICommunicator communicator;

        /// <summary>
        /// Default constructor
        /// </summary>
        public LinkParameterControllerRadioSettings() { }

        /// <include file='Brimeto.Ssi.DriverCommon.Interfaces.Gnss.xml' path='Brimeto.Ssi.DriverCommon.Interfaces.Gnss/Doc/LinkParameterControllerRadioSettings/Members[@name="ControllerLinkParametersRsc"]/LinkParameterControllerRadioSettings/value/*'/>
        public LinkParameterType Type { get { return LinkParameterType.EmmLinkRuggedRadio; } }

        /// <include file='Brimeto.Ssi.DriverCommon.Interfaces.Gnss.xml' path='Brimeto.Ssi.DriverCommon.Interfaces.Gnss/Doc/LinkParameterControllerRadioSettings/Members[@name="EmmControllerLinkParameterRadioSettings"]/LinkParameterControllerRadioSettings/value/*'/>
        public virtual ICommunicator Communicator
        {
            // Returns whatever was last assigned, or null if nothing was.
            get { return communicator; }
            // Stores the value as given with no null check, replacing any earlier communicator.
            set { communicator = value; }
        }
    }
}
