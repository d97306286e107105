/*
 * Immediate store item that marks as owned every Props row whose PropType contains the text
 * 1_Customization, with the work handed to YxThreadHandler.Run.
 */
using System;
using System.Collections.Generic;
using Jalrinor.Stores;
using Jalrinor.Excel.Json;
using Jalrinor.Cs;
using Jalrinor.Boxing.Stores;

namespace Jalrinor.Boxing.Stores
{
    public class FullCustomization : BoxingImmediateItem
    {
        public FullCustomization() : base() { }

        public override void OnUse(IStore storeHandler)
        {
            SingletonScript<YxThreadHandler>.GetInstance().Run<object>(() =>
            {
                List<Props> props = BoxingSqlite.GetInstance().SelectAll<Props>();
                for (int i = 0; i < props.Count; i++)
                {
                    Props prop = props[i];
                    // Contains is a substring test, so a type such as 11_Customization or
                    // 1_Customization_Hair also matches.
                    if (prop.PropType.Contains("1_Customization"))
                    {
                        prop.Own = true;
                        BoxingSqlite.GetInstance().Update(prop);
                    }
                }
                return null;
            });
        }
    }
}
