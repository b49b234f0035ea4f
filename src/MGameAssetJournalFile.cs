using System;


/// <summary>
/// Holds nothing native, so disposing it has nothing to release.
/// </summary>
class MGameAssetJournalFile : IDisposable
{
	public void Dispose()
	{
	}
};
