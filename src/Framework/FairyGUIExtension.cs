/*
 * Extension that sets visible on each direct child of a component only.
 */
using FairyGUI;

public static class FairyGUIExtension
{
    public static void AllChildSetVisible(this GComponent com, bool visible)
    {
        for (int i = 0; i < com.numChildren; i++)
        {
            com.GetChildAt(i).visible = visible;
        }
    }
}
