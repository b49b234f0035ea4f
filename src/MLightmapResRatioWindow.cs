/// <summary>
/// Only its type name differs from the base, and it becomes the hidden window's title.
/// </summary>
class MLightmapResRatioWindow : MWPFWindowWrapper
{
};
