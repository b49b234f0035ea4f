using System;
using System.Windows.Controls;


/// <summary>
/// The start page: a blank page in a child window of the editor's start page host.
/// </summary>
class MStartPageControl
{
	MWPFWindowWrapper StartPageWindow;

	public unsafe uint InitStartPage( WxStartPageHost* InParent, HWND__* InParentWindowHandle )
	{
		StartPageWindow = new MWPFWindowWrapper( (IntPtr)InParentWindowHandle, new Page() );
		return 1;
	}

	public unsafe void Resize( HWND__* InParentWindowHandle, int InX, int InY, int InWidth, int InHeight )
	{
		Module1.MoveWindow( StartPageWindow.GetWindowHandle(), InX, InY, InWidth, InHeight, 1 );
	}

	public void SetFocus()
	{
		StartPageWindow.SetFocus();
	}
};
