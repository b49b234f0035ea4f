/// <summary>
/// An empty subclass whose default construction gives a hidden window with a Grid root.
/// </summary>
class MMeshPaintWindow : MWPFWindowWrapper
{
};
