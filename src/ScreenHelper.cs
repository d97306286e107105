/*
 * Passes a fixed 2-by-1 count to the inherited PartOfScreen, and IsLeft treats an x result of 0 as
 * the left side.
 */
using UnityEngine;

public class ScreenHelper : Jalrinor.Screens.ScreenHelper
{
    public ScreenHelper()
    {
    }
    /// <summary>
    /// Two columns across, one row.
    /// </summary>
    private static Vector2 xyCount = new Vector2(2f, 1f);
  
    public static Vector2 PartOfScreen(Vector2 position)
    {
      
        return PartOfScreen(position, xyCount);
    }
    public static bool IsLeft(Vector2 position)
    {

        if (PartOfScreen(position).x == 0)
        {
            return true;
        }
        return false;
    }
}
