// Stand-in for the native editor, the host that calls this module: it is not rebuilt here.
// Its functions are plain stand-ins that let the module's own code run.
// Object layout of this stand-in: class pointer at +0, flags (ulong) at +8, name (char*) at +16.
// A package block is 224 bytes (Module1 reads the package flags at +220).
using System;
using System.Collections.Generic;

internal partial class Module1
{
	static unsafe UPackage *TransientPackage;

	// The current world's landscapes, and the editor's config store.
	internal static readonly List<string> WorldLandscapeNames = new List<string>();
	internal static readonly Dictionary<string, int> EditorConfig = new Dictionary<string, int>();

	internal static unsafe uint bii(UObject *InObject, ulong InFlags)
	{
		return ((*(ulong*)((nint)InObject + 8) & InFlags) != 0) ? 1u : 0u;
	}

	internal static unsafe UPackage *cje()
	{
		if (TransientPackage == null)
		{
			TransientPackage = (UPackage*)@new(224u);
			for (int i = 0; i < 224; i++)
			{
				((byte*)TransientPackage)[i] = 0;
			}
		}
		return TransientPackage;
	}

	// The editor's own work when the lighting windows show and hide: nothing to do without the editor.
	internal static unsafe void ayq(FLightmapResRatioWindow *_This)
	{
	}

	internal static void ceg()
	{
	}

	internal static unsafe void baz(FLightingToolsWindow *_This)
	{
	}

	// Each releases the block whose pointer stands at offset 0 and clears that pointer.
	internal static unsafe void bhz(FString *_This) { ReleaseBlock(_This); }
	internal static unsafe void btu(cu *_This) { ReleaseBlock(_This); }
	internal static unsafe void bzj(NativeBuffer *_This) { ReleaseBlock(_This); }
	internal static unsafe void bzk(NativeBufferView *_This) { ReleaseBlock(_This); }

	static unsafe void ReleaseBlock(void *_This)
	{
		delete(*(void**)_This);
		*(void**)_This = null;
	}

	internal static unsafe IntPtr GetObjectClass(UObject *InObject)
	{
		return *(IntPtr*)InObject;
	}

	internal static unsafe string GetObjectName(UObject *InObject)
	{
		return new string(*(char**)((nint)InObject + 16));
	}
}
