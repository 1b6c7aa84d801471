namespace UpdateTool.Forms
{
    /// <summary>
    /// The part of an IMEI or a serial number that the bootloader stores: the digits without the
    /// dashes and without the last (check) digit, so a 15-digit IMEI gives 14 characters.
    /// </summary>
    public static class cSerialNumbers
    {
        public static string GetSerializableIMEIPart(string _imei)
        {
            return withoutCheckDigit(_imei);
        }

        public static string GetSerializableSNPart(string _serialNumber)
        {
            return withoutCheckDigit(_serialNumber);
        }

        private static string withoutCheckDigit(string _number)
        {
            string digits = _number.Trim().Replace("-", "");
            return digits.Substring(0, digits.Length - 1);
        }
    }
}
