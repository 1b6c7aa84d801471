namespace SOLRITOR.IO
{
	#region using directives

	using SOLRITOR.IO.USBIOPort;
	using SOLRITOR.IO.SerialPort.PNP;

	#endregion
}
