// Stand-in for the host program's MelvinixDataLib.DbConfig: the FA_DB connection string from App.config.
using System.Configuration;

namespace MelvinixDataLib
{
    public static class DbConfig
    {
        /// <summary>The SqlClient connection string of the main company database (FA_DB), read from
        /// the running program's App.config connectionStrings ("FA_DB").</summary>
        public static string MainConnectionString
        {
            get
            {
                var cs = ConfigurationManager.ConnectionStrings["FA_DB"];
                return cs == null ? null : cs.ConnectionString;
            }
        }
    }
}
