/*
 * Holds shared constants: identifier ids for the variable and fixed sections, the filter
 * delimiter, a supported package version pattern and a bootloader major-version limit.
 */
namespace UpdateTool.Library {
	public class Constants {
		public const byte VAR_SECTION_FIRMWARE_ID = 0x20;
		public const byte VAR_SECTION_BUILD_ID = 0x21;

		public const byte FIX_SECTION_DEVICE_TYPE_ID = 0x01;
		public const byte FIX_SECTION_HARDWARE_ID = 0x02;
		public const byte FIX_SECTION_BOOTLOADER_PROTOCOL_ID = 0x12;

		
		public const char FILTER_DELIMITER = ',';
		public const string SUPPORTED_PACKAGE_VERSIONS = ".*";
		public const byte BOOTLOADER_MAX_MAJOR_VERSION = 0;
	}
}
