/*
 * Reads the Alpha2000.dbo.aduana table into Aduana objects, either the one row matching an id or
 * every row. Each query opens its own connection from LeerDataAccess.Connection, uses a 90-second
 * timeout, and passes each current reader row to LoadAduana. Errors propagate to the caller.
 */
using System;
using System.Data.SqlClient;
using System.Collections.Generic;
using System.Data;

namespace Caratula
{
    public static class AduanaDA
    {
        /// <summary>
        /// When no row matches, this returns a new Aduana with both properties null rather than
        /// null, so callers detect a miss by checking its fields.
        /// </summary>
        public static Aduana GetAduana(string IDAduana)
        {
            SqlDataReader dr = null;
            try
            {
                using (SqlConnection dc = new SqlConnection(LeerDataAccess.Connection))
                using (SqlCommand cd = new SqlCommand())
                {
                    dc.Open();
                    cd.Connection = dc;
                    cd.CommandType = System.Data.CommandType.Text;
                    cd.CommandTimeout = 90;
                    // The id is bound as a parameter value and kept out of the SQL text.
                    cd.Parameters.Add("id", IDAduana);

                    cd.CommandText = "SELECT * FROM Alpha2000.dbo.aduana WHERE id=@id";
                    dr = cd.ExecuteReader();
                    Aduana aa = new Aduana();

                    if (dr.Read())
                    {
                        aa = LoadAduana(dr);
                    }

                    return aa;
                }
            }
            catch (Exception)
            {
                // Rethrows with the original stack trace, so connection, timeout and
                // missing-column errors reach the caller unchanged.
                throw;
            }
        }
        /// <summary>
        /// Rows come back in whatever order SQL Server returns them, since there is no ORDER BY. An
        /// empty table yields an empty list, not null.
        /// </summary>
        public static List<Aduana> GetListAduana()
        {
            SqlDataReader dr = null;
            List<Aduana> aa = new List<Aduana>();
            try
            {
                using (SqlConnection dc = new SqlConnection(LeerDataAccess.Connection))
                using (SqlCommand cd = new SqlCommand())
                {
                    dc.Open();
                    cd.Connection = dc;
                    cd.CommandType = System.Data.CommandType.Text;
                    cd.CommandTimeout = 90;

                    cd.CommandText = "SELECT * FROM Alpha2000.dbo.aduana";
                    dr = cd.ExecuteReader();

                    while (dr.Read())
                    {
                        aa.Add(LoadAduana(dr));
                    }
                    return aa;
                }
            }
            catch (Exception)
            {
                throw;
            }
        }
        /// <summary>
        /// Copies the reader's current row, so the caller must have called Read and received true
        /// first.
        /// </summary>
        private static Aduana LoadAduana(IDataReader dr)
        {
            Aduana aa = new Aduana();
            if (!Convert.IsDBNull(dr["id"]))
            {
                aa.id = dr["id"].ToString();
            }
            if (!Convert.IsDBNull(dr["descripcion"]))
            {
                aa.descripcion = dr["descripcion"].ToString();
            }
            return aa;
        }
    }
}
