using System.Drawing;
using System.IO;
using System.Windows.Forms;

namespace ServiceLocator
{
	//------------------------------------------------------------------------------------
	//	EXTRACTICON CLASS
	//	The icon shown for a program file, e.g. on the QXInfo button.

	public class ExtractIcon
	{
		// Returns the file's icon, or the standard application icon when the file is missing
		// (path may be ""). small gives the small (16x16) size.
		public static Icon GetIcon(string path, bool small)
		{
			Icon icon = File.Exists(path) ? Icon.ExtractAssociatedIcon(path) : SystemIcons.Application;
			return small ? new Icon(icon, SystemInformation.SmallIconSize) : icon;
		}
	}
}
