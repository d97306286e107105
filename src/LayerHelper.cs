using UnityEngine;

/// <summary>
/// Layer helper.
/// </summary>
public class LayerHelper
{
    public const string Player1 = R.Layer.Player1;
    public const string Player2 = R.Layer.Player2;
    /// <summary>
    /// Determines whether the specified layer is the layer with the specified name.
    /// </summary>
    /// <returns>
    /// <c>true</c> if the layer matches the specified name; otherwise, <c>false</c>.
    /// </returns>
    /// <param name='layer'>
    /// Layer.
    /// </param>
    /// <param name='layerName'>
    /// Layer name.
    /// </param>
    public static bool IsLayer(int layer, string layerName)
    {
        // NameToLayer returns -1 for an unknown name, so an unknown name never matches a valid
        // layer.
        return LayerMask.NameToLayer(layerName) == layer;
    }

    /// <summary>
    /// Determines whether this instance is layer the specified gameObject layerName.
    /// </summary>
    /// <returns>
    /// <c>true</c> if this instance is layer the specified gameObject layerName; otherwise, <c>false</c>.
    /// </returns>
    /// <param name='gameObject'>
    /// If set to <c>true</c> game object.
    /// </param>
    /// <param name='layerName'>
    /// If set to <c>true</c> layer name.
    /// </param>
    public static bool IsLayer(GameObject gameObject, string layerName)
    {
       // gameObject must not be null.
       return IsLayer(gameObject.layer, layerName);
    }

    /// <summary>
    /// Sames the layer.
    /// </summary>
    /// <returns>
    /// The layer.
    /// </returns>
    /// <param name='go1'>
    /// Go1.
    /// </param>
    /// <param name='go2'>
    /// Go2.
    /// </param>
    public static bool SameLayer(GameObject go1, GameObject go2)
    {
        // Compares the layer indices directly, without looking up any names.
        return go1.layer == go2.layer;
    }
}
