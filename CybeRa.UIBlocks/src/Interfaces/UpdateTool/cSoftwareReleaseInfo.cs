/*
 * Plain data holder for one software release: version, text, date, file details, links, and
 * announce and beta flags, all as public fields.
 */
using System;

namespace CybeRa.UIBlocks.Interfaces.UpdateTool
{
	public class cSoftwareReleaseInfo
	{
		public string Version;
		public string Description;
		public DateTime ReleaseDate;
		public long FileSize;
		public string FileName;
		public string DownloadLink;
		public string DownloadFileLink;
		public string ReleaseNotesLink;
		public bool AnounceUpdate;
		public bool Beta;
	}
}
