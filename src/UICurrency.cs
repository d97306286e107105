/*
 * Holds a Currency value on a game object for other scripts to read.
 */
using Jalrinor.Data;

using UnityEngine;

public class UICurrency : MonoBehaviour
{
    public Currency currency;
}
