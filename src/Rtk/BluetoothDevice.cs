using Brimeto.Ssi.Interfaces.Gnss.Rtk;

namespace Brimeto.Ssi.DriverCommon.Interfaces.Gnss.Rtk
{
    /// <inheritdoc/>
    public class BluetoothDevice : IBluetoothDevice
    {
        /// <summary>
        /// Constructs an instance of a <see cref="BluetoothDevice"/> using the given 
        /// <paramref name="adress"/> and <paramref name="name"/>.
        /// </summary>
        /// <param name="adress"></param>
        /// <param name="name"></param>
        public BluetoothDevice(string adress, string name)
        {
            // The constructor takes the name second but assigns it first; the order of the two
            // assignments does not matter.
            Name = name;
            // No check is made, so Address and Name may be null or empty.
            Address = adress;
        }

        /// <inheritdoc />
        public string Name { get; private set; }
        /// <inheritdoc />
        public string Address { get; private set; }
    }
}
