/*
 * Prints whether each argument is a valid asset name, then calls the module's package, Swarm
 * header, GC handle and element functions once each on blocks laid out as the editor's. With no
 * arguments it prints usage and returns 1 before Args[0] is read.
 */
using System;
using System.Runtime.InteropServices;

// Does the native editor's part for the jobs that run without WPF, on the names given as arguments.
static class Example
{
	static unsafe int Main( string[] Args )
	{
		if( Args.Length == 0 )
		{
			Console.WriteLine( "usage: mono Example.exe NAME..." );
			return 1;
		}

		foreach( string Name in Args )
		{
			Console.WriteLine( "asset name \"{0}\" valid: {1}", Name, Module1.IsAssetNameValid( Name ) );
		}

		fixed( byte* Package = new byte[224] )
		{
			Console.WriteLine( "new package savable: {0}", Module1.IsPackageSavable( (UPackage*)Package ) );
			Console.WriteLine( "transient package savable: {0}", Module1.IsPackageSavable( Module1.cje() ) );
			*(int*)( Package + 220 ) = 0x00100000;
			Console.WriteLine( "package with a masked bit at +220 savable: {0}", Module1.IsPackageSavable( (UPackage*)Package ) );
		}

		int* Message = stackalloc int[4];
		fixed( char* Text = Args[0] )
		{
			Module1.InitInfoMessage( (NSwarm.FInfoMessage*)Message, Text );
		}
		Console.WriteLine( "info message: version {0}, type {1}", Message[0], Message[1] );

		// Slot acts as the native int-sized handle cell, which FreeHandle leaves at 0.
		int Slot = (int)GCHandle.ToIntPtr( GCHandle.Alloc( null ) );
		MGameAssetJournalClient Client = new MGameAssetJournalClient();
		Module1.SetGameAssetJournalClientReference( (msclr.gm*)&Slot, Client );
		Console.WriteLine( "journal client read back: {0}", Module1.GetGameAssetJournalClient( (msclr.gm*)&Slot ) == Client );
		Module1.FreeHandle( (GcHandleSlot*)&Slot );
		Console.WriteLine( "handle slot after FreeHandle: {0}", Slot );

		// With 8-byte pointers Element[1] is offset 8, the name pointer that DestroyElement
		// releases and clears under flag 0.
		void** Element = (void**)Module1.@new( 16u );
		Element[1] = Module1.@new( 16u );
		Module1.DestroyElement( (gk.FElement*)Element, 0 );
		Console.WriteLine( "element name released: {0}", Element[1] == null );
		Module1.DestroyElement( (gk.FElement*)Element, 1 );
		return 0;
	}
}
