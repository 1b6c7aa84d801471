/*
 * Creates System.Drawing icons from icon files by loading them with the Win32 LoadImage call and
 * the LR_LOADFROMFILE flag, then wrapping the returned handle with Icon.FromHandle.
 */
using System;
using System.Drawing;
using System.Runtime.InteropServices;

namespace SOLRITOR.Utils
{
	public class cIconFactory
	{
		internal enum IMAGE_TYPE : uint
		{
			IMAGE_BITMAP = 0,
			IMAGE_ICON = 1,
			IMAGE_CURSOR = 2,
			IMAGE_ENHMETAFILE = 3
		}

		internal enum LR_FLAGS : uint
		{
			LR_DEFAULTCOLOR = 0x00000000,
			LR_MONOCHROME = 0x00000001,
			LR_COLOR = 0x00000002,
			LR_COPYRETURNORG = 0x00000004,
			LR_COPYDELETEORG = 0x00000008,
			LR_LOADFROMFILE = 0x00000010,
			LR_LOADTRANSPARENT = 0x00000020,
			LR_DEFAULTSIZE = 0x00000040,
			LR_VGACOLOR = 0x00000080,
			LR_LOADMAP3DCOLORS = 0x00001000,
			LR_CREATEDIBSECTION = 0x00002000,
			LR_COPYFROMRESOURCE = 0x00004000,
			LR_SHARED = 0x00008000
		}

		[DllImport("user32.dll", EntryPoint = "LoadImage")]
		internal static extern IntPtr LoadImage(IntPtr hinst, string lpszName, IMAGE_TYPE uType, int cxDesired, int cyDesired, LR_FLAGS fuLoad);

		public static Icon FromFile(string sFileName)
		{
			// Passing a size of 0 together with LR_DEFAULTSIZE asks LoadImage for the system's
			// default icon size.
			IntPtr hIcon = LoadImage(IntPtr.Zero, sFileName, IMAGE_TYPE.IMAGE_ICON, 0, 0, LR_FLAGS.LR_LOADFROMFILE | LR_FLAGS.LR_DEFAULTSIZE);
			return Icon.FromHandle(hIcon);
		}

		public static Icon FromFile(string sFileName, int width, int height)
		{
			// Without LR_DEFAULTSIZE, a width or height of 0 makes LoadImage use the size stored
			// in the file.
			IntPtr hIcon = LoadImage(IntPtr.Zero, sFileName, IMAGE_TYPE.IMAGE_ICON, width, height, LR_FLAGS.LR_LOADFROMFILE);
			return Icon.FromHandle(hIcon);
		}

		public static Icon FromFile(string sFileName, Size size)
		{
			return FromFile(sFileName, size.Width, size.Height);
		}
	}
}
