/*
 * Store item that, when used, marks every Skill row and every RagePunch row in BoxingSqlite as
 * owned.
 */
using System.Collections.Generic;
using Jalrinor.Stores;
using Jalrinor.Cs;
using Jalrinor.Excel.Json;
using Jalrinor.Excel;
using Jalrinor.Boxing.Stores;

namespace Jalrinor.Boxing.Stores
{
    public class AllSkills : BoxingImmediateItem
    {
        public AllSkills() : base() { }

        public override void OnUse(IStore storeHandler)
        {
            // The work is passed to YxThreadHandler.Run as a lambda. It returns null because
            // Run<object> expects a result, and each row is written back with its own Update call.
            SingletonScript<YxThreadHandler>.GetInstance().Run<object>(() =>
            {
                List<Skill> skills = BoxingSqlite.GetInstance().SelectAll<Skill>();
                for (int i = 0; i < skills.Count; i++)
                {
                    Skill skill = skills[i];
                    skill.Own = true;
                    BoxingSqlite.GetInstance().Update(skill);
                }
                List<RagePunch> ragePunchs = BoxingSqlite.GetInstance().SelectAll<RagePunch>();
                for (int i = 0; i < ragePunchs.Count; i++)
                {
                    RagePunch ragePunch = ragePunchs[i];
                    ragePunch.Own = true;
                    BoxingSqlite.GetInstance().Update(ragePunch);
                }
                return null;
            });
        }
    }
}
