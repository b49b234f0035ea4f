using System;
using System.Windows;
using System.Windows.Controls;


/// <summary>
/// A top-level window with a title bar holding the TitleBarCloseButton, and room for one panel.
/// </summary>
class MWPFFrame : MWPFWindowWrapper
{
	ContentControl PanelHost = new ContentControl();

	public MWPFFrame()
		: base( IntPtr.Zero, new DockPanel() )
	{
		DockPanel Root = (DockPanel)GetRootVisual();
		NameScope.SetNameScope( Root, new NameScope() );
		Button CloseButton = new Button { Content = "X", HorizontalAlignment = HorizontalAlignment.Right };
		Root.RegisterName( "TitleBarCloseButton", CloseButton );
		DockPanel.SetDock( CloseButton, Dock.Top );
		Root.Children.Add( CloseButton );
		Root.Children.Add( PanelHost );
	}

	public unsafe void SetContentAndShow( MWPFPanel InPanel )
	{
		InPanel.SetParentFrame( this );
		PanelHost.Content = InPanel;
		Module1.ShowWindow( GetWindowHandle(), 5 );
	}

	/// <summary>
	/// Hides the frame, which keeps its panel to be shown again.
	/// </summary>
	public unsafe void Close( int InDialogResult )
	{
		Module1.ShowWindow( GetWindowHandle(), 0 );
	}
};
