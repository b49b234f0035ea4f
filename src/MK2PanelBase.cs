/// <summary>
/// Uses MWPFWindowWrapper's defaults: a hidden captioned top-level window holding an empty Grid.
/// </summary>
class MK2PanelBase : MWPFWindowWrapper
{
};
