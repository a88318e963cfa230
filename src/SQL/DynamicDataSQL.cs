/*
 * Database context over DynamicData rows. Each lookup returns the first row whose name or index
 * matches, or null when none does.
 */
using System.Linq;
using Microsoft.EntityFrameworkCore;

namespace Server.SQL {
    public class DynamicDataSQL : SQL<DynamicData> {
        public override DbSet<DynamicData> table { get; set; }

        public DynamicData GetDataByName(string name) {
            return table.FirstOrDefault(x => x.name == name);
        }

        public DynamicData GetDataByIndex(int index) {
            return table.FirstOrDefault(x => x.index == index);
        }
    }
}
