/*
 * Declares a singleton script for boxing setup whose Awake hook runs no code.
 */
using UnityEngine;
using Jalrinor.Cs;
using Jalrinor.Boxing.Achievements;
using Jalrinor.Excel.Json;

public class BoxingInitializer : SingletonScript<BoxingInitializer>
{
    private void Awake()
    {
    
    }
}
