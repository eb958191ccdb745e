/*
 * Loads one CARATULA row, chosen by its INTERNO value, into a new DatosCaratula object.
 * LoadCaratula opens its own connection from LeerDataAccess.Connection, runs a parameterized
 * SELECT *, and copies the first returned row one column at a time. A few columns become double,
 * DateTime or int, the rest become strings, and any DBNull column is skipped. The caller gets null
 * both when no row matches and when anything fails. A failure also shows a modal error MessageBox
 * first, so the call does not return until the user closes it.
 */
using System;
using System.Data.SqlClient;
using System.Windows.Forms;

namespace Caratula
{
    /// <summary>
    /// The class has only the static LoadCaratula and keeps no state, so separate calls share
    /// nothing but the database they read.
    /// </summary>
    public class Access
    {
        /// <summary>
        /// Returns the populated DatosCaratula or null. A property whose column is DBNull keeps
        /// whatever value a new DatosCaratula starts with, so a caller cannot tell a DBNull column
        /// from an unset one. A null INTERNO leaves the parameter without a value, which SqlClient
        /// rejects when the command executes; that exception reaches the catch and also yields
        /// null.
        /// </summary>
        public static DatosCaratula LoadCaratula(string INTERNO)
        {
            SqlDataReader dr = null;
            try
            {
                // Both using blocks dispose the connection and command on every exit path,
                // including the returns inside the block and any exception handled by the catch
                // below.
                using (SqlConnection dc = new SqlConnection(LeerDataAccess.Connection))
                using (SqlCommand cd = new SqlCommand())
                {
                    dc.Open();
                    cd.Connection = dc;
                    cd.CommandType = System.Data.CommandType.Text;
                    // Gives the query up to 90 seconds instead of the SqlCommand default of 30
                    // before it times out. A timeout exception is turned into a null result by the
                    // catch.
                    cd.CommandTimeout = 90;

                    // The value is sent as a parameter, so INTERNO text is never spliced into the
                    // SQL. AddWithValue infers an nvarchar parameter from the string argument.
                    cd.Parameters.AddWithValue("interno", INTERNO);

                    // Because of SELECT *, every column name indexed below must exist in CARATULA.
                    // Indexing the reader with an absent name throws IndexOutOfRangeException,
                    // which the catch turns into a null result, so one bad column name makes every
                    // load fail.
                    cd.CommandText = "SELECT * FROM CARATULA WHERE INTERNO=@interno";
                    dr = cd.ExecuteReader();
                    // Only the first row is read; if several rows share the same INTERNO, the rest
                    // are ignored. When no row matches, control goes to the else branch.
                    if (dr.Read())
                    {
                        DatosCaratula aa = new DatosCaratula();

                        if (!Convert.IsDBNull(dr["IDSUBREG"]))
                        {
                            aa.ID_SUBREGIMEN = dr["IDSUBREG"].ToString();
                        }
                        if (!Convert.IsDBNull(dr["IDADUANA"]))
                        {
                            aa.IDADUANA = dr["IDADUANA"].ToString();
                        }
                        if (!Convert.IsDBNull(dr["IDADUANASAL"]))
                        {
                            aa.IDADUANASAL = dr["IDADUANASAL"].ToString();
                        }
                        if (!Convert.IsDBNull(dr["CUITCLIENTE"]))
                        {
                            aa.CUITCLIENTE = dr["CUITCLIENTE"].ToString();
                        }
                        if (!Convert.IsDBNull(dr["CUITDESPADUANA"]))
                        {
                            aa.CUITDESPADUANA = dr["CUITDESPADUANA"].ToString();
                        }
                        if (!Convert.IsDBNull(dr["IDVENDEDOR"]))
                        {
                            aa.IDVENDEDOR = dr["IDVENDEDOR"].ToString();
                        }
                        // If a column read with ToString is numeric, the text follows the current
                        // culture. For example, 1234.5 becomes "1234,5" under a comma-decimal
                        // culture, while FOBDIVCAMBIO just below is converted to a double instead.
                        if (!Convert.IsDBNull(dr["FOBDIVISAS"]))
                        {
                            aa.FOBDIVISAS = dr["FOBDIVISAS"].ToString();
                        }
                        if (!Convert.IsDBNull(dr["FLETEDIVISAS"]))
                        {
                            aa.FLETEDIVISAS = dr["FLETEDIVISAS"].ToString();
                        }
                        if (!Convert.IsDBNull(dr["FOBDIVCAMBIO"]))
                        {
                            aa.FOBDIVCAMBIO = Convert.ToDouble(dr["FOBDIVCAMBIO"]);
                        }
                        if (!Convert.IsDBNull(dr["SEGURODIVISAS"]))
                        {
                            aa.SEGURODIVISAS = dr["SEGURODIVISAS"].ToString();
                        }
                        if (!Convert.IsDBNull(dr["SEGUROCODDIVISAS"]))
                        {
                            aa.SEGUROCODDIVISAS = dr["SEGUROCODDIVISAS"].ToString();
                        }
                        if (!Convert.IsDBNull(dr["SEGUROPORCENTAJE"]))
                        {
                            aa.SEGUROPORCENTAJE = dr["SEGUROPORCENTAJE"].ToString();
                        }
                        if (!Convert.IsDBNull(dr["SEGURODIVCAMBIO"]))
                        {
                            aa.SEGURODIVCAMBIO = Convert.ToDouble(dr["SEGURODIVCAMBIO"]);
                        }
                        if (!Convert.IsDBNull(dr["SEGURODIVCAMBIO"]))
                        {
                            aa.SEGURODIVCAMBIO = Convert.ToDouble(dr["SEGURODIVCAMBIO"]);
                        }

                        if (!Convert.IsDBNull(dr["VALORAPRORRATEAR"]))
                        {
                            aa.VALORAPRORRATEAR = dr["VALORAPRORRATEAR"].ToString();
                        }
                        if (!Convert.IsDBNull(dr["AJUSTEINCLUIR"]))
                        {
                            aa.AJUSTEINCLUIR = dr["AJUSTEINCLUIR"].ToString();
                        }
                        if (!Convert.IsDBNull(dr["AJUSTEDEDUCIR"]))
                        {
                            aa.AJUSTEDEDUCIR = dr["AJUSTEDEDUCIR"].ToString();
                        }
                        if (!Convert.IsDBNull(dr["IDCONDICIONDEVENTA"]))
                        {
                            aa.IDCONDICIONDEVENTA = dr["IDCONDICIONDEVENTA"].ToString();
                        }
                        if (!Convert.IsDBNull(dr["IDPAISDESTINO"]))
                        {
                            aa.IDPAISDESTINO = dr["IDPAISDESTINO"].ToString();
                        }
                        // Column names here mix upper and lower case, as in motivodestsuspensiva,
                        // via and trans. SqlDataReader's name lookup falls back to a
                        // case-insensitive match, so these resolve whatever casing the table
                        // declares.
                        if (!Convert.IsDBNull(dr["motivodestsuspensiva"]))
                        {
                            aa.MOTIVODESTSUSPENSIVA = dr["motivodestsuspensiva"].ToString();
                        }
                        if (!Convert.IsDBNull(dr["AUTORIZDESTSUSPENSIVA"]))
                        {
                            aa.AUTORIZDESTSUSPENSIVA = dr["AUTORIZDESTSUSPENSIVA"].ToString();
                        }
                        if (!Convert.IsDBNull(dr["PLAZOAUTORIZACION"]))
                        {
                            aa.PLAZOAUTORIZACION = dr["PLAZOAUTORIZACION"].ToString();
                        }
                        // CIERREVENTA, FECHA, fechaalta and the two DJAI approximate dates become
                        // DateTime. fechaembarque and DJAI_FECHA_GIRO_DIV are copied as strings
                        // instead, which gives them the current culture's date format if the
                        // columns hold dates.
                        if (!Convert.IsDBNull(dr["CIERREVENTA"]))
                        {
                            aa.CIERREVENTA = Convert.ToDateTime(dr["CIERREVENTA"]);
                        }
                        if (!Convert.IsDBNull(dr["FACILIDADPAGO"]))
                        {
                            aa.FACILIDADPAGO = dr["FACILIDADPAGO"].ToString();
                        }

                        if (!Convert.IsDBNull(dr["FACTURAS"]))
                        {
                            aa.FACTURAS = dr["FACTURAS"].ToString();
                        }
                        // Columns FACTURA1 through FACTURA10 are stored in properties named
                        // FACTURAS1 through FACTURAS10; only the properties carry the S.
                        if (!Convert.IsDBNull(dr["FACTURA1"]))
                        {
                            aa.FACTURAS1 = dr["FACTURA1"].ToString();
                        }
                        if (!Convert.IsDBNull(dr["FACTURA2"]))
                        {
                            aa.FACTURAS2 = dr["FACTURA2"].ToString();
                        }
                        if (!Convert.IsDBNull(dr["FACTURA3"]))
                        {
                            aa.FACTURAS3 = dr["FACTURA3"].ToString();
                        }
                        if (!Convert.IsDBNull(dr["FACTURA4"]))
                        {
                            aa.FACTURAS4 = dr["FACTURA4"].ToString();
                        }
                        if (!Convert.IsDBNull(dr["FACTURA5"]))
                        {
                            aa.FACTURAS5 = dr["FACTURA5"].ToString();
                        }
                        if (!Convert.IsDBNull(dr["FACTURA6"]))
                        {
                            aa.FACTURAS6 = dr["FACTURA6"].ToString();
                        }
                        if (!Convert.IsDBNull(dr["FACTURA7"]))
                        {
                            aa.FACTURAS7 = dr["FACTURA7"].ToString();
                        }
                        if (!Convert.IsDBNull(dr["FACTURA8"]))
                        {
                            aa.FACTURAS8 = dr["FACTURA8"].ToString();
                        }
                        if (!Convert.IsDBNull(dr["FACTURA9"]))
                        {
                            aa.FACTURAS9 = dr["FACTURA9"].ToString();
                        }
                        if (!Convert.IsDBNull(dr["FACTURA10"]))
                        {
                            aa.FACTURAS10 = dr["FACTURA10"].ToString();
                        }

                        if (!Convert.IsDBNull(dr["FECHA"]))
                        {
                            aa.FECHA = Convert.ToDateTime(dr["FECHA"]);
                        }
                        if (!Convert.IsDBNull(dr["FACTORCONVER"]))
                        {
                            aa.FACTORCONVER = dr["FACTORCONVER"].ToString();
                        }
                        if (!Convert.IsDBNull(dr["via"]))
                        {
                            aa.VIA = dr["via"].ToString();
                        }
                        if (!Convert.IsDBNull(dr["trans"]))
                        {
                            aa.TRANS = dr["trans"].ToString();
                        }
                        if (!Convert.IsDBNull(dr["venemb"]))
                        {
                            aa.VENEMB = dr["venemb"].ToString();
                        }
                        if (!Convert.IsDBNull(dr["bandera"]))
                        {
                            aa.BANDERA = dr["bandera"].ToString();
                        }
                        // Column puertoemb is stored in the property spelled PUETOEMB.
                        if (!Convert.IsDBNull(dr["puertoemb"]))
                        {
                            aa.PUETOEMB = dr["puertoemb"].ToString();
                        }
                        // INTERNO is taken from the row rather than from the argument, so the
                        // result carries the stored text exactly as the database returns it.
                        if (!Convert.IsDBNull(dr["interno"]))
                        {
                            aa.INTERNO = dr["interno"].ToString();
                        }
                        if (!Convert.IsDBNull(dr["MARCABUL"]))
                        {
                            aa.MARCABUL = dr["MARCABUL"].ToString();
                        }
                        if (!Convert.IsDBNull(dr["BULNRO"]))
                        {
                            aa.BULNRO = dr["BULNRO"].ToString();
                        }
                        if (!Convert.IsDBNull(dr["BULCOD"]))
                        {
                            aa.BULCOD = dr["BULCOD"].ToString();
                        }
                        if (!Convert.IsDBNull(dr["BULTIP"]))
                        {
                            aa.BULTIP = dr["BULTIP"].ToString();
                        }
                        if (!Convert.IsDBNull(dr["BULPES"]))
                        {
                            aa.BULPES = dr["BULPES"].ToString();
                        }
                        if (!Convert.IsDBNull(dr["BULDES"]))
                        {
                            aa.BULDES = dr["BULDES"].ToString();
                        }
                        if (!Convert.IsDBNull(dr["DCEstMerc"]))
                        {
                            aa.DCESTMERCA = dr["DCEstMerc"].ToString();
                        }
                        if (!Convert.IsDBNull(dr["DCforzarEstMerc"]))
                        {
                            aa.DCFORZARESTMERC = dr["DCforzarEstMerc"].ToString();
                        }
                        if (!Convert.IsDBNull(dr["DCPaisOrigen"]))
                        {
                            aa.DCPAISORIGEN = dr["DCPaisOrigen"].ToString();
                        }
                        if (!Convert.IsDBNull(dr["DCForzarPaisOrigen"]))
                        {
                            aa.DCFORZARPAISORIGEN = dr["DCForzarPaisOrigen"].ToString();
                        }
                        if (!Convert.IsDBNull(dr["DCPaisDestino"]))
                        {
                            aa.DCPAISDESTINO = dr["DCPaisDestino"].ToString();
                        }
                        if (!Convert.IsDBNull(dr["DCStandard"]))
                        {
                            aa.DCSTANDARD = dr["DCStandard"].ToString();
                        }
                        if (!Convert.IsDBNull(dr["DCRegalias"]))
                        {
                            aa.DCREGALIAS = dr["DCRegalias"].ToString();
                        }
                        if (!Convert.IsDBNull(dr["DCKgNeto"]))
                        {
                            aa.DCKGNETO = Convert.ToDouble(dr["DCKgNeto"]);
                        }
                        if (!Convert.IsDBNull(dr["DCComExt"]))
                        {
                            aa.DCCOMEXT = Convert.ToDouble(dr["DCComExt"]);
                        }
                        if (!Convert.IsDBNull(dr["DCBancos"]))
                        {
                            aa.DCBANCOS = dr["DCBancos"].ToString();
                        }
                        if (!Convert.IsDBNull(dr["fechaembarque"]))
                        {
                            aa.FECHAEMBARQUE = dr["fechaembarque"].ToString();
                        }
                        if (!Convert.IsDBNull(dr["ONCCAAcuerdo"]))
                        {
                            aa.ONCCAACUERDO = dr["ONCCAAcuerdo"].ToString();
                        }
                        if (!Convert.IsDBNull(dr["ONCCAElaborador"]))
                        {
                            aa.ONCCAELABORADOR = dr["ONCCAElaborador"].ToString();
                        }
                        if (!Convert.IsDBNull(dr["ONCCAEspecie"]))
                        {
                            aa.ONCCAESPECIE = dr["ONCCAEspecie"].ToString();
                        }
                        if (!Convert.IsDBNull(dr["ONCCAFaneador"]))
                        {
                            aa.ONCCAFANEADOR = dr["ONCCAFaneador"].ToString();
                        }
                        if (!Convert.IsDBNull(dr["ONCCAMatadero"]))
                        {
                            aa.ONCCAMATADERO = dr["ONCCAMatadero"].ToString();
                        }
                        if (!Convert.IsDBNull(dr["ONCCAMeccoorgbio"]))
                        {
                            aa.ONCCAMECCOORGBIO = dr["ONCCAMeccoorgbio"].ToString();
                        }
                        if (!Convert.IsDBNull(dr["ONCCARes3106"]))
                        {
                            aa.ONCCARES3106 = dr["ONCCARes3106"].ToString();
                        }
                        if (!Convert.IsDBNull(dr["ONCCASisPro"]))
                        {
                            aa.ONCCASISPRO = dr["ONCCASisPro"].ToString();
                        }
                        // Column ONCCACategoria is stored in the property spelled ONNCCATEGORIA.
                        if (!Convert.IsDBNull(dr["ONCCACategoria"]))
                        {
                            aa.ONNCCATEGORIA = dr["ONCCACategoria"].ToString();
                        }
                        if (!Convert.IsDBNull(dr["ONCCACortes"]))
                        {
                            aa.ONCCACORTES = dr["ONCCACortes"].ToString();
                        }
                        if (!Convert.IsDBNull(dr["ONCCAHabilitado"]))
                        {
                            aa.ONCCAHABILITADO = dr["ONCCAHabilitado"].ToString();
                        }
                        if (!Convert.IsDBNull(dr["fechaalta"]))
                        {
                            aa.FECHAALTA = Convert.ToDateTime(dr["fechaalta"]);
                        }
                        if (!Convert.IsDBNull(dr["OpcionesIVa"]))
                        {
                            aa.OPCIONESIVA = dr["OpcionesIVa"].ToString();
                        }
                        if (!Convert.IsDBNull(dr["OpcionesGanancias"]))
                        {
                            aa.OPCIONESGANANCIAS = dr["OpcionesGanancias"].ToString();
                        }
                        if (!Convert.IsDBNull(dr["Anexo_Vendedor"]))
                        {
                            aa.ANEXO_VENDEDOR = dr["Anexo_Vendedor"].ToString();
                        }
                        if (!Convert.IsDBNull(dr["DATOCOMPRADOR"]))
                        {
                            aa.DATOCOMPRADOR = dr["DATOCOMPRADOR"].ToString();
                        }
                        // Column NROTRANSINTER is stored in the property spelled NROTRANSISTER.
                        if (!Convert.IsDBNull(dr["NROTRANSINTER"]))
                        {
                            aa.NROTRANSISTER = dr["NROTRANSINTER"].ToString();
                        }
                        // A stored 0 becomes 0.0, which is distinct from DBNull; a DBNull column
                        // leaves the property at its starting value.
                        if (!Convert.IsDBNull(dr["gastos_anteriores_fob"]))
                        {
                            aa.GASTOS_ANTERIORES_FOB = Convert.ToDouble(dr["gastos_anteriores_fob"]);
                        }
                        if (!Convert.IsDBNull(dr["gastos_posteriores_fob"]))
                        {
                            aa.GASTOS_POSTERIORES_FOB = Convert.ToDouble(dr["gastos_posteriores_fob"]);
                        }
                        if (!Convert.IsDBNull(dr["DJAI_FECHA_EMB_APROX"]))
                        {
                            aa.DJAI_FECHA_EMB_APROX = Convert.ToDateTime(dr["DJAI_FECHA_EMB_APROX"]);
                        }
                        if (!Convert.IsDBNull(dr["DJAI_FECHA_ARRIB_APROX"]))
                        {
                            aa.DJAI_FECHA_ARRIB_APROX = Convert.ToDateTime(dr["DJAI_FECHA_ARRIB_APROX"]);
                        }
                        if (!Convert.IsDBNull(dr["DC_DJAI_ForzarDescripcionMercaderia"]))
                        {
                            aa.DC_DJAI_FORZARDESCRIPCIONMERCADERIA = dr["DC_DJAI_ForzarDescripcionMercaderia"].ToString();
                        }
                        if (!Convert.IsDBNull(dr["DC_DJAI_DescripcionMercaderia"]))
                        {
                            aa.DC_DJAI_DESCRIPCIONMERCADERIA = dr["DC_DJAI_DescripcionMercaderia"].ToString();
                        }
                        if (!Convert.IsDBNull(dr["identificador_externo"]))
                        {
                            aa.IDENTIFICADOR_EXTERNO = dr["identificador_externo"].ToString();
                        }

                        // Column CUITTRANSPORT is stored in CUITRANSPOR. Nearby, DJAI_OTRO_GIRDIV
                        // goes to DJAI_OTRO_GIRODIV and DJAI_TERCEROCUIT goes to DJAI_TERCEROCUI.
                        if (!Convert.IsDBNull(dr["CUITTRANSPORT"]))
                        {
                            aa.CUITRANSPOR = dr["CUITTRANSPORT"].ToString();
                        }
                        if (!Convert.IsDBNull(dr["DJAI_FECHA_GIRO_DIV"]))
                        {
                            aa.DJAI_FECHA_GIRO_DIV = dr["DJAI_FECHA_GIRO_DIV"].ToString();
                        }
                        if (!Convert.IsDBNull(dr["DJAI_OTRO_GIRDIV"]))
                        {
                            aa.DJAI_OTRO_GIRODIV = dr["DJAI_OTRO_GIRDIV"].ToString();
                        }
                        if (!Convert.IsDBNull(dr["DJAI_PORCEN_GIRO"]))
                        {
                            aa.DJAI_PORCEN_GIRO = dr["DJAI_PORCEN_GIRO"].ToString();
                        }
                        if (!Convert.IsDBNull(dr["DJAI_TERCEROCUIT"]))
                        {
                            aa.DJAI_TERCEROCUI = dr["DJAI_TERCEROCUIT"].ToString();
                        }
                        // Convert.ToInt32 rounds a fractional numeric value to the nearest
                        // integer, with ties going to the even number, so 2.5 becomes 2. It throws
                        // OverflowException outside the int range, and that failure also ends in
                        // the catch.
                        if (!Convert.IsDBNull(dr["idempresa"]))
                        {
                            aa.IDEMPRESA = Convert.ToInt32(dr["idempresa"]);
                        }
                        if (!Convert.IsDBNull(dr["MercaderiaImpresionCaratula"]))
                        {
                            aa.MERCADERIAIMPRESIONCARATULA = dr["MercaderiaImpresionCaratula"].ToString();
                        }

                        if (!Convert.IsDBNull(dr["idpaisfacturacion"]))
                        {
                            aa.IDPAISFACTURACION = dr["idpaisfacturacion"].ToString();
                        }
                        // Returning from inside the using blocks still disposes the command and
                        // the connection.
                        return aa;
                    }
                    else
                    {
                        // A missing row gives the same null as an error, but no message is shown.
                        return null;
                    }
                }
            }
            catch (Exception err)
            {
                // Any exception from opening, executing, reading or converting is reported in a
                // modal error box with its message appended. The exception is then swallowed and
                // null is returned, so nothing propagates to the caller.
                MessageBox.Show("No se puedierón leer los datos de la caratula SQL" + err.Message.ToString(), "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return null;
            }
        }
    }
}
