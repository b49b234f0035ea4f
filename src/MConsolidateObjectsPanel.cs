using System;
using System.Collections.Generic;
using System.Windows.Controls;


/// <summary>
/// Lists the objects to consolidate, all of one class: the class of the first one listed.
/// </summary>
class MConsolidateObjectsPanel : MWPFPanel
{
	// Controls
	ListBox ConsolidationListBox = new ListBox();

	// The listed objects, in the order of the list box's names.
	List<IntPtr> ConsolidationObjects = new List<IntPtr>();

	public MConsolidateObjectsPanel()
	{
		Content = ConsolidationListBox;
	}

	/// <summary>
	/// Returns the class that an object must have to join the list, or the given object's own class when the list is empty.
	/// </summary>
	unsafe IntPtr GetConsolidationClass( UObject* InFirstObject )
	{
		return Module1.GetObjectClass( ( ConsolidationObjects.Count > 0 ) ? (UObject*)ConsolidationObjects[0] : InFirstObject );
	}

	/// <summary>
	/// Adds each object not listed yet whose class matches the list, and returns how many were added.
	/// </summary>
	public unsafe int AddConsolidationObjects( NativeValue* InObjects, NativeResourceTypeArray* InResourceTypes )
	{
		int NumAdded = 0;
		for( int ObjectIndex = 0; ObjectIndex < InObjects->Num; ++ObjectIndex )
		{
			UObject* CurObject = InObjects->Data[ObjectIndex];
			if( !ConsolidationObjects.Contains( (IntPtr)CurObject ) && Module1.GetObjectClass( CurObject ) == GetConsolidationClass( CurObject ) )
			{
				ConsolidationObjects.Add( (IntPtr)CurObject );
				ConsolidationListBox.Items.Add( Module1.GetObjectName( CurObject ) );
				++NumAdded;
			}
		}
		return NumAdded;
	}

	/// <summary>
	/// Copies the proposed objects whose class matches the list (or, when it is empty, the first proposed object's)
	/// into the out array, within its Max, and returns 1 when all of them matched, else 0.
	/// </summary>
	public unsafe uint DetermineAssetCompatibility( NativeValue* InProposedObjects, NativeValue* OutCompatibleObjects )
	{
		uint bAllCompatible = 1;
		for( int ObjectIndex = 0; ObjectIndex < InProposedObjects->Num; ++ObjectIndex )
		{
			UObject* CurObject = InProposedObjects->Data[ObjectIndex];
			if( Module1.GetObjectClass( CurObject ) != GetConsolidationClass( InProposedObjects->Data[0] ) )
			{
				bAllCompatible = 0;
			}
			else if( OutCompatibleObjects->Num < OutCompatibleObjects->Max )
			{
				OutCompatibleObjects->Data[OutCompatibleObjects->Num++] = CurObject;
			}
		}
		return bAllCompatible;
	}

	public void ClearConsolidationObjects()
	{
		ConsolidationObjects.Clear();
		ConsolidationListBox.Items.Clear();
	}
};
