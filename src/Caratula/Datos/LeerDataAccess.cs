/*
 * Looks up the connection settings of a named entity through DamNetMain and stores the type text
 * and the connection string in two static fields, which the loaders read afterwards, so Conectar
 * has to run before any query. For Access, a %ProgramFiles% placeholder in the connection string
 * is replaced with the local Program Files folder. A missing or empty setting shows a message and
 * ends the thread's message loop. Any other failure only shows a message.
 */
using System;
using Alpha.DamNet;
using System.Windows.Forms;
using System.Text.RegularExpressions;

namespace Caratula
{
    public class LeerDataAccess        
    {
        public static string tipoDeConexion = "";
        public static string Connection;

        public static void Conectar(string Entidad)
        {
            DamNetMain DNT = new DamNetMain();
            try
            {
                DatosConexionNet datosConexion = DNT.getDatosConexion(Entidad);
                              
                // If the type is neither SqlServer nor Access, both static fields keep whatever an
                // earlier call stored in them.
                if (datosConexion != null && datosConexion.Tipo == Tipos.SqlServer)
                {
                    tipoDeConexion = datosConexion.Tipo.ToString();
                    Connection = datosConexion.ConnectionStringNet;
                }

                if (datosConexion != null && datosConexion.Tipo == Tipos.Access)
                {
                    tipoDeConexion = datosConexion.Tipo.ToString();
                    Connection =  datosConexion.ConnectionStringNet;
                    string foldername = 
                    Environment.GetFolderPath(Environment.SpecialFolder.ProgramFiles);
                    // The pattern contains no regex metacharacters, so it matches the literal
                    // token in any letter case, such as %programfiles%.
                    Connection = Regex.Replace(Connection, "%ProgramFiles%", foldername, RegexOptions.IgnoreCase); 

                }
                if (datosConexion == null || String.IsNullOrEmpty(datosConexion.ConnectionStringNet))
                {
                    MessageBox.Show("Error Conectando con la Base de Datos \n La cadena de conexión " + Entidad + " no puede estar vacía");
                    Application.ExitThread();
                    return;
                }
            }

            catch (Exception e)
            {
                String Stak = e.StackTrace.ToString();
                MessageBox.Show("Error de Conexion.\n Verificar el DataAccessConfig.ini y todas sus ENTIDADES.\n\n" + Stak + "\n" + e.Message.ToString());
            }
        }
    }
}
