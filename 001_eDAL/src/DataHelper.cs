/*
 * Reads the dimension rows already saved for a CN through async Dapper. The join to booking_info
 * keeps only CNs whose booking has the given status, so any other CN returns an empty sequence.
 */
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Threading.Tasks;
using Dapper;

namespace eDAL
{
    public class DataHelper
    {
        /// <summary>The dimension rows already stored for a CN whose booking has the given status.</summary>
        public async Task<IEnumerable<Volumetric>> GetVolumetricBooking(string cn, string status)
        {
            using (SqlConnection con = new SqlConnection(GlobalVariables.connString))
            {
                // Sno and VolWeight are aliased to Count and Weight to fill Volumetric; awaiting
                // inside the using keeps the connection open until the rows are read.
                return await con.QueryAsync<Volumetric>(
                    @"SELECT v.CN, v.Sno AS Count, v.Length, v.Width, v.Height, v.VolWeight AS Weight
                      FROM VolWeight v INNER JOIN booking_info b ON b.CN_NUMBER = v.CN
                      WHERE v.CN = @cn AND b.status = @status", new { cn, status });
            }
        }
    }
}
