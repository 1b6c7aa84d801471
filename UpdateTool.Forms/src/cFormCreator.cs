using System;
using System.Windows.Forms;

namespace UpdateTool.Forms
{
  public delegate void SetCallback(object data);

  internal delegate void dMessageBoxShow(string _text);

  /// <summary>
  /// The numeric values are explicit, so they must stay stable if stored or compared as numbers.
  /// </summary>
  public enum eConnectionResult
  {
    SUCCESS = 0,
    MORE_THAN_ONE_DEVICE_CONNECTED = 1,
    NO_DEVICE_CONNECTED = 2,
    FAILED_TO_OPEN_DEVICE = 3,
    CANCELED = 4
  }
  ;

  /// <summary>
  /// CONNECTION_TO_UPDATE_SERVER_FAILED is 0, so a default value of this type means failure, not
  /// SUCCESS.
  /// </summary>
  public enum eGetAvalablePackagesResult
  {
    CONNECTION_TO_UPDATE_SERVER_FAILED = 0,
    SUCCESS,
    // names of the failure in other versions of the forms
    FAILED = CONNECTION_TO_UPDATE_SERVER_FAILED,
    Fail = CONNECTION_TO_UPDATE_SERVER_FAILED,
    ERROR = CONNECTION_TO_UPDATE_SERVER_FAILED,
    ServerOrConnectionError = CONNECTION_TO_UPDATE_SERVER_FAILED
  }
  ;

  public delegate void dProgress(double _percentage);

  public delegate void dDetailsChanged(object sender, EventArgs e);

  /// <summary>
  /// These values have no explicit numbers. Reordering them changes their underlying values.
  /// </summary>
  public enum eInitializeResult
  {
    FAILED_OPEN_PORT,
    COMMUNICATION_FAILURE,
    ADAPTER_NOT_CONNECTED,
    CANCELED,
    OK,
    AUTHORIZATION_ERROR
  };

  /// <summary>
  /// The codes are numbered by position. New codes appended at the end keep the existing values.
  /// </summary>
  public enum eErrorCodes
  {
    ERR_LANG_001, //No languages found, aborting.
    ERR_LANG_002, //Both languages handled by one entry, unspecified conflict resolution.
    ERR_LANG_003, //No matching priorities for target device.
    ERR_LANG_004, //Error in priorities for target device, unspecified conflict resolution.
    ERR_LANG_005, //No match between mhw files and languages found.
    ERR_LANG_006, //The combination of languages from the MHW file mathes more than one language package
    ERR_LANG_007, //No languages automatically set for this playload type, please set manually
    ERR_SD_001,   //SD card is missing!
    ERR_SD_002,   //SD card is readonly!
    ERR_SD_003,   //Payload preparation failed in read access and write test.
    ERR_SD_004,   //Payload preparation failed in write test.
    ERR_SD_005,   //Payload preparation failed in previous run of USB application, if a failure occures in read access, write test, no data to write to SD card, or there is not enough space left for the transfer.
    ERR_SD_006,   //Payload preparation failed because there is not enough space left for the transfer.
    ERR_SD_007,   //Payload preparation failed because there is no data written to SD card.
    ERR_SD_008,   //Payload preparation failed because there is no data written to SD card.
    ERR_SD_009,   //Payload preparation failed SD card reading.
    ERR_SD_010,   //Payload preparation failed SD card reading.
    ERR_SD_011,   //Payload preparation failed SD card reading.
    ERR_SD_012,   //Payload preparation failed SD card reading.
    ERR_SD_013,   //Payload preparation failed SD card reading.
    ERR_SD_014    //Payload preparation failed SD card reading.
  }
}
