using System.Windows.Forms;
using LangSupport;

namespace SOLRITOR.Devices.Configuration
{
    /// <summary>
    /// Reads _structureLength bytes; returning null or a shorter array makes the structure read
    /// fail.
    /// </summary>
    public delegate byte[] dGetMemory(ushort _offSet, ushort _address, ushort _structureLength);
    /// <summary>
    /// Returns false when the write failed; the device copy is then left unchanged.
    /// </summary>
    public delegate bool dSetMemory(ushort _offSet, ushort _address, byte[] _data);

    /// <summary>
    /// State of the processed work.
    /// </summary>
    public enum eProcessingStatus
    {
        /// <summary>
        /// Work is running.
        /// </summary>
        Running,
        /// <summary>
        /// Work has been canceled by user.
        /// </summary>
        Canceled,
        /// <summary>
        /// Work finished.
        /// </summary>
        Finished,
        /// <summary>
        /// Communication timeout.
        /// </summary>
        TimeOut,
        /// <summary>
        /// Unspecified communication error.
        /// </summary>
        Error,
        // Names the GDP-04 and BTP-06 configuration windows use for the values above.
        CANCELED = Canceled, ABORTED = Canceled, FINISHED = Finished, ERR_TIMEOUT = TimeOut, ERROR = Error,
    };

    /// <summary>
    /// Device structure state.
    /// </summary>
    public enum eDeviceStructureState
    {
        /// <summary>
        /// Structure hasn't been filled with data yet.
        /// </summary>
        NOT_READY,
        /// <summary>
        /// Structure is ready for reading data.
        /// </summary>
        READY
    }

    internal delegate void dShowConfigurationForm(Form _owner,TextEngine _textEngine, bool _mdi);
}
