using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using Xunit;

// Each test calls Module1 as the native editor does, with native blocks laid out as the editor stand-in's.
public unsafe class Module1Tests
{
	[Fact]
	public void IsPackageSavable_RefusesFlaggedTransientAndMaskedPackages()
	{
		fixed( byte* Package = new byte[224] )
		{
			Assert.Equal( 1u, Module1.IsPackageSavable( (UPackage*)Package ) );
			*(ulong*)( Package + 8 ) = 1uL << 46;
			// Bit 46 of the ulong at +8 is enough on its own to refuse the package; clearing it
			// again lets the next assert test the int at +220 by itself.
			Assert.Equal( 0u, Module1.IsPackageSavable( (UPackage*)Package ) );
			*(ulong*)( Package + 8 ) = 0;
			*(int*)( Package + 220 ) = 0x00040000;
			Assert.Equal( 0u, Module1.IsPackageSavable( (UPackage*)Package ) );
		}
		// cje's block is zeroed like the array that passed, so this refusal comes from its being
		// the transient package rather than from its bytes.
		Assert.Equal( 0u, Module1.IsPackageSavable( Module1.cje() ) );
	}

	[Fact]
	public void IsAssetNameValid_RefusesNullAndEmpty()
	{
		Assert.False( Module1.IsAssetNameValid( null ) );
		Assert.False( Module1.IsAssetNameValid( "" ) );
		Assert.True( Module1.IsAssetNameValid( "Package.Asset" ) );
	}

	[Fact]
	public void HandleHolders_ReplaceReadBackAndFree()
	{
		int Slot = (int)GCHandle.ToIntPtr( GCHandle.Alloc( null ) );
		MGameAssetJournalClient Client = new MGameAssetJournalClient();
		Module1.SetGameAssetJournalClientReference( (msclr.gm*)&Slot, Client );
		Assert.Same( Client, Module1.GetGameAssetJournalClient( (msclr.gm*)&Slot ) );

		Dictionary<string, int> Dictionary = new Dictionary<string, int>();
		// Writing another object through the same cell replaces the client, since the handle now
		// resolves to the dictionary.
		Module1.SetDictionaryReference( (msclr.gl*)&Slot, Dictionary );
		Assert.Same( Dictionary, GCHandle.FromIntPtr( new IntPtr( Slot ) ).Target );

		Module1.FreeHandle( (GcHandleSlot*)&Slot );
		Assert.Equal( 0, Slot );
	}

	[Fact]
	public void Destroy_WithoutFreeFlag_ReleasesOnlyTheNameAtOffset8()
	{
		fixed( byte* Element = new byte[24] )
		{
			*(ulong*)Element = 0x1234;
			*(void**)( Element + 8 ) = Module1.@new( 16u );
			Assert.True( Module1.DestroyElement( (gk.FElement*)Element, 0 ) == Element );
			Assert.True( *(void**)( Element + 8 ) == null );
			Assert.Equal( 0x1234uL, *(ulong*)Element );

			*(void**)( Element + 8 ) = Module1.@new( 16u );
			Assert.True( Module1.DestroyCommandType( (FObjectSupportedCommandType*)Element, 0 ) == Element );
			Assert.True( *(void**)( Element + 8 ) == null );
		}
	}

	[Fact]
	public void SwarmHeaders_AreWrittenAtTheirOffsets()
	{
		int* Header = stackalloc int[4];
		Module1.InitGuid( (NSwarm.FGuid*)Header, 1, 2, 3, 4 );
		Assert.Equal( new[] { 1, 2, 3, 4 }, new[] { Header[0], Header[1], Header[2], Header[3] } );

		Module1.InitMessage( (NSwarm.FMessage*)Header, (NSwarm.TSwarmVersionValue)16, (NSwarm.TMessageType)7 );
		Assert.Equal( new[] { 16, 7 }, new[] { Header[0], Header[1] } );

		fixed( char* Text = "Message" )
		{
			Module1.InitInfoMessage( (NSwarm.FInfoMessage*)Header, Text );
			// [2] holds the text pointer cut to an int, and the type reads 1 although no type
			// argument is passed.
			Assert.Equal( new[] { 16, 1, (int)Text }, new[] { Header[0], Header[1], Header[2] } );
		}
	}
}
