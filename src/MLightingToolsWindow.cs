/// <summary>
/// Adds no members, so constructing it makes a hidden top-level window titled with its class name.
/// </summary>
class MLightingToolsWindow : MWPFWindowWrapper
{
};
