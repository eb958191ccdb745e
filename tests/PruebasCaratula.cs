/*
 * xUnit tests run the data access layer against seeded rows, reading connection settings from
 * DataAccessConfig.ini in the test binaries' folder. All tests share the static
 * LeerDataAccess.Connection and tipoDeConexion values and the ini file itself, so parallel runs
 * are turned off for the assembly. The Access test puts the ini back in a finally block.
 */
using System;
using System.IO;
using System.Linq;
using System.Data.SqlClient;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Caratula.Tests
{
    public class PruebasCaratula
    {
        static readonly string Carpeta = AppDomain.CurrentDomain.BaseDirectory;
        static readonly string Ini = Path.Combine(Carpeta, "DataAccessConfig.ini");

        // Each test starts with the test rows put anew through the SQL Server connection.
        public PruebasCaratula()
        {
            // xUnit builds a new instance for each test, so this call resets Connection from the
            // ini every time, and a password appended by an earlier test does not carry over.
            LeerDataAccess.Conectar("INTERNOS");
            using (SqlConnection cnn = new SqlConnection(LeerDataAccess.Connection))
            using (SqlCommand cmd = new SqlCommand(File.ReadAllText(Path.Combine(Carpeta, "Datos", "Prueba.sql")), cnn))
            {
                cnn.Open();
                cmd.ExecuteNonQuery();
            }
        }

        [Fact]
        public void Conectar_toma_tipo_y_cadena_del_ini()
        {
            // The constructor already called Conectar, so both values are cleared first. Without
            // this, the assertions below would pass even if this call set nothing.
            LeerDataAccess.tipoDeConexion = "";
            LeerDataAccess.Connection = null;

            LeerDataAccess.Conectar("INTERNOS");

            Assert.Equal("SqlServer", LeerDataAccess.tipoDeConexion);
            // Single needs exactly one line starting with ConnectionString= in the ini. The raw
            // text after the equals sign matches the stub's trimmed value only when no spaces
            // surround it.
            string cadena = File.ReadAllLines(Ini).Single(l => l.StartsWith("ConnectionString=")).Substring("ConnectionString=".Length);
            Assert.Equal(cadena, LeerDataAccess.Connection);
        }

        [Fact]
        public void DC_carga_la_caratula_de_SqlServer()
        {
            ComprobarCaratula(new Sistema().DC("T0001"));
            // A missing internal number gives null here. GetCliente and GetAduana below instead
            // return an empty object.
            Assert.Null(new Sistema().DC("T9999"));
        }

        [Fact]
        public void DC_carga_la_caratula_de_Access()
        {
            string original = File.ReadAllText(Ini);
            try
            {
                // Only the Tipo text changes, so the section and connection string stay the same,
                // and the stub parses the new value case-insensitively into Tipos.Access.
                File.WriteAllText(Ini, original.Replace("Tipo=SqlServer", "Tipo=Access"));
                ComprobarCaratula(new Sistema().DC("T0001"));
                Assert.Equal("Access", LeerDataAccess.tipoDeConexion);
                Assert.Null(new Sistema().DC("T9999"));
            }
            finally
            {
                // Restoring here keeps later tests on the SQL Server type even when an assertion
                // above fails.
                File.WriteAllText(Ini, original);
            }
        }

        static void ComprobarCaratula(DatosCaratula dc)
        {
            Assert.NotNull(dc);
            Assert.Equal("T0001", dc.INTERNO);
            Assert.Equal("IC04", dc.ID_SUBREGIMEN);
            Assert.Equal("20123456789", dc.CUITCLIENTE);
            Assert.Equal(1.25, dc.FOBDIVCAMBIO);
            Assert.Equal(1234.5, dc.DCKGNETO);
            Assert.Equal(new DateTime(2024, 3, 15), dc.FECHA);
            Assert.Equal(new DateTime(2024, 4, 1), dc.DJAI_FECHA_EMB_APROX);
            Assert.Equal(new DateTime(2024, 5, 20), dc.DJAI_FECHA_ARRIB_APROX);
            Assert.Equal("F-TODAS", dc.FACTURAS);
            Assert.Equal("F-0001", dc.FACTURAS1);
            Assert.Equal("F-0007", dc.FACTURAS7);
            Assert.Equal(7, dc.IDEMPRESA);
            // NULL columns leave the constructor's values.
            Assert.Equal("", dc.MARCABUL);
            Assert.Null(dc.CIERREVENTA);
        }

        [Fact]
        public void GetCliente_busca_por_CUIT()
        {
            Cliente cliente = ClienteDA.GetCliente("20123456789");
            Assert.Equal("IMPORTADORA DEL SUR SA", cliente.Nombre);
            Assert.Equal("2001-05-10", cliente.FInitActiv);
            Assert.Equal("DEPOSITO 3", cliente.LUGARDEPMERC);

            Cliente desconocido = ClienteDA.GetCliente("20999999999");
            Assert.NotNull(desconocido);
            Assert.Null(desconocido.Cuit);

            // The appended password makes opening the connection fail, and the SqlException is
            // expected to reach the caller.
            LeerDataAccess.Connection += ";Password=incorrecta";
            Assert.Throws<SqlException>(() => ClienteDA.GetCliente("20123456789"));
        }

        [Fact]
        public void GetAduana_busca_por_id()
        {
            Assert.Equal("ROSARIO", AduanaDA.GetAduana("T02").descripcion);

            Aduana desconocida = AduanaDA.GetAduana("T99");
            Assert.NotNull(desconocida);
            Assert.Null(desconocida.id);

            LeerDataAccess.Connection += ";Password=incorrecta";
            Assert.Throws<SqlException>(() => AduanaDA.GetAduana("T02"));
        }

        [Fact]
        public void GetListAduana_trae_todas()
        {
            var aduanas = AduanaDA.GetListAduana();
            Assert.Contains(aduanas, a => a.id == "T01" && a.descripcion == "BUENOS AIRES");
            Assert.Contains(aduanas, a => a.id == "T02" && a.descripcion == "ROSARIO");

            // A failed connection reaches the caller instead of a null list.
            LeerDataAccess.Connection += ";Password=incorrecta";
            Assert.Throws<SqlException>(() => AduanaDA.GetListAduana());
        }
    }
}
