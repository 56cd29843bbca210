/*
 * Adds two checked lists, one for baud rates and one for parities, above the device list that the
 * base dialog supplies; the base lays that list out 196 pixels down, below these options. The item
 * setters append choices and the checked setters tick the named ones, so items must be filled in
 * before checks are set.
 */
using System;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace ModbusKonfigurator
{
	/// <summary>
	/// Scans the checked baud rates and parities.
	/// </summary>
	public class NewSearchDialog : SearchDialogBase, NewSearchView
	{
		private readonly CheckedListBox baudRates = new CheckedListBox { CheckOnClick = true, Location = new Point(12, 32), Size = new Size(222, 154) };
		private readonly CheckedListBox parities = new CheckedListBox { CheckOnClick = true, Location = new Point(246, 32), Size = new Size(222, 154) };

		public NewSearchDialog() : base(196)
		{
			Controls.AddRange(new Control[]
			{
				new Label { Text = "Baud rates", Location = new Point(12, 12), Width = 222 }, baudRates,
				new Label { Text = "Parities", Location = new Point(246, 12), Width = 222 }, parities
			});
		}

		/// <summary>
		/// Appends rather than replaces, so setting it twice lists the items twice.
		/// </summary>
		public string[] BaudRates { set => baudRates.Items.AddRange(value); }

		public string[] Parities { set => parities.Items.AddRange(value); }

		public string[] CheckedBaudRates
		{
			get => baudRates.CheckedItems.Cast<string>().ToArray();
			set => Check(baudRates, value);
		}

		public string[] CheckedParities
		{
			get => parities.CheckedItems.Cast<string>().ToArray();
			set => Check(parities, value);
		}

		private static void Check(CheckedListBox list, string[] items)
		{
			// An item is checked only when its exact string is found in items, and every other
			// item is unchecked.
			for (int i = 0; i < list.Items.Count; i++)
				list.SetItemChecked(i, Array.IndexOf(items, list.Items[i]) >= 0);
		}
	}
}
