using System.Collections.Generic;
using System.Diagnostics;
using System.Globalization;
using System.Linq;
using Brimeto.Ssi.DriverCommon.Core;
using Brimeto.Ssi.Interfaces;

namespace Brimeto.Ssi.DriverCommon
{
    /// <summary>
    /// Base of a sensor made by a receiver driver. It offers the SSI interfaces the driver adds
    /// and writes the driver's log lines.
    /// </summary>
    public abstract class SensorBase : ISensor, ISsiInterfaceProvider
    {
        private readonly List<object> _interfaces = new List<object>();

        /// <summary>
        /// Constructor.
        /// </summary>
        /// <param name="driver">The driver that makes the sensor.</param>
        protected SensorBase(DriverBase driver)
        {
            Driver = driver;
        }

        /// <summary>
        /// The driver that made the sensor.
        /// </summary>
        public DriverBase Driver { get; }

        /// <summary>
        /// Adds an SSI interface that the sensor offers.
        /// </summary>
        /// <param name="ssiInterface">The interface implementation.</param>
        protected void AddInterface(object ssiInterface)
        {
            _interfaces.Add(ssiInterface);
        }

        /// <inheritdoc />
        public T GetInterface<T>()
        {
            return _interfaces.OfType<T>().FirstOrDefault();
        }

        /// <summary>
        /// Writes a debug line.
        /// </summary>
        /// <param name="source">Where the line comes from.</param>
        /// <param name="format">The composite format of the message.</param>
        /// <param name="args">The values of the format.</param>
        public void DebugLog(string source, string format, params object[] args)
        {
            Log("Debug", source, format, args);
        }

        /// <summary>
        /// Writes a warning line.
        /// </summary>
        /// <param name="source">Where the line comes from.</param>
        /// <param name="format">The composite format of the message.</param>
        /// <param name="args">The values of the format.</param>
        public void WarnLog(string source, string format, params object[] args)
        {
            Log("Warning", source, format, args);
        }

        /// <summary>
        /// Writes an error line.
        /// </summary>
        /// <param name="source">Where the line comes from.</param>
        /// <param name="format">The composite format of the message.</param>
        /// <param name="args">The values of the format.</param>
        public void ErrorLog(string source, string format, params object[] args)
        {
            Log("Error", source, format, args);
        }

        private static void Log(string level, string source, string format, object[] args)
        {
            // Written as "<level>: <source>: <message>".
            Trace.WriteLine(source + ": " + string.Format(CultureInfo.InvariantCulture, format, args), level);
        }
    }
}
