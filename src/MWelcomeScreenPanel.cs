/*
 * Wires a WPF panel to its parent frame so that clicking the frame's title-bar close button closes
 * that frame, passing 0.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Media.Effects;


class MWelcomeScreenPanel : MWPFPanel
{
	// Controls
	CheckBox ShowAtStartupCheckBox;

	/// <summary>
	/// If the frame's root visual has no Button named TitleBarCloseButton, the as-cast gives null
	/// and the Click hookup throws.
	/// </summary>
	public override void SetParentFrame( MWPFFrame InParentFrame )
	{
		base.SetParentFrame( InParentFrame );
		( base.ParentFrame.GetRootVisual().FindName("TitleBarCloseButton") as Button ).Click += new RoutedEventHandler( OnCloseClicked );
	}

	private void OnCloseClicked( Object Owner, RoutedEventArgs Args )
	{
		base.ParentFrame.Close(0);
	}
};
