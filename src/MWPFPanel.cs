using System;
using System.Windows.Controls;


/// <summary>
/// A panel shown as the content of an MWPFFrame.
/// </summary>
class MWPFPanel : UserControl
{
	public MWPFFrame ParentFrame { get; private set; }

	public virtual void SetParentFrame( MWPFFrame InParentFrame )
	{
		ParentFrame = InParentFrame;
	}
};
