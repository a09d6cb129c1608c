/*
 * Exposes a single Application wrapper through an index and keeps it attached to the first
 * application of the device-side IApplications that SetConnectedDevice supplies.
 */
namespace ZALROVO.ZALROVOGeneral.Logic
{
    using global::System;
    using ZALROVO.Exceptions;
    using ZALROVO.Interfaces;
    using ZALROVO.Interfaces.Axis;
    using ZALROVO.Interfaces.Logic;
    using ZALROVO.Logging;



    internal class Applications : IApplications
    {
        private Application _application;
        private IApplications _connectedApplications;
        private IConnectionContainer _connectionContainer;



        public Applications(IConnectionContainer connectionContainer)
        {
            this._connectionContainer = connectionContainer;
            this._application = new Application(_connectionContainer);
        }




        internal IApplications ConnectedApplications
        {
            get
            {
                return this._connectedApplications;
            }
        }





        /// <summary>
        /// Only index 0 returns the wrapper. Any other index, including a negative one, returns
        /// null instead of throwing.
        /// </summary>
        public IApplication this[int index]
        {
            get
            {
                try
                {
                    IApplication retVal = null;
                    switch (index)
                    {
                        case 0:
                            retVal = _application;
                            break;
                    }
                    return retVal;
                }
                catch (OverflowException ex)
                {
                    throw ((ICheckException)_connectionContainer).CheckAndConvertException(ex, LoggingSource.LogicRead);
                }
            }
        }



        /// <summary>
        /// The wrapper is re-attached only when element 0 of the new collection differs by
        /// reference from its current device. A null collection clears the stored reference but
        /// leaves the wrapper attached to its previous device.
        /// </summary>
        internal virtual void SetConnectedDevice(IApplications applications)
        {
            this._connectedApplications = applications;
            if (_connectedApplications != null)
            {
                if (_application.ConnectedDeviceApplication != _connectedApplications[0])
                {
                    _application.SetConnectedDevice(_connectedApplications[0]);
                }
            }
        }
    }
}
