/*
 * Looks up one client row by its CUIT in the clientes table on SQL Server and copies it into a
 * Cliente object. It opens a new connection from the connection string in
 * Caratula.LeerDataAccess.Connection, runs a parameterized SELECT and maps each non-null column to
 * a string property.
 */
using System.Data.SqlClient;
using System;
using System.Data;
using System.Data.Common;

namespace Caratula
{
	public class ClienteDA 
	{
		/// <summary>
		/// Returns a new Cliente even when no row matches, with every property left at the default
		/// from Cliente; database errors reach the caller.
		/// </summary>
		public static Cliente GetCliente(string CUIT)
		{
			SqlDataReader dr = null;

			try
			{
				using(SqlConnection cnn = new SqlConnection(Caratula.LeerDataAccess.Connection))
				{
					using(SqlCommand cmd = new SqlCommand())
					{
						cnn.Open();
						cmd.Connection = cnn;
						cmd.CommandType = CommandType.Text;
						// Allows the query up to 90 seconds before it fails with a timeout.
						cmd.CommandTimeout = 90;
						cmd.Parameters.Add("Cuit", CUIT);
						cmd.CommandText = "SELECT * FROM Alpha2000.dbo.clientes WHERE Cuit=@CUIT";
						
						dr = cmd.ExecuteReader();

						Caratula.Cliente Cliente =  new Caratula.Cliente();

						// Only the first row is read, so if several rows share a CUIT the others
						// are ignored.
						if(dr.Read())
						{
							// Each column is copied only when it is not DBNull, so a null leaves
							// its property untouched. ToString turns any column type into text, so
							// numbers and dates arrive in the text form of their database type.
							if(!Convert.IsDBNull(dr["Cuit"])) Cliente.Cuit = dr["Cuit"].ToString();
							if(!Convert.IsDBNull(dr["Nombre"])) Cliente.Nombre = dr["Nombre"].ToString();
							if(!Convert.IsDBNull(dr["Domicilio"])) Cliente.Domicilio = dr["Domicilio"].ToString();
							if(!Convert.IsDBNull(dr["email"])) Cliente.email = dr["email"].ToString();
							if(!Convert.IsDBNull(dr["Telefonos"])) Cliente.Telefonos = dr["Telefonos"].ToString();
							if(!Convert.IsDBNull(dr["FInitActiv"])) Cliente.FInitActiv = dr["FInitActiv"].ToString();
							if(!Convert.IsDBNull(dr["cvdi"])) Cliente.cvdi = dr["cvdi"].ToString();
							if(!Convert.IsDBNull(dr["condiva"])) Cliente.condiva = dr["condiva"].ToString();
							if(!Convert.IsDBNull(dr["eximgan"])) Cliente.eximgan = dr["eximgan"].ToString();
							if(!Convert.IsDBNull(dr["eximganvalor"])) Cliente.eximganvalor = dr["eximganvalor"].ToString();
							if(!Convert.IsDBNull(dr["ivaareduccion"])) Cliente.ivaareduccion = dr["ivaareduccion"].ToString();
							if(!Convert.IsDBNull(dr["ivaareduccionvalor"])) Cliente.ivaareduccionvalor = dr["ivaareduccionvalor"].ToString();
							if(!Convert.IsDBNull(dr["codpost"])) Cliente.codpost = dr["codpost"].ToString();
							if(!Convert.IsDBNull(dr["condivafact"])) Cliente.condivafact = dr["condivafact"].ToString();
							if(!Convert.IsDBNull(dr["INGBRU"])) Cliente.INGBRU = dr["INGBRU"].ToString();
							if(!Convert.IsDBNull(dr["localidad"])) Cliente.localidad = dr["localidad"].ToString();
							if(!Convert.IsDBNull(dr["regalias"])) Cliente.regalias = dr["regalias"].ToString();
							if(!Convert.IsDBNull(dr["ExcepLAPIAEC"])) Cliente.ExcepLAPIAEC = dr["ExcepLAPIAEC"].ToString();
							if(!Convert.IsDBNull(dr["CIB"])) Cliente.CIB = dr["CIB"].ToString();
							if(!Convert.IsDBNull(dr["CML"])) Cliente.CML = dr["CML"].ToString();
							if(!Convert.IsDBNull(dr["NIN"])) Cliente.NIN = dr["NIN"].ToString();
							if(!Convert.IsDBNull(dr["HONORARIO"])) Cliente.HONORARIO = dr["HONORARIO"].ToString();
							if(!Convert.IsDBNull(dr["ivaexento"])) Cliente.ivaexento = dr["ivaexento"].ToString();
							if(!Convert.IsDBNull(dr["ajxvinc_4102"])) Cliente.ajxvinc_4102 = dr["ajxvinc_4102"].ToString();
							if(!Convert.IsDBNull(dr["idCITT"])) Cliente.idCITT = dr["idCITT"].ToString();  
							if(!Convert.IsDBNull(dr["LUGARDEPMERC"])) Cliente.LUGARDEPMERC = dr["LUGARDEPMERC"].ToString();
							
						}		  

						// Returning inside the using blocks still disposes the command and the
						// connection.
						return Cliente;

					}
				}
			}
			catch(Exception)
			{
				// A bare throw keeps the original stack trace.
				throw;
			}

		}
	}
}
