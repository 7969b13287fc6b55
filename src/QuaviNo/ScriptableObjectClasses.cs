/*
 * Enums for drawing tools, numbered 0 to 5, and two eraser modes.
 */
namespace QuaviNo
{
    public enum DrawMode
    {
        Default = 0,
        CustomBrush,
        FloodFill,
        Pattern,
        ShapeLines,
        Eraser
    }

    public enum EraserMode
    {
        Default = 0, 
        BackgroundColor = 1
    }
}
