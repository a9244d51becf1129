// Stand-in for the host program's MelvinixCore.Inventories: calibres valid for a firearm type (dbo.FACalibre).
using System.Collections.Generic;
using System.Linq;
using MelvinixShared;

namespace MelvinixCore
{
    public class CalibreItem
    {
        public string FAType { get; set; }
        public string Calibre { get; set; }
    }

    public static class Inventories
    {
        /// <summary>The calibres listed for the firearm type, in name order.</summary>
        public static IEnumerable<CalibreItem> GetCalByFaType(string faType)
        {
            return HostDb.QueryMain("SELECT FAType, Calibre FROM dbo.FACalibre WHERE FAType = @t ORDER BY Calibre", "@t", (faType ?? "").Trim())
                .Select(r => new CalibreItem { FAType = HostDb.Str(r[0]), Calibre = HostDb.Str(r[1]) }).ToList();
        }
    }
}
