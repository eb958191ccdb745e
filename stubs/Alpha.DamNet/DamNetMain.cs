// Replacement for the maker's Alpha.DamNet library, which can't be had here.
// It holds only what Caratula calls: DamNetMain.getDatosConexion(entidad) reads the
// entity's section of DataAccessConfig.ini in the running program's folder:
//   [INTERNOS]
//   Tipo=SqlServer            (or Access)
//   ConnectionString=...
// An entity that is not there gives null.
using System;
using System.IO;

namespace Alpha.DamNet
{
    public enum Tipos { SqlServer, Access }

    public class DatosConexionNet
    {
        public Tipos Tipo { get; set; }
        public string ConnectionStringNet { get; set; }
    }

    public class DamNetMain
    {
        private const string Archivo = "DataAccessConfig.ini";

        public DatosConexionNet getDatosConexion(string entidad)
        {
            string ruta = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, Archivo);
            DatosConexionNet datos = null;
            bool enSeccion = false;
            foreach (string renglon in File.ReadAllLines(ruta))
            {
                string linea = renglon.Trim();
                if (linea.StartsWith("[") && linea.EndsWith("]"))
                {
                    enSeccion = string.Equals(linea.Substring(1, linea.Length - 2).Trim(), entidad, StringComparison.OrdinalIgnoreCase);
                    if (enSeccion && datos == null) datos = new DatosConexionNet();
                    continue;
                }
                int igual = linea.IndexOf('=');
                if (!enSeccion || igual < 0) continue;
                string clave = linea.Substring(0, igual).Trim();
                string valor = linea.Substring(igual + 1).Trim();
                if (clave.Equals("Tipo", StringComparison.OrdinalIgnoreCase))
                    datos.Tipo = (Tipos)Enum.Parse(typeof(Tipos), valor, true);
                else if (clave.Equals("ConnectionString", StringComparison.OrdinalIgnoreCase))
                    datos.ConnectionStringNet = valor;
            }
            return datos;
        }
    }
}
