/*
 * Fills WinForms combo boxes and selects entries in them, either from plain string lists or from
 * small bound option lists whose items pair a localized label with an enum or index value. Each
 * nested option class uses the same sequence. populateComboBox builds a list and binds it through
 * DataSource, then sets DisplayMember to label and ValueMember to value. setSelection later turns
 * a stored settings string back into a selection. The selection works by parsing an enum name, or
 * by matching a screen label. A setSelection call only has an effect after populateComboBox has
 * bound that same box.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

namespace BelnoTro.ui
{
	/// <summary>
	/// Provides a dataset and updates the combobox list variable acordingly.
	/// </summary>
	public class ComboBoxManager
	{
		public ComboBoxManager()
		{
		}

		/// <summary>
		/// Items are appended after any already present, so selectedIndex counts those too. A
		/// negative index passes the check and is handed to SelectedIndex as it is.
		/// </summary>
		public static void populateFromList(ComboBox cc, List<string> gamePresetList, int selectedIndex)
		{
			foreach (string str in gamePresetList)
			{
				cc.Items.Add(str);
			}

			if (selectedIndex < cc.Items.Count)
			{
				cc.SelectedIndex = selectedIndex;
			}
		}

		/// <summary>
		/// Find Combobox element Index by string
		/// </summary>
		public static int findIndex(ComboBox cc, string key)
		{
			int i = 0;
			foreach (var item in cc.Items)
			{
				// Items are compared by their ToString text with ordinal equality, and the first
				// match wins.
				if (item.ToString() == key)
				{
					return i;
				}

				i++;
			}

			// No match also yields 0, so a caller cannot tell a miss from a hit on the first item.
			return 0;
		}


		public sealed class ItemPair
		{
			private string name;
			private object value;

			public ItemPair(string name, object value)
			{
				SetName(name);
				SetValue(value);
			}

			public string GetName()
			{
				return this.name;
			}

			public void SetName(string name)
			{
				this.name = name;
			}

			public object GetValue()
			{
				return this.value;
			}

			public void SetValue(object value)
			{
				this.value = value;
			}

			//Required to populate combobox
			public override string ToString()
			{
				return GetName();
			}
		}

		public class HeadsetSelect
		{
			public string label { get; set; }
			public HeadsetType value { get; set; }

			public HeadsetSelect(HeadsetType value)
			{
				// The label is looked up from a table prefix joined with the enum name, so each
				// new enum member needs its own lookup entry.
				label = StringLookup.Lookup(StringTable.ht(-1425722774) + value.ToString(), true);
				this.value = value;
			}

			/// <summary>
			/// The result is the enum ordinal: PSVR gives 0 and WMR gives 1.
			/// </summary>
			public int valueId()
			{
				return (int) value;
			}

			public enum HeadsetType
			{
				PSVR,
				WMR
			}

			public static void populateComboBox(ComboBox cc)
			{
				List<HeadsetSelect> datasource = new List<HeadsetSelect>();

				datasource.Add(new HeadsetSelect(HeadsetType.PSVR));
				// The WMR entry is offered only when the detector reports a headset, and is then
				// selected by its value once the list is bound.
				if (MixedRealityDetector.isWMRConnected())
				{
					HeadsetSelect defaultSelect = new HeadsetSelect(HeadsetType.WMR);
					datasource.Add(defaultSelect);
				}
				cc.DataSource = datasource;
				cc.DisplayMember = "label";
				cc.ValueMember = "value";
				if (datasource.Count > 1)
				{
					// This runs after ValueMember is set, because SelectedValue is matched against
					// that member.
					cc.SelectedValue = HeadsetType.WMR;
				}
			}

			public static void setSelection(ComboBox cc, string value)
			{
				HeadsetType selected = HeadsetType.PSVR;
				try
				{
					// Enum.Parse is case-sensitive here. A null, empty or unknown name throws, and
					// the selection is then left as it was.
					selected = (HeadsetType) Enum.Parse(selected.GetType(), value);
					cc.SelectedValue = selected;
				}
				catch (Exception e)
				{
					SystemHelper.WriteLog("Unknown settings value :" + value + " for control " + cc.Name, null);
				}
			}
		}

		public class SBSMode
		{
			public string label { get; set; }
			public SbsModeType value { get; set; }

			public SBSMode(SbsModeType value)
			{
				label = StringLookup.Lookup(StringTable.ht(-1425712521) + value.ToString(), true);
				this.value = value;
			}

			public int valueId()
			{
				return (int) value;
			}

			public enum SbsModeType
			{
				NONE,
				GAME
			}

			public static void populateComboBox(ComboBox cc)
			{
				List<SBSMode> datasource = new List<SBSMode>();

				datasource.Add(new SBSMode(SbsModeType.NONE));
				datasource.Add(new SBSMode(SbsModeType.GAME));

				cc.DataSource = datasource;
				cc.DisplayMember = "label";
				cc.ValueMember = "value";
			}

			public static void setSelection(ComboBox cc, string value)
			{
				SbsModeType selected = SbsModeType.NONE;
				try
				{
					selected = (SbsModeType) Enum.Parse(selected.GetType(), value);
					cc.SelectedValue = selected;
				}
				catch (Exception e)
				{
					// Unlike the headset box, a bad value here resets the selection to NONE.
					cc.SelectedValue = SbsModeType.NONE;
					SystemHelper.WriteLog("Unknown settings value :" + value + " for control " + cc.Name, null);
				}
			}
		}

		public class ScreenSelect
		{
			public const string NONE = "---";

			public ScreenSelect(int value, string label)
			{
				this.value = value;
				this.label = label;
			}

			public string label { get; set; }
			public int value { get; set; }

			public static void populateComboBox(ComboBox cc, Screen[] screens)
			{
				List<ScreenSelect> list = new List<ScreenSelect>();

				// The placeholder carries value -1, and each real screen carries its position in
				// the given array. For two screens the values are -1, 0 and 1.
				list.Add(new ScreenSelect(-1, NONE));
				for (int i = 0; i < screens.Length; i++)
				{
					Screen screen = screens[i];
					list.Add(new ScreenSelect(i, screen.DeviceName));
				}

				cc.DataSource = list;
				cc.DisplayMember = "label";
				cc.ValueMember = "value";
			}

			public static void setSelection(ComboBox cc, string label)
			{
				// Matching is by label, that is the device name, not by value. With no break, the
				// last matching item wins, and no match leaves the selection unchanged.
				foreach (var i in cc.Items)
				{
					if (i is ScreenSelect && ((ScreenSelect) i).label == label)
					{
						cc.SelectedItem = i;
					}
				}
			}
		}

		public class SensorMode
		{
			public string label { get; set; }
			public SensorType value { get; set; }

			public SensorMode(SensorType value)
			{
				label = StringLookup.Lookup(StringTable.ht(-1425722870) + value.ToString(), true);
				this.value = value;
			}

			public int valueId()
			{
				return (int) value;
			}

			public enum SensorType
			{
				NONE,
				MOUSE,
				STEAMVR
			}

			public static void populateComboBox(ComboBox cc)
			{
				List<SensorMode> datasource = new List<SensorMode>();

				// NONE is never offered, so the list holds MOUSE and STEAMVR at indexes 0 and 1,
				// while their valueId values are 1 and 2.
				datasource.Add(new SensorMode(SensorType.MOUSE));
				datasource.Add(new SensorMode(SensorType.STEAMVR));

				cc.DataSource = datasource;
				cc.DisplayMember = "label";
				cc.ValueMember = "value";
			}

			public static void setSelection(ComboBox cc, string value)
			{
				SensorType selected = SensorType.NONE;
				try
				{
					selected = (SensorType) Enum.Parse(selected.GetType(), value);
					cc.SelectedValue = selected;
				}
				catch (Exception e)
				{
					// A value that fails to parse falls back to MOUSE rather than to the initial
					// NONE.
					cc.SelectedValue = SensorType.MOUSE;
					SystemHelper.WriteLog("Unknown settings value :" + value + " for control " + cc.Name, null);
				}
			}
		}

		public class VRMode
		{
			public string label { get; set; }
			public VrModeType value { get; set; }

			public VRMode(VrModeType value)
			{
				label = StringLookup.Lookup(StringTable.ht(-1425722644) + value.ToString(), true);
				this.value = value;
			}

			public int valueId()
			{
				return (int) value;
			}

			public enum VrModeType
			{
				VR,
				CINEMATIC,
				CINEMATIC_TRACK,
				VR_CONVERSION,
				NONVR_SBS_SLOW
			}

			public static void populateComboBox(ComboBox cc)
			{
				List<VRMode> datasource = new List<VRMode>();

				// The list order differs from the enum order, so a list index is not a valueId.
				// VR_CONVERSION sits at index 1 but has valueId 3.
				datasource.Add(new VRMode(VrModeType.VR));
				datasource.Add(new VRMode(VrModeType.VR_CONVERSION));
				datasource.Add(new VRMode(VrModeType.CINEMATIC));
				datasource.Add(new VRMode(VrModeType.CINEMATIC_TRACK));
				datasource.Add(new VRMode(VrModeType.NONVR_SBS_SLOW));
				cc.DataSource = datasource;
				cc.DisplayMember = "label";
				cc.ValueMember = "value";
			}

			public static void setSelection(ComboBox cc, string value)
			{
				VrModeType selected = VrModeType.VR;
				try
				{
					selected = (VrModeType) Enum.Parse(selected.GetType(), value);
					cc.SelectedValue = selected;
				}
				catch (Exception e)
				{
					// On a bad value the previous selection is kept, and only a log line is
					// written.
					SystemHelper.WriteLog("Unknown settings value :" + value + " for control " + cc.Name, null);
				}
			}
		}
	}
}
