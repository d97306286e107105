/*
 * One part of a partial Generator subclass, with only an empty constructor.
 */
using Jalrinor.Datas.Sqlites.Orm;

namespace Jalrinor.Excel.Json
{
    public partial class BoxingGenerator : Generator
    {
        /// <summary>
        /// Performs no setup beyond the implicit call to Generator's parameterless constructor.
        /// </summary>
        public BoxingGenerator()
        {
        }
    }
}
