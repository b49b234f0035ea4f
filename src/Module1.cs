/*
 * Connects native editor structures to managed WPF objects. Each native struct keeps 32-bit
 * GCHandle values at fixed offsets, and these helpers turn a slot back into its managed object to
 * show, hide, resize, focus, enable or fill a window. The consolidation window and the welcome
 * screen live in static pointers: each is allocated from the unmanaged heap on first use and
 * filled with fresh handles by azk or bbk. Setter helpers swap the target of an existing handle
 * and dispose the old target first, FreeHandle releases a handle and zeroes its slot, and the rest
 * destroy members at offset 8 or fill Swarm headers in place.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Runtime.InteropServices;

internal partial class Module1
{
	internal static unsafe uint IsPackageSavable(UPackage *_Pkg)
	{
		// Starts as savable, and any one of three tests turns the result to 0: a flag mask
		// reported by bii on the package, the package being the one cje returns, or any bit of a
		// mask set in the int at offset 220. The tests run in that order and the first match
		// decides.
		uint savable = 1u;
		if (bii((UObject*)_Pkg, 70368744177664uL) != 0u)
		{
			savable = 0u;
		}
		else if (_Pkg == cje())
		{
			savable = 0u;
		}
		else if ((*(int*)((nint)_Pkg + 220) & 3407872) != 0)
		{
			savable = 0u;
		}
		return savable;
	}

	/// <summary>
	/// The bool is marshalled to native callers as a single byte.
	/// </summary>
	[return: MarshalAs(UnmanagedType.U1)]
	internal static bool IsAssetNameValid(string _AssetFullName)
	{
		int valid;
		// Only null and the empty string are rejected. "" gives false, and any string of one or
		// more characters, even a blank one, gives true.
		if (_AssetFullName != null && _AssetFullName.Length > 0)
		{
			valid = 1;
		}
		else
		{
			valid = 0;
		}
		return valid != 0;
	}

	internal static unsafe uint InitStartPage(FStartPage *_This, WxStartPageHost *InParent, HWND__ *InParentWindowHandle)
	{
		MStartPageControl mStartPageControl = new MStartPageControl();
		// Points the handle already stored at offset 4 at the new control, so the native struct
		// must have allocated that handle before this call. The handle is then read back, and the
		// method returns 0 when it has no target.
		GCHandle handle = GCHandle.FromIntPtr(new IntPtr(*(int*)((nint)_This + 4)));
		handle.Target = mStartPageControl;
		MStartPageControl mStartPageControl2 = (MStartPageControl)GCHandle.FromIntPtr(new IntPtr(*(int*)((nint)_This + 4))).Target;
		uint result;
		if (mStartPageControl2 == null)
		{
			result = 0u;
		}
		else
		{
			result = mStartPageControl2.InitStartPage(InParent, InParentWindowHandle);
		}
		return result;
	}

	internal static unsafe void ResizeStartPage(FStartPage *_This, HWND__ *hWndParent, int x, int y, int Width, int Height)
	{
		((MStartPageControl)GCHandle.FromIntPtr(new IntPtr(*(int*)((nint)_This + 4))).Target).Resize(hWndParent, x, y, Width, Height);
	}

	internal static unsafe void FocusStartPage(FStartPage *_This)
	{
		// The control is focused only if the handle still has a target. Resize above casts without
		// this check, so it needs a live control.
		MStartPageControl mStartPageControl = (MStartPageControl)GCHandle.FromIntPtr(new IntPtr(*(int*)((nint)_This + 4))).Target;
		if (mStartPageControl != null)
		{
			mStartPageControl.SetFocus();
		}
	}

	internal static unsafe void ShowLightmapResRatioWindow(FLightmapResRatioWindow *_This, uint bShow)
	{
		// Win32 ShowWindow takes 0 to hide and 5 to show. When the window is hidden, ayq also runs
		// on the native struct.
		ShowWindow(((MWPFWindowWrapper)GCHandle.FromIntPtr(new IntPtr(*(int*)((nint)_This + 4))).Target).GetWindowHandle(), (bShow == 0) ? 0 : 5);
		if (bShow == 0)
		{
			ayq(_This);
		}
	}

	internal static unsafe void UpdateLightmapResRatioEnabled(FLightmapResRatioWindow *_This, ECallbackEventType Event)
	{
		// The event is ignored if the wrapper is gone. Otherwise the root visual is disabled while
		// a modal editor dialog is open and enabled again once it closes. Any other event type
		// changes nothing.
		if (GCHandle.FromIntPtr(new IntPtr(*(int*)((nint)_This + 4))).Target == null)
		{
			return;
		}
		System.Windows.FrameworkElement frameworkElement = ((MWPFWindowWrapper)GCHandle.FromIntPtr(new IntPtr(*(int*)((nint)_This + 4))).Target).GetRootVisual();
		switch (Event)
		{
		case ECallbackEventType.CALLBACK_EditorPreModal:
			frameworkElement.IsEnabled = false;
			break;
		case ECallbackEventType.CALLBACK_EditorPostModal:
			frameworkElement.IsEnabled = true;
			break;
		}
	}

	internal static void EmptyHook()
	{
	}

	internal static unsafe void AddConsolidationObjects2(NativeValue *InObjects, NativeResourceTypeArray *InResourceTypes)
	{
		// The window is built on first use. @new returns 16 bytes of unmanaged memory. If azk
		// throws, that memory is freed and the exception rethrown, and ain stays null, so the next
		// call tries again.
		if (ain == null)
		{
			FConsolidateWindow* ptr = (FConsolidateWindow*)@new(16u);
			try
			{
				ain = ((ptr != null) ? azk(ptr) : null);
			}
			catch
			{
				delete(ptr);
				throw;
			}
		}
		// The panel's handle lives at offset 12 and the frame's handle at offset 8.
		int added = ((MConsolidateObjectsPanel)GCHandle.FromIntPtr(new IntPtr(*(int*)((nint)ain + 12))).Target).AddConsolidationObjects(InObjects, InResourceTypes);
		uint visible = (uint)IsWindowVisible(((MWPFWindowWrapper)GCHandle.FromIntPtr(new IntPtr(*(int*)((nint)ain + 8))).Target).GetWindowHandle());
		// The frame shows the panel only when objects were really added and the window is hidden.
		// A call that adds nothing, or a window already on screen, leaves the display as it is.
		if (added != 0 && visible == 0u)
		{
			((MWPFFrame)GCHandle.FromIntPtr(new IntPtr(*(int*)((nint)ain + 8))).Target).SetContentAndShow((MConsolidateObjectsPanel)GCHandle.FromIntPtr(new IntPtr(*(int*)((nint)ain + 12))).Target);
		}
	}

	internal static unsafe uint DetermineConsolidationCompatibility(NativeValue *InProposedObjects, NativeValue *OutCompatibleObjects)
	{
		// Uses the same lazy creation as AddConsolidationObjects2, so either call may be the one
		// that builds the window.
		if (ain == null)
		{
			FConsolidateWindow* ptr = (FConsolidateWindow*)@new(16u);
			try
			{
				ain = ((ptr != null) ? azk(ptr) : null);
			}
			catch
			{
				delete(ptr);
				throw;
			}
		}
		return ((MConsolidateObjectsPanel)GCHandle.FromIntPtr(new IntPtr(*(int*)((nint)ain + 12))).Target).DetermineAssetCompatibility(InProposedObjects, OutCompatibleObjects);
	}

	internal static unsafe void ClearConsolidationObjectsOnFlag(FConsolidateWindow *_This, ECallbackEventType InType, uint InFlag)
	{
		// Only a map change with a nonzero flag clears the panel. For example, CALLBACK_MapChange
		// with flag 0 returns at once.
		if (InType != ECallbackEventType.CALLBACK_MapChange || InFlag == 0)
		{
			return;
		}
		((MConsolidateObjectsPanel)GCHandle.FromIntPtr(new IntPtr(*(int*)((nint)_This + 12))).Target).ClearConsolidationObjects();
	}

	internal static unsafe void FocusHostPanel(WxK2AITree_HostPanel *_This, wxFocusEvent *Event)
	{
		// The handle slot sits at offset 336 in the host panel and at 340 in the utility and
		// gather panels, so each type needs its own helper.
		if (GCHandle.FromIntPtr(new IntPtr(*(int*)((nint)_This + 336))).Target != null)
		{
			((MK2PanelBase)GCHandle.FromIntPtr(new IntPtr(*(int*)((nint)_This + 336))).Target).SetFocus();
		}
	}

	internal static unsafe void FocusUtilityPanel(WxK2AITree_UtilityPanel *_This, wxFocusEvent *Event)
	{
		if (GCHandle.FromIntPtr(new IntPtr(*(int*)((nint)_This + 340))).Target != null)
		{
			((MK2PanelBase)GCHandle.FromIntPtr(new IntPtr(*(int*)((nint)_This + 340))).Target).SetFocus();
		}
	}

	internal static unsafe void FocusGatherPanel(WxK2AITree_GatherPanel *_This, wxFocusEvent *Event)
	{
		if (GCHandle.FromIntPtr(new IntPtr(*(int*)((nint)_This + 340))).Target != null)
		{
			((MK2PanelBase)GCHandle.FromIntPtr(new IntPtr(*(int*)((nint)_This + 340))).Target).SetFocus();
		}
	}

	internal static unsafe void FocusK2HostPanel(WxK2HostPanel *_This, wxFocusEvent *Event)
	{
		if (GCHandle.FromIntPtr(new IntPtr(*(int*)((nint)_This + 336))).Target != null)
		{
			((MK2PanelBase)GCHandle.FromIntPtr(new IntPtr(*(int*)((nint)_This + 336))).Target).SetFocus();
		}
	}

	internal static unsafe void ShowLightingToolsWindow(FLightingToolsWindow *_This, uint bShow)
	{
		// As with the lightmap window, 0 hides and 5 shows. ceg runs only on show and baz only on
		// hide.
		ShowWindow(((MWPFWindowWrapper)GCHandle.FromIntPtr(new IntPtr(*(int*)((nint)_This + 4))).Target).GetWindowHandle(), (bShow == 0) ? 0 : 5);
		if (bShow != 0)
		{
			ceg();
		}
		else
		{
			baz(_This);
		}
	}

	internal static unsafe void UpdateLightingToolsEnabled(FLightingToolsWindow *_This, ECallbackEventType Event)
	{
		if (GCHandle.FromIntPtr(new IntPtr(*(int*)((nint)_This + 4))).Target == null)
		{
			return;
		}
		System.Windows.FrameworkElement frameworkElement = ((MWPFWindowWrapper)GCHandle.FromIntPtr(new IntPtr(*(int*)((nint)_This + 4))).Target).GetRootVisual();
		switch (Event)
		{
		case ECallbackEventType.CALLBACK_EditorPreModal:
			frameworkElement.IsEnabled = false;
			break;
		case ECallbackEventType.CALLBACK_EditorPostModal:
			frameworkElement.IsEnabled = true;
			break;
		}
	}

	internal static unsafe void SaveLandscapeEditSettings(FLandscapeEditWindow *_This)
	{
		((MLandscapeEditWindow)GCHandle.FromIntPtr(new IntPtr(*(int*)((nint)_This + 4))).Target).SaveWindowSettings();
	}

	internal static unsafe void UpdateLandscapeEditEnabled(FLandscapeEditWindow *_This, ECallbackEventType Event)
	{
		if (GCHandle.FromIntPtr(new IntPtr(*(int*)((nint)_This + 4))).Target == null)
		{
			return;
		}
		System.Windows.FrameworkElement rootElement = ((MWPFWindowWrapper)GCHandle.FromIntPtr(new IntPtr(*(int*)((nint)_This + 4))).Target).GetRootVisual();
		switch (Event)
		{
		// Any map, world or level-added change rebuilds the landscape list. The modal events
		// toggle the root visual as in the other windows.
		case ECallbackEventType.CALLBACK_MapChange:
		case ECallbackEventType.CALLBACK_WorldChange:
		case ECallbackEventType.CALLBACK_LevelAddedToWorld:
			((MLandscapeEditWindow)GCHandle.FromIntPtr(new IntPtr(*(int*)((nint)_This + 4))).Target).UpdateLandscapeList();
			break;
		case ECallbackEventType.CALLBACK_EditorPreModal:
			rootElement.IsEnabled = false;
			break;
		case ECallbackEventType.CALLBACK_EditorPostModal:
			rootElement.IsEnabled = true;
			break;
		}
	}

	internal static unsafe void NotifyLandscapeToolChanged(FLandscapeEditWindow *_This, int ToolIndex)
	{
		// Forwards the new tool index only while the managed window still exists.
		if (GCHandle.FromIntPtr(new IntPtr(*(int*)((nint)_This + 4))).Target != null)
		{
			((MLandscapeEditWindow)GCHandle.FromIntPtr(new IntPtr(*(int*)((nint)_This + 4))).Target).NotifyCurrentToolChanged(ToolIndex);
		}
	}

	internal static unsafe void ShowWelcomeScreen()
	{
		if (alr == null)
		{
			// The 8 bytes hold two 4-byte handle slots: the frame at offset 0 and the welcome
			// panel at offset 4, both written by bbk.
			FWelcomeScreen* ptr = (FWelcomeScreen*)@new(8u);
			try
			{
				alr = ((ptr != null) ? bbk(ptr) : null);
			}
			catch
			{
				delete(ptr);
				throw;
			}
		}
		((MWPFFrame)GCHandle.FromIntPtr(new IntPtr(*(int*)alr)).Target).SetContentAndShow((MWelcomeScreenPanel)GCHandle.FromIntPtr(new IntPtr(*(int*)((nint)alr + 4))).Target);
	}

	internal static unsafe void DestroyWelcomeScreen()
	{
		// The block is deleted and alr cleared, so calling this twice is harmless.
		if (alr != null)
		{
			// bbl reads the handles from the block, so it has to run before delete releases that
			// memory.
			bbl(alr);
			delete(alr);
		}
		alr = null;
	}

	[DebuggerStepThrough]
	internal static unsafe void FreeHandle(GcHandleSlot *_Ptr)
	{
		// Frees the handle and then zeroes the slot, so the native struct no longer holds a value
		// for a freed handle.
		GCHandle.FromIntPtr(new IntPtr(*(int*)_Ptr)).Free();
		*(int*)_Ptr = 0;
	}

	internal static unsafe MGameAssetJournalClient GetGameAssetJournalClient(msclr.gm *_This)
	{
		// Casts the handle target without a null check, so the result is null if the handle has no
		// target.
		return (MGameAssetJournalClient)GCHandle.FromIntPtr(new IntPtr(*(int*)_This)).Target;
	}

	internal static unsafe MGameAssetJournalFile GetGameAssetJournalFile(msclr.gn *_This)
	{
		return (MGameAssetJournalFile)GCHandle.FromIntPtr(new IntPtr(*(int*)_This)).Target;
	}

	[DebuggerStepThrough]
	internal static unsafe void FreeHandle(GcHandleCell *_Ptr)
	{
		GCHandle.FromIntPtr(new IntPtr(*(int*)_Ptr)).Free();
		*(int*)_Ptr = 0;
	}

	[DebuggerStepThrough]
	internal static unsafe void FreeHandle(GcHandleRef *_Ptr)
	{
		GCHandle.FromIntPtr(new IntPtr(*(int*)_Ptr)).Free();
		*(int*)_Ptr = 0;
	}

	[DebuggerStepThrough]
	internal static unsafe void FreeHandle(GcHandleBox *_Ptr)
	{
		GCHandle.FromIntPtr(new IntPtr(*(int*)_Ptr)).Free();
		*(int*)_Ptr = 0;
	}

	internal static unsafe void SetFrameReference(msclr.hf *_This, MWPFFrame _new_ptr)
	{
		GCHandle handle = GCHandle.FromIntPtr(new IntPtr(*(int*)_This));
		// Setting the target that is already held does nothing, so the object being kept is never
		// disposed. Otherwise the old target is disposed and then replaced. Passing null disposes
		// the old target and leaves the handle empty. The direct cast requires the old target to
		// implement IDisposable.
		if (handle.Target != _new_ptr)
		{
			if (handle.Target != null)
			{
				((IDisposable)handle.Target).Dispose();
			}
			handle.Target = _new_ptr;
		}
	}

	internal static unsafe void SetMeshPaintWindowReference(msclr.hg *_This, MMeshPaintWindow _new_ptr)
	{
		GCHandle handle = GCHandle.FromIntPtr(new IntPtr(*(int*)_This));
		if (handle.Target != _new_ptr)
		{
			if (handle.Target != null)
			{
				((IDisposable)handle.Target).Dispose();
			}
			handle.Target = _new_ptr;
		}
	}

	[DebuggerStepThrough]
	internal static unsafe void FreeHandle(GcHandleHolder *_Ptr)
	{
		GCHandle.FromIntPtr(new IntPtr(*(int*)_Ptr)).Free();
		*(int*)_Ptr = 0;
	}

	internal static unsafe void SetLightmapResRatioWindowReference(msclr.hk *_This, MLightmapResRatioWindow _new_ptr)
	{
		GCHandle handle = GCHandle.FromIntPtr(new IntPtr(*(int*)_This));
		if (handle.Target != _new_ptr)
		{
			if (handle.Target != null)
			{
				((IDisposable)handle.Target).Dispose();
			}
			handle.Target = _new_ptr;
		}
	}

	[DebuggerStepThrough]
	internal static unsafe void FreeHandle(GcHandleTag *_Ptr)
	{
		GCHandle.FromIntPtr(new IntPtr(*(int*)_Ptr)).Free();
		*(int*)_Ptr = 0;
	}

	[DebuggerStepThrough]
	internal static unsafe void FreeHandle(GcHandleLink *_Ptr)
	{
		GCHandle.FromIntPtr(new IntPtr(*(int*)_Ptr)).Free();
		*(int*)_Ptr = 0;
	}

	internal static unsafe void SetLightingToolsWindowReference(msclr.ia *_This, MLightingToolsWindow _new_ptr)
	{
		GCHandle handle = GCHandle.FromIntPtr(new IntPtr(*(int*)_This));
		if (handle.Target != _new_ptr)
		{
			if (handle.Target != null)
			{
				((IDisposable)handle.Target).Dispose();
			}
			handle.Target = _new_ptr;
		}
	}

	internal static unsafe void SetLandscapeEditWindowReference(msclr.ib *_This, MLandscapeEditWindow _new_ptr)
	{
		GCHandle handle = GCHandle.FromIntPtr(new IntPtr(*(int*)_This));
		if (handle.Target != _new_ptr)
		{
			if (handle.Target != null)
			{
				((IDisposable)handle.Target).Dispose();
			}
			handle.Target = _new_ptr;
		}
	}

	[DebuggerStepThrough]
	internal static unsafe void FreeHandle(GcHandleNode *_Ptr)
	{
		GCHandle.FromIntPtr(new IntPtr(*(int*)_Ptr)).Free();
		*(int*)_Ptr = 0;
	}

	internal static unsafe void ReleaseNative(NativeObjectA *_Ptr)
	{
		// Forwards to bzj. The A and B variants differ only in the pointer type they take.
		bzj((NativeBuffer*)_Ptr);
	}

	internal static unsafe void ReleaseNative(NativeObjectB *_Ptr)
	{
		bzk((NativeBufferView*)_Ptr);
	}

	internal static unsafe void ReleaseNative(NativeBufferA *_Ptr)
	{
		bzj((NativeBuffer*)_Ptr);
	}

	internal static unsafe void ReleaseNative(NativeBufferB *_Ptr)
	{
		bzk((NativeBufferView*)_Ptr);
	}

	[DebuggerStepThrough]
	internal static unsafe void FreeHandle(GcHandleSlotB *_Ptr)
	{
		GCHandle.FromIntPtr(new IntPtr(*(int*)_Ptr)).Free();
		*(int*)_Ptr = 0;
	}

	[DebuggerStepThrough]
	internal static unsafe void FreeHandle(GcHandleSlotC *_Ptr)
	{
		GCHandle.FromIntPtr(new IntPtr(*(int*)_Ptr)).Free();
		*(int*)_Ptr = 0;
	}

	[DebuggerStepThrough]
	internal static unsafe void FreeHandle(GcHandleSlotD *_Ptr)
	{
		GCHandle.FromIntPtr(new IntPtr(*(int*)_Ptr)).Free();
		*(int*)_Ptr = 0;
	}

	[DebuggerStepThrough]
	internal static unsafe void FreeHandle(GcHandleSlotE *_Ptr)
	{
		GCHandle.FromIntPtr(new IntPtr(*(int*)_Ptr)).Free();
		*(int*)_Ptr = 0;
	}

	[DebuggerStepThrough]
	internal static unsafe void FreeHandle(GcHandleSlotF *_Ptr)
	{
		GCHandle.FromIntPtr(new IntPtr(*(int*)_Ptr)).Free();
		*(int*)_Ptr = 0;
	}

	[DebuggerStepThrough]
	internal static unsafe void FreeHandle(GcHandleSlotG *_Ptr)
	{
		GCHandle.FromIntPtr(new IntPtr(*(int*)_Ptr)).Free();
		*(int*)_Ptr = 0;
	}

	[DebuggerStepThrough]
	internal static unsafe void FreeHandle(GcHandleSlotH *_Ptr)
	{
		GCHandle.FromIntPtr(new IntPtr(*(int*)_Ptr)).Free();
		*(int*)_Ptr = 0;
	}

	internal static unsafe void* DestroyCommandType(FObjectSupportedCommandType *_This, uint _Flag)
	{
		// The string member at offset 8 is always destroyed. The memory itself is freed only when
		// bit 0 of _Flag is set. With _Flag 1 both happen, and with _Flag 0 the block stays
		// allocated for its owner to free. The pointer passed in is returned either way.
		bhz((FString*)((nint)_This + 8));
		if ((_Flag & 1u) != 0)
		{
			delete(_This);
		}
		return _This;
	}

	internal static unsafe void SetDictionaryReference(msclr.gl *_This, Dictionary<string, int> _new_ptr)
	{
		GCHandle handle = GCHandle.FromIntPtr(new IntPtr(*(int*)_This));
		if (handle.Target != _new_ptr)
		{
			if (handle.Target != null)
			{
				// Unlike the other setters, this one disposes the old target only if it implements
				// IDisposable. Any other old target is simply replaced.
				IDisposable disposable = handle.Target as IDisposable;
				if (disposable != null)
				{
					disposable.Dispose();
				}
			}
			handle.Target = _new_ptr;
		}
	}

	internal static unsafe void SetGameAssetJournalClientReference(msclr.gm *_This, MGameAssetJournalClient _new_ptr)
	{
		GCHandle handle = GCHandle.FromIntPtr(new IntPtr(*(int*)_This));
		if (handle.Target != _new_ptr)
		{
			if (handle.Target != null)
			{
				((IDisposable)handle.Target).Dispose();
			}
			handle.Target = _new_ptr;
		}
	}

	internal static unsafe void SetGameAssetJournalFileReference(msclr.gn *_This, MGameAssetJournalFile _new_ptr)
	{
		GCHandle handle = GCHandle.FromIntPtr(new IntPtr(*(int*)_This));
		if (handle.Target != _new_ptr)
		{
			if (handle.Target != null)
			{
				((IDisposable)handle.Target).Dispose();
			}
			handle.Target = _new_ptr;
		}
	}

	internal static unsafe void ReleasePairName(fi.FPair *_Ptr)
	{
		// Destroys only the member at offset 8 and leaves the pair's memory in place.
		btu((cu*)((nint)_Ptr + 8));
	}

	internal static unsafe void* DestroyElement(gk.FElement *_This, uint _Flag)
	{
		// Follows the same pattern as DestroyCommandType: the member at offset 8 is released, and
		// memory is freed only when bit 0 of the flag is set.
		btu((cu*)((nint)_This + 8));
		if ((_Flag & 1u) != 0)
		{
			delete(_This);
		}
		return _This;
	}

	internal static unsafe void* DestroyPair(fi.FPair *_This, uint _Flag)
	{
		btu((cu*)((nint)_This + 8));
		if ((_Flag & 1u) != 0)
		{
			delete(_This);
		}
		return _This;
	}

	/// <summary>
	/// Writes the four 32-bit parts at offsets 0, 4, 8 and 12 in order A to D, and returns the same
	/// pointer so the call can be chained.
	/// </summary>
	internal static unsafe NSwarm.FGuid *InitGuid(NSwarm.FGuid *_This, uint InA, uint InB, uint InC, uint InD)
	{
		*(int*)_This = (int)InA;
		*(int*)((nint)_This + 4) = (int)InB;
		*(int*)((nint)_This + 8) = (int)InC;
		*(int*)((nint)_This + 12) = (int)InD;
		return _This;
	}

	internal static unsafe NSwarm.FMessage *InitMessage(NSwarm.FMessage *_This, NSwarm.TSwarmVersionValue NewVersion, NSwarm.TMessageType NewType)
	{
		*(int*)_This = (int)NewVersion;
		*(int*)((nint)_This + 4) = (int)NewType;
		return _This;
	}

	/// <summary>
	/// Fills the first two fields with fixed values and stores the caller's text pointer at offset
	/// 8, which keeps that pointer rather than a copy of the text.
	/// </summary>
	internal static unsafe NSwarm.FInfoMessage *InitInfoMessage(NSwarm.FInfoMessage *_This, char *InTextMessage)
	{
		*(int*)_This = 16;
		*(int*)((nint)_This + 4) = 1;
		*(int*)((nint)_This + 8) = (int)InTextMessage;
		return _This;
	}

	// The consolidation window and the welcome screen, each made once on first use.
	internal static unsafe FConsolidateWindow *ain;
	internal static unsafe FWelcomeScreen *alr;

	internal static unsafe void *@new(uint InSize)
	{
		// AllocHGlobal does not zero the block, so azk and bbk must write each handle slot before
		// anything reads it.
		return (void*)Marshal.AllocHGlobal((int)InSize);
	}

	internal static unsafe void delete(void *InPtr)
	{
		// Must receive only pointers from @new, because FreeHGlobal releases only memory from
		// AllocHGlobal.
		Marshal.FreeHGlobal((IntPtr)InPtr);
	}

	[DllImport("user32.dll")]
	internal static extern unsafe int ShowWindow(HWND__ *hWnd, int nCmdShow);

	[DllImport("user32.dll")]
	internal static extern unsafe int IsWindowVisible(HWND__ *hWnd);

	[DllImport("user32.dll")]
	internal static extern unsafe HWND__ *SetFocus(HWND__ *hWnd);

	[DllImport("user32.dll")]
	internal static extern unsafe int MoveWindow(HWND__ *hWnd, int X, int Y, int nWidth, int nHeight, int bRepaint);

	/// <summary>
	/// Stores a handle to a new frame at offset 8 and one to a new consolidation panel at offset 12.
	/// </summary>
	internal static unsafe FConsolidateWindow *azk(FConsolidateWindow *_This)
	{
		*(int*)((nint)_This + 8) = (int)GCHandle.ToIntPtr(GCHandle.Alloc(new MWPFFrame()));
		*(int*)((nint)_This + 12) = (int)GCHandle.ToIntPtr(GCHandle.Alloc(new MConsolidateObjectsPanel()));
		// Returns the block it was given, so callers can assign the result straight to their
		// static pointer.
		return _This;
	}

	/// <summary>
	/// Stores a handle to a new frame at offset 0 and one to a new welcome screen panel at offset 4.
	/// </summary>
	internal static unsafe FWelcomeScreen *bbk(FWelcomeScreen *_This)
	{
		*(int*)_This = (int)GCHandle.ToIntPtr(GCHandle.Alloc(new MWPFFrame()));
		*(int*)((nint)_This + 4) = (int)GCHandle.ToIntPtr(GCHandle.Alloc(new MWelcomeScreenPanel()));
		return _This;
	}

	/// <summary>
	/// Disposes the frame, then frees both handles and zeroes their slots. The panel's handle is
	/// freed without a Dispose call.
	/// </summary>
	internal static unsafe void bbl(FWelcomeScreen *_This)
	{
		((MWPFFrame)GCHandle.FromIntPtr(new IntPtr(*(int*)_This)).Target).Dispose();
		FreeHandle((GcHandleSlot*)_This);
		FreeHandle((GcHandleSlot*)((nint)_This + 4));
	}
}
