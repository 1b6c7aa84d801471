using System;

namespace SOLRITOR.Utils.FileDownloader
{
	// This class extends the EventArgs class, 
	// to add file download progress information.
	public class DownloadEventArgs : EventArgs
	{
		private int percentDone;
		private string downloadState;
		private long totalFileSize;
		private long currentFileSize;

		/// <summary>
		/// Получает или устанавливает размер файла.
		/// </summary>
		/// <value>Размер файла.</value>
		public long TotalFileSize
		{
			get { return this.totalFileSize; }
			set { this.totalFileSize = value; }
		}

		/// <summary>
		/// Получает или устанавливает размер загруженных файлов.
		/// </summary>
		/// <value>Размер загруженных файла.</value>
		public long CurrentFileSize
		{
			get { return this.currentFileSize; }
			set { this.currentFileSize = value; }
		}

		public DownloadEventArgs(long totalFileSize, long currentFileSize)
		{
			this.totalFileSize = totalFileSize;
			this.currentFileSize = currentFileSize;

			// Truncates toward zero, e.g. 512 of 2048 bytes gives 25, and 2047 of 2048 gives 99.
			// Changing the sizes through the setters later does not recompute PercentDone.
			this.percentDone = (int)((double)currentFileSize / (double)totalFileSize * 100);
		}

		/// <summary>
		/// Sizes and PercentDone stay 0 here; only the state text is carried.
		/// </summary>
		public DownloadEventArgs(string state)
		{
			this.downloadState = state;
		}

		/// <summary>
		/// Both sizes stay 0 with this constructor.
		/// </summary>
		public DownloadEventArgs(int percentDone, string state)
		{
			this.percentDone = percentDone;
			this.downloadState = state;
		}

		public int PercentDone
		{
			get { return this.percentDone; }
		}

		public string DownloadState
		{
			get { return this.downloadState; }
		}
	}
}
