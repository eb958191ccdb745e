/*
 * Takes one interno from the command line and prints every public property of its carátula, then
 * of the client and aduana it names by CUITCLIENTE and IDADUANA, then the id and description of
 * each listed aduana. Exit code 1 means a wrong argument count or a null carátula, and 0 means all
 * was printed.
 */
using System;
using System.Reflection;
using Caratula;

namespace ConsultaCaratula
{
    // Hace la parte del programa anfitrión: carga la carátula de un interno, su cliente y sus aduanas.
    class Program
    {
        static int Main(string[] args)
        {
            if (args.Length != 1)
            {
                Console.WriteLine("Uso: mono ConsultaCaratula.exe <interno>");
                return 1;
            }

            DatosCaratula dc = new Sistema().DC(args[0]);
            if (dc == null)
            {
                Console.WriteLine("No se encontró la carátula del interno " + args[0] + ".");
                return 1;
            }

            Console.WriteLine("Carátula del interno " + args[0] + ":");
            Mostrar(dc);
            Console.WriteLine("Cliente " + dc.CUITCLIENTE + ":");
            Mostrar(ClienteDA.GetCliente(dc.CUITCLIENTE));
            Console.WriteLine("Aduana " + dc.IDADUANA + ":");
            Mostrar(AduanaDA.GetAduana(dc.IDADUANA));
            Console.WriteLine("Aduanas:");
            foreach (Aduana aduana in AduanaDA.GetListAduana())
            {
                Console.WriteLine("  " + aduana.id + " - " + aduana.descripcion);
            }
            return 0;
        }

        /// <summary>
        /// Lists the public properties of the object's runtime type by reflection, so any class can
        /// be shown without code of its own.
        /// </summary>
        static void Mostrar(object datos)
        {
            foreach (PropertyInfo propiedad in datos.GetType().GetProperties())
            {
                Console.WriteLine("  " + propiedad.Name + ": " + propiedad.GetValue(datos, null));
            }
        }
    }
}
