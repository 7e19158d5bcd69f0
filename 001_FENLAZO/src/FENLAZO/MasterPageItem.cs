/*
 * Holds one side-menu entry: its title, icon file name and the page type to open.
 */
using System;

namespace FENLAZO
{
	public class MasterPageItem
	{
		public string Title { get; set; }

		public string IconSource { get; set; }

		public Type TargetType { get; set; }
	}
}
