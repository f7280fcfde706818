/*
 * Exposes a filtered view of CommandInfo items for a WPF command picker, keeping only items whose
 * display name contains the DisplayName text.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Data;
using System.Windows.Media;

namespace Valrizo.T4I.Labs.UI
{
	internal class SelectCommandsViewModel
	{
		IEnumerable<CommandInfo> commandsList;
		public CollectionViewSource Commands { get; }

		public SelectCommandsViewModel()
		{
			Commands = new CollectionViewSource();
			Commands.Source = commandsList;

			AddFilter();
		}

		private void AddFilter()
		{
			// Removing before adding keeps a single subscription even if AddFilter runs again.
			Commands.Filter -= Filter;
			Commands.Filter += Filter;
		}

		private void Filter(object sender, FilterEventArgs e)
		{
			if (!(e.Item is CommandInfo cmd))
			{
				e.Accepted = false;
				return;
			}

			// Contains is case-sensitive, so filter "Save" accepts "Save As" but rejects "save
			// copy". A null filter or a null item name accepts the item.
			if (cmd.DisplayName != null && DisplayName != null && !cmd.DisplayName.Contains(DisplayName))
				e.Accepted = false;
		}

		public string DisplayName { get; set; }
	}

	public class CommandInfo
	{
		public ImageSource Icon { get; set; }
		public string DisplayName { get; set; }
		public string InternalName { get; set; }
	}
}
