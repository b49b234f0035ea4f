using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Interop;


/// <summary>
/// A WPF root visual in a Win32 window: a child of the given parent window, or a hidden top-level
/// window when there is no parent.
/// </summary>
class MWPFWindowWrapper : IDisposable
{
	const int WS_CHILD = 0x40000000;
	const int WS_VISIBLE = 0x10000000;
	// A caption without a system menu: the window can be moved, and is hidden rather than closed.
	const int WS_CAPTION = 0x00C00000;

	HwndSource InteropWindow;

	public MWPFWindowWrapper( IntPtr InParentWindowHandle = default( IntPtr ), FrameworkElement InRootVisual = null )
	{
		HwndSourceParameters Parameters = new HwndSourceParameters( GetType().Name, 640, 480 );
		Parameters.ParentWindow = InParentWindowHandle;
		Parameters.WindowStyle = ( InParentWindowHandle == IntPtr.Zero ) ? WS_CAPTION : WS_CHILD | WS_VISIBLE;
		InteropWindow = new HwndSource( Parameters );
		InteropWindow.RootVisual = InRootVisual ?? new Grid();
	}

	public unsafe HWND__* GetWindowHandle()
	{
		return (HWND__*)InteropWindow.Handle;
	}

	public FrameworkElement GetRootVisual()
	{
		return (FrameworkElement)InteropWindow.RootVisual;
	}

	public unsafe void SetFocus()
	{
		Module1.SetFocus( GetWindowHandle() );
	}

	public void Dispose()
	{
		InteropWindow.Dispose();
	}
};
