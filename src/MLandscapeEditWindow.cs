using System;
using System.Windows.Controls;


/// <summary>
/// Lists the landscapes of the current world, and keeps the current landscape tool.
/// </summary>
class MLandscapeEditWindow : MWPFWindowWrapper
{
	int CurrentToolIndex;

	public MLandscapeEditWindow()
		: base( IntPtr.Zero, new ListBox() )
	{
		UpdateLandscapeList();
	}

	public void UpdateLandscapeList()
	{
		ListBox LandscapeListBox = (ListBox)GetRootVisual();
		LandscapeListBox.Items.Clear();
		foreach( string LandscapeName in Module1.WorldLandscapeNames )
		{
			LandscapeListBox.Items.Add( LandscapeName );
		}
	}

	public void NotifyCurrentToolChanged( int InToolIndex )
	{
		CurrentToolIndex = InToolIndex;
	}

	public void SaveWindowSettings()
	{
		Module1.EditorConfig["LandscapeEdit.ToolIndex"] = CurrentToolIndex;
	}
};
