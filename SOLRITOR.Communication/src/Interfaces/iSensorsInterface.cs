namespace SOLRITOR.Communication.Interfaces
    {
    ///////////////////////////////////////////////////////////////////////////
    // INTERFACE CLASS iSensorsInterface
    ///////////////////////////////////////////////////////////////////////////
    public interface iSensorsInterface
        {
        /// <summary>
        /// Raised for each sensor event, but only while it is enabled through EnableSensorEvents.
        /// </summary>
        event dSensorActivated SensorActivated;
        
        // Enable indication of sensor events
        bool EnableSensorEvents();
        // Disable indication of sensor events
        bool DisableSensorEvents();
        }
    }
