/*
 * Loads the caratula data for one interno. It first refreshes the shared connection settings for
 * the INTERNOS entity, then passes the lookup to the SQL Server or the Access loader, depending on
 * the stored connection type.
 */
using System;
using System.Windows.Forms;
using System.Net.NetworkInformation;
using System.Net.Sockets;
using Alpha.DamNet;
using System.Security.Cryptography;

namespace Caratula
{
    public class Sistema
    {
      
        public DatosCaratula DC(String interno)
        {
            DatosCaratula De = new DatosCaratula();

            try
            {

                LeerDataAccess.Conectar("INTERNOS");
                                
                

                // The type text is compared in upper case; any other value, including the empty
                // initial one, falls through to the null return.
                switch (Caratula.LeerDataAccess.tipoDeConexion.ToUpper())
                {
                    case "SQLSERVER": 
                        De = Caratula.Sql.LoadCaratula(interno);
                        return De;

                    case "ACCESS":              
                        De = Caratula.Access.LoadCaratula(interno);
                        return De;                        
                }
                return null;

                
            }
            catch (Exception ex)
            {
                MessageBox.Show("Hubo un error. " + ex.Message.ToString(), "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                Application.Exit();
                return null;
            }
        }
    }
}
