using ZALROVO.Interfaces;

namespace Commissioning_Tool.Service_classes
{
    /// <summary>
    /// Holds the drive connection and reads the two global register arrays once, right after
    /// connecting, so a connection that cannot deliver them fails before polling starts.
    /// </summary>
    internal class DataCacheHolder
    {
        private readonly IEALConnection _connection;
        private double[] _globalRegister;
        private double[] _globalRegister1311;

        public DataCacheHolder(IEALConnection connection)
        {
            _connection = connection;
        }

        public void ReadData()
        {
            _globalRegister = _connection.Parameter.ReadDataArrayDouble("P-0-1389.0.0");
            _globalRegister1311 = _connection.Parameter.ReadDataArrayDouble("P-0-1311.0.0");
        }
    }
}
