/*
 * Installs a driver from the INF file path passed as the only argument, recording each step in an
 * append-mode log file. Main opens the log, writes captions with the assembly version and the
 * local time, hands the file's directory and name to cSetupDiWrapper.InstallDriver, and reports
 * success or the error code. closeConsole runs in the outer finally, so the log is flushed and
 * closed even on the early return.
 */
using System;
using System.Linq;
using System.IO;
using System.Reflection;

namespace SOLRITOR.DriverInstaller
{
    static class Program
    {
		static StreamWriter LOG;

        /// <summary>
		/// Čelni poziv programa
        /// </summary>
        [STAThread]
		static void Main ( string [ ] _args )
        {
			initializeConsole ( );

			try
			{
				//prikaži naslov
				Assembly working_assembly	= System.Reflection.Assembly.GetExecutingAssembly ( );
				//ispiši razdjelnu liniju
				if ( LOG != null && LOG.BaseStream.Length != 0 )
				{
					LOG.Write ( LOG.NewLine);
					LOG.Write ( LOG.NewLine );
				}

				//prikaži naslov
				printCaption ( String.Format ( "SOLRITOR driver installation util {0}", working_assembly.GetName ( ).Version.ToString ( ) ) );

				//prikaži vrijeme
				DateTime	now						= DateTime.Now;
				PRINT_TEXT ( "" );
				printCaption ( string.Format ( "{0:0000}-{1:00}-{2:00} {3:00}:{4:00}:{5:00}", now.Year,
					now.Month, now.Day, now.Hour, now.Minute, now.Second ) );
				PRINT_TEXT ( "" );

				try
				{
					// Any argument count other than one prints the help text instead.
					if ( _args.Length == 1 )
					{
						FileInfo fi = new FileInfo ( _args [ 0 ] );
						PRINT_TEXT ( "Installing " + fi.Name + " driver..." );

						if ( !fi.Exists ) PRINT_TEXT ( "Error\tdriver path doesnt't exist." );

						int errorCode;
						if ( !cSetupDiWrapper.InstallDriver ( IntPtr.Zero, fi.Directory.FullName, fi.Name, out errorCode ) )
						{
							PRINT_TEXT ( "Error\tfailed to copy inf file, error code: " + errorCode );
							return;
						}

						PRINT_TEXT ( "Success\tdriver installed." );

					}
					else
					{
						PRINT_TEXT ( "Help:" );
						PRINT_TEXT ( "As argument use valid path to the inf driver file." );
						
					}
				}
				catch ( Exception e )
				{
					PRINT_TEXT ( "Exception: " + e.Message );
				}
				finally
				{
					printCaption ( "Driver installation end" );
				}
			}
			finally
			{
				closeConsole ( );
			}
        }

		#region logger
		private static void closeConsole ( )
		{
			
			if ( LOG != null ) LOG.Close ( );
		}

		private static void initializeConsole ( )
		{
			try
			{
				// The log sits one folder above the per-user application data folder.
				string path = System.Windows.Forms.Application.LocalUserAppDataPath + "\\..\\SOLRITOR.DriverInstaller.log";
				LOG = new StreamWriter ( new FileStream ( path, FileMode.Append, FileAccess.Write, FileShare.Read ) );
			}
			catch
			{
				// With LOG null every print helper does nothing, so the install still runs without
				// logging.
				LOG = null;
			}

		}

		internal static void PRINT_TEXT ( string _text )
		{
			if ( LOG != null )
				LOG.WriteLine ( String.Format ( "{0}", _text ) );
		}

		static private void printCaption ( string _text )
		{
			if ( LOG != null )
			{
				// Pads the caption toward 60 characters: a 20-character text gets 20 asterisks on
				// each side, and texts of 59 or more characters get none.
				int boundry = ( 60 - _text.Length ) / 2;
				if ( boundry < 0 ) boundry = 0;

				for ( int i = 0; i < boundry; i++ ) LOG.Write ( "*" );
				LOG.Write ( String.Format ( " {0} ", _text ) );
				for ( int i = 0; i < boundry; i++ ) LOG.Write ( "*" );
			}
		}
		#endregion

    }
}
