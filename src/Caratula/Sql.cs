/*
 * Reads one row of the V_caratula_sintia view for a given INTERNO value from SQL Server and copies
 * its columns into a new DatosCaratula. The connection string comes from the static field that
 * LeerDataAccess.Conectar fills, so that call has to happen first. A column is copied only when it
 * is not NULL, and it is converted to string, double, DateTime or int to match its target
 * property. When no row matches, the method returns null; when any exception is thrown, it reports
 * it in a message box and also returns null, so the result alone does not tell the caller which
 * case happened.
 */
using System;
using System.Windows.Forms;
using System.Data.SqlClient;
using System.Data;
using System.Data.OleDb;

namespace Caratula
{
   /// <summary>
   /// Holds no state; each call opens and disposes its own connection.
   /// </summary>
   public static class Sql
    {
       /// <summary>
       /// Returns the filled object for the first matching row, or null. A partly filled object is
       /// never returned, because any exception during mapping leads to the null result instead.
       /// </summary>
       public static DatosCaratula LoadCaratula(string INTERNO)
       {

           SqlDataReader reader = null;
           try
           {
               // The connection and the command are both disposed when this block exits, whether
               // through the returns inside it or through an exception, which then reaches the
               // catch below.
               using (SqlConnection conn = new SqlConnection(LeerDataAccess.Connection)) 
               using (SqlCommand cmd = new SqlCommand())
               {
                  
                   // A bad or empty connection string throws here, and the catch turns that into a
                   // null result.
                   conn.Open();
                   cmd.Connection = conn;
                   cmd.CommandType = System.Data.CommandType.Text;
                   // Allows the query up to 90 seconds; after that a timeout exception is raised,
                   // which also ends in the null result.
                   cmd.CommandTimeout = 90;
                   // The lookup value travels as a parameter value rather than being joined into
                   // the SQL text.
                   cmd.Parameters.Add("Interno", INTERNO);

                   // Selects every column of the view. Every column name read below must exist in
                   // that result, otherwise the reader's indexer throws IndexOutOfRangeException
                   // and the method returns null.
                   cmd.CommandText = "SELECT * FROM V_caratula_sintia WHERE INTERNO=@INTERNO";

                    reader = cmd.ExecuteReader();

                   // Only the first row is read. If several rows share the INTERNO value, the rest
                   // are ignored; if there is none, the else branch returns null.
                   if (reader.Read())
                   {


                        // A property whose column is NULL keeps the value the new object gives it
                        // on construction.
                        DatosCaratula DC = new DatosCaratula();
                                                    
                            if (Convert.IsDBNull(reader["IDSUBREG"]) != true)
                            {
                                DC.ID_SUBREGIMEN = reader["IDSUBREG"].ToString();
                            }
                            if (Convert.IsDBNull(reader["IDADUANA"]) != true)
                            {
                                DC.IDADUANA = reader["IDADUANA"].ToString();
                            }
                            if (Convert.IsDBNull(reader["IDADUANASAL"]) != true)
                            {
                                DC.IDADUANASAL = reader["IDADUANASAL"].ToString();
                            }
                            if (Convert.IsDBNull(reader["CUITCLIENTE"]) != true)
                            {
                                DC.CUITCLIENTE = reader["CUITCLIENTE"].ToString();
                            }
                            if (Convert.IsDBNull(reader["CUITDESPADUANA"]) != true)
                            {
                                DC.CUITDESPADUANA = reader["CUITDESPADUANA"].ToString();
                            }
                            if (Convert.IsDBNull(reader["IDVENDEDOR"]) != true)
                            {
                                DC.IDVENDEDOR = reader["IDVENDEDOR"].ToString();
                            }
                            // FOBDIVISAS is kept as text. If the column is numeric, ToString
                            // formats it with the current culture, so a decimal 1234.5 comes out
                            // as "1234,5" under a culture that uses a decimal comma.
                            if (Convert.IsDBNull(reader["FOBDIVISAS"]) != true)
                            {
                                DC.FOBDIVISAS = reader["FOBDIVISAS"].ToString();
                            }
                            if (Convert.IsDBNull(reader["FLETEDIVISAS"]) != true)
                            {
                                DC.FLETEDIVISAS = reader["FLETEDIVISAS"].ToString();
                            }
                            if (Convert.IsDBNull(reader["FOBDIVCAMBIO"]) != true)
                            {
                                // FOBDIVCAMBIO is converted to double. A decimal or float column
                                // converts directly, while a text column is parsed with the
                                // current culture and throws FormatException if it cannot be
                                // parsed, which ends in the null result.
                                DC.FOBDIVCAMBIO = Convert.ToDouble(reader["FOBDIVCAMBIO"]);
                            }
                            if (Convert.IsDBNull(reader["SEGURODIVISAS"]) != true)
                            {
                                DC.SEGURODIVISAS = reader["SEGURODIVISAS"].ToString();
                            }
                            if (Convert.IsDBNull(reader["SEGUROCODDIVISAS"]) != true)
                            {
                                DC.SEGUROCODDIVISAS = reader["SEGUROCODDIVISAS"].ToString();
                            }
                            if (Convert.IsDBNull(reader["SEGUROPORCENTAJE"]) != true)
                            {
                                DC.SEGUROPORCENTAJE = reader["SEGUROPORCENTAJE"].ToString();
                            }
                            if (Convert.IsDBNull(reader["SEGURODIVCAMBIO"]) != true)
                            {
                                DC.SEGURODIVCAMBIO = Convert.ToDouble(reader["SEGURODIVCAMBIO"]);
                            }
                            if (Convert.IsDBNull(reader["SEGURODIVCAMBIO"]) != true)
                            {
                                DC.SEGURODIVCAMBIO = Convert.ToDouble(reader["SEGURODIVCAMBIO"]);
                            }
                            // VALORAPRORRATEAR, AJUSTEINCLUIR and AJUSTEDEDUCIR are kept as text,
                            // with the same culture-dependent formatting as the other string
                            // fields.
                            if (Convert.IsDBNull(reader["VALORAPRORRATEAR"]) != true)
                            {
                                DC.VALORAPRORRATEAR = reader["VALORAPRORRATEAR"].ToString();
                            }
                            if (Convert.IsDBNull(reader["AJUSTEINCLUIR"]) != true)
                            {
                                DC.AJUSTEINCLUIR = reader["AJUSTEINCLUIR"].ToString();
                            }
                            if (Convert.IsDBNull(reader["AJUSTEDEDUCIR"]) != true)
                            {
                                DC.AJUSTEDEDUCIR = reader["AJUSTEDEDUCIR"].ToString();
                            }
                            // IDCONDICIONDEVENTA and IDPAISDESTINO are copied as text, so a
                            // numeric code column becomes its decimal string; for example, 5
                            // becomes "5".
                            if (Convert.IsDBNull(reader["IDCONDICIONDEVENTA"]) != true)
                            {
                                DC.IDCONDICIONDEVENTA = reader["IDCONDICIONDEVENTA"].ToString();
                            }
                            if (Convert.IsDBNull(reader["IDPAISDESTINO"]) != true)
                            {
                                DC.IDPAISDESTINO = reader["IDPAISDESTINO"].ToString();
                            }
                            // The lower-case column name still finds the column, because the data
                            // reader's name lookup tries an exact match first and then a
                            // case-insensitive one.
                            if (Convert.IsDBNull(reader["motivodestsuspensiva"]) != true)
                            {
                                DC.MOTIVODESTSUSPENSIVA = reader["motivodestsuspensiva"].ToString();
                            }
                            if (Convert.IsDBNull(reader["AUTORIZDESTSUSPENSIVA"]) != true)
                            {
                                DC.AUTORIZDESTSUSPENSIVA = reader["AUTORIZDESTSUSPENSIVA"].ToString();
                            }
                            if (Convert.IsDBNull(reader["PLAZOAUTORIZACION"]) != true)
                            {
                                DC.PLAZOAUTORIZACION = reader["PLAZOAUTORIZACION"].ToString();
                            }
                            if (Convert.IsDBNull(reader["CIERREVENTA"]) != true)
                            {
                                // CIERREVENTA goes through Convert.ToDateTime. A date column
                                // passes through unchanged, while a text column is parsed with the
                                // current culture and throws FormatException if it cannot be read.
                                DC.CIERREVENTA = Convert.ToDateTime(reader["CIERREVENTA"]);
                            }
                            if (Convert.IsDBNull(reader["FACILIDADPAGO"]) != true)
                            {
                                DC.FACILIDADPAGO = reader["FACILIDADPAGO"].ToString();
                            }
                            // FACTURAS is a column separate from the numbered FACTURA1 to
                            // FACTURA10 columns that follow.
                            if (Convert.IsDBNull(reader["FACTURAS"]) != true)
                            {
                                DC.FACTURAS = reader["FACTURAS"].ToString();
                            }
                            // The columns FACTURA1 to FACTURA10 go into the properties FACTURAS1
                            // to FACTURAS10, matched one to one by number.
                            if (Convert.IsDBNull(reader["FACTURA1"]) != true)
                            {
                                DC.FACTURAS1 = reader["FACTURA1"].ToString();
                            }
                            if (Convert.IsDBNull(reader["FACTURA2"]) != true)
                            {
                                DC.FACTURAS2 = reader["FACTURA2"].ToString();
                            }
                            if (Convert.IsDBNull(reader["FACTURA3"]) != true)
                            {
                                DC.FACTURAS3 = reader["FACTURA3"].ToString();
                            }
                            if (Convert.IsDBNull(reader["FACTURA4"]) != true)
                            {
                                DC.FACTURAS4 = reader["FACTURA4"].ToString();
                            }
                            if (Convert.IsDBNull(reader["FACTURA5"]) != true)
                            {
                                DC.FACTURAS5 = reader["FACTURA5"].ToString();
                            }
                            if (Convert.IsDBNull(reader["FACTURA6"]) != true)
                            {
                                DC.FACTURAS6 = reader["FACTURA6"].ToString();
                            }
                            if (Convert.IsDBNull(reader["FACTURA7"]) != true)
                            {
                                DC.FACTURAS7 = reader["FACTURA7"].ToString();
                            }
                            if (Convert.IsDBNull(reader["FACTURA8"]) != true)
                            {
                                DC.FACTURAS8 = reader["FACTURA8"].ToString();
                            }
                            if (Convert.IsDBNull(reader["FACTURA9"]) != true)
                            {
                                DC.FACTURAS9 = reader["FACTURA9"].ToString();
                            }
                            if (Convert.IsDBNull(reader["FACTURA10"]) != true)
                            {
                                DC.FACTURAS10 = reader["FACTURA10"].ToString();
                            }
                            // FECHA is stored as a DateTime, like CIERREVENTA, whereas
                            // fechaembarque further down is stored as text.
                            if (Convert.IsDBNull(reader["FECHA"]) != true)
                            {
                                DC.FECHA = Convert.ToDateTime(reader["FECHA"]);
                            }
                            if (Convert.IsDBNull(reader["FACTORCONVER"]) != true)
                            {
                                DC.FACTORCONVER = reader["FACTORCONVER"].ToString();
                            }
                            // via, trans, venemb and bandera are read by their lower-case names
                            // and stored in the matching upper-case properties.
                            if (Convert.IsDBNull(reader["via"]) != true)
                            {
                                DC.VIA = reader["via"].ToString();
                            }
                            if (Convert.IsDBNull(reader["trans"]) != true)
                            {
                                DC.TRANS = reader["trans"].ToString();
                            }
                            if (Convert.IsDBNull(reader["venemb"]) != true)
                            {
                                DC.VENEMB = reader["venemb"].ToString();
                            }
                            if (Convert.IsDBNull(reader["bandera"]) != true)
                            {
                                DC.BANDERA = reader["bandera"].ToString();
                            }
                            // The puertoemb column goes into the property spelled PUETOEMB.
                            if (Convert.IsDBNull(reader["puertoemb"]) != true)
                            {
                                DC.PUETOEMB = reader["puertoemb"].ToString();
                            }
                            // INTERNO is read back from the row rather than copied from the
                            // argument, so it holds the value exactly as the view stores it.
                            if (Convert.IsDBNull(reader["interno"]) != true)
                            {
                                DC.INTERNO = reader["interno"].ToString();
                            }
                            // The columns from MARCABUL through BULDES are all kept as text, so
                            // even a numeric BULPES is formatted by ToString with the current
                            // culture.
                            if (Convert.IsDBNull(reader["MARCABUL"]) != true)
                            {
                                DC.MARCABUL = reader["MARCABUL"].ToString();
                            }
                            if (Convert.IsDBNull(reader["BULNRO"]) != true)
                            {
                                DC.BULNRO = reader["BULNRO"].ToString();
                            }
                            if (Convert.IsDBNull(reader["BULCOD"]) != true)
                            {
                                DC.BULCOD = reader["BULCOD"].ToString();
                            }
                            if (Convert.IsDBNull(reader["BULTIP"]) != true)
                            {
                                DC.BULTIP = reader["BULTIP"].ToString();
                            }
                            if (Convert.IsDBNull(reader["BULPES"]) != true)
                            {
                                DC.BULPES = reader["BULPES"].ToString();
                            }
                            if (Convert.IsDBNull(reader["BULDES"]) != true)
                            {
                                DC.BULDES = reader["BULDES"].ToString();
                            }
                            // DCEstMerc goes into DCESTMERCA; the other DC-prefixed columns in
                            // this group go into the upper-case forms of their own names.
                            if (Convert.IsDBNull(reader["DCEstMerc"]) != true)
                            {
                                DC.DCESTMERCA = reader["DCEstMerc"].ToString();
                            }
                            if (Convert.IsDBNull(reader["DCforzarEstMerc"]) != true)
                            {
                                DC.DCFORZARESTMERC = reader["DCforzarEstMerc"].ToString();
                            }
                            if (Convert.IsDBNull(reader["DCPaisOrigen"]) != true)
                            {
                                DC.DCPAISORIGEN = reader["DCPaisOrigen"].ToString();
                            }
                            if (Convert.IsDBNull(reader["DCForzarPaisOrigen"]) != true)
                            {
                                DC.DCFORZARPAISORIGEN = reader["DCForzarPaisOrigen"].ToString();
                            }
                            if (Convert.IsDBNull(reader["DCPaisDestino"]) != true)
                            {
                                DC.DCPAISDESTINO = reader["DCPaisDestino"].ToString();
                            }
                            if (Convert.IsDBNull(reader["DCStandard"]) != true)
                            {
                                DC.DCSTANDARD = reader["DCStandard"].ToString();
                            }
                            if (Convert.IsDBNull(reader["DCRegalias"]) != true)
                            {
                                DC.DCREGALIAS = reader["DCRegalias"].ToString();
                            }
                            // DCKgNeto and DCComExt are the only columns in this group converted
                            // to double. A value of 12.5 gives 12.5, while a text value that does
                            // not parse throws, and the whole load then returns null.
                            if (Convert.IsDBNull(reader["DCKgNeto"]) != true)
                            {
                                DC.DCKGNETO = Convert.ToDouble(reader["DCKgNeto"]);
                            }
                            if (Convert.IsDBNull(reader["DCComExt"]) != true)
                            {
                                DC.DCCOMEXT = Convert.ToDouble(reader["DCComExt"]);
                            }
                            if (Convert.IsDBNull(reader["DCBancos"]) != true)
                            {
                                DC.DCBANCOS = reader["DCBancos"].ToString();
                            }
                            // fechaembarque is kept as text, so a date column is rendered by
                            // ToString in the current culture's date and time format instead of
                            // being stored as a DateTime.
                            if (Convert.IsDBNull(reader["fechaembarque"]) != true)
                            {
                                DC.FECHAEMBARQUE = reader["fechaembarque"].ToString();
                            }
                            // The ONCCA columns are copied as text into upper-case properties with
                            // the same names, except ONCCACategoria below.
                            if (Convert.IsDBNull(reader["ONCCAAcuerdo"]) != true)
                            {
                                DC.ONCCAACUERDO = reader["ONCCAAcuerdo"].ToString();
                            }
                            if (Convert.IsDBNull(reader["ONCCAElaborador"]) != true)
                            {
                                DC.ONCCAELABORADOR = reader["ONCCAElaborador"].ToString();
                            }
                            if (Convert.IsDBNull(reader["ONCCAEspecie"]) != true)
                            {
                                DC.ONCCAESPECIE = reader["ONCCAEspecie"].ToString();
                            }
                            if (Convert.IsDBNull(reader["ONCCAFaneador"]) != true)
                            {
                                DC.ONCCAFANEADOR = reader["ONCCAFaneador"].ToString();
                            }
                            if (Convert.IsDBNull(reader["ONCCAMatadero"]) != true)
                            {
                                DC.ONCCAMATADERO = reader["ONCCAMatadero"].ToString();
                            }
                            if (Convert.IsDBNull(reader["ONCCAMeccoorgbio"]) != true)
                            {
                                DC.ONCCAMECCOORGBIO = reader["ONCCAMeccoorgbio"].ToString();
                            }
                            if (Convert.IsDBNull(reader["ONCCARes3106"]) != true)
                            {
                                DC.ONCCARES3106 = reader["ONCCARes3106"].ToString();
                            }
                            if (Convert.IsDBNull(reader["ONCCASisPro"]) != true)
                            {
                                DC.ONCCASISPRO = reader["ONCCASisPro"].ToString();
                            }
                            if (Convert.IsDBNull(reader["ONCCACategoria"]) != true)
                            {
                                // ONCCACategoria is stored in the property spelled ONNCCATEGORIA.
                                DC.ONNCCATEGORIA = reader["ONCCACategoria"].ToString();
                            }
                            if (Convert.IsDBNull(reader["ONCCACortes"]) != true)
                            {
                                DC.ONCCACORTES = reader["ONCCACortes"].ToString();
                            }
                            if (Convert.IsDBNull(reader["ONCCAHabilitado"]) != true)
                            {
                                DC.ONCCAHABILITADO = reader["ONCCAHabilitado"].ToString();
                            }
                            if (Convert.IsDBNull(reader["fechaalta"]) != true)
                            {
                                // fechaalta is converted to DateTime, like FECHA and CIERREVENTA,
                                // and a text value that cannot be parsed ends the load with null.
                                DC.FECHAALTA = Convert.ToDateTime(reader["fechaalta"]);
                            }
                            // OpcionesIVa and OpcionesGanancias become text in OPCIONESIVA and
                            // OPCIONESGANANCIAS.
                            if (Convert.IsDBNull(reader["OpcionesIVa"]) != true)
                            {
                                DC.OPCIONESIVA = reader["OpcionesIVa"].ToString();
                            }
                            if (Convert.IsDBNull(reader["OpcionesGanancias"]) != true)
                            {
                                DC.OPCIONESGANANCIAS = reader["OpcionesGanancias"].ToString();
                            }
                            if (Convert.IsDBNull(reader["Anexo_Vendedor"]) != true)
                            {
                                DC.ANEXO_VENDEDOR = reader["Anexo_Vendedor"].ToString();
                            }
                            if (Convert.IsDBNull(reader["DATOCOMPRADOR"]) != true)
                            {
                                DC.DATOCOMPRADOR = reader["DATOCOMPRADOR"].ToString();
                            }
                            if (Convert.IsDBNull(reader["NROTRANSINTER"]) != true)
                            {
                                // NROTRANSINTER is stored in the property spelled NROTRANSISTER.
                                DC.NROTRANSISTER = reader["NROTRANSINTER"].ToString();
                            }
                            // Both gastos columns are converted to double. Each is checked on its
                            // own, so a NULL in one leaves only that property unset while the
                            // other can still be filled.
                            if (Convert.IsDBNull(reader["gastos_anteriores_fob"]) != true)
                            {
                                DC.GASTOS_ANTERIORES_FOB = Convert.ToDouble(reader["gastos_anteriores_fob"]);
                            }
                            if (Convert.IsDBNull(reader["gastos_posteriores_fob"]) != true)
                            {
                                DC.GASTOS_POSTERIORES_FOB = Convert.ToDouble(reader["gastos_posteriores_fob"]);
                            }
                            // DJAI_FECHA_EMB_APROX and DJAI_FECHA_ARRIB_APROX are converted to
                            // DateTime, while DJAI_FECHA_GIRO_DIV further down is kept as text.
                            if (Convert.IsDBNull(reader["DJAI_FECHA_EMB_APROX"]) != true)
                            {
                                DC.DJAI_FECHA_EMB_APROX = Convert.ToDateTime(reader["DJAI_FECHA_EMB_APROX"]);
                            }
                            if (Convert.IsDBNull(reader["DJAI_FECHA_ARRIB_APROX"]) != true)
                            {
                                DC.DJAI_FECHA_ARRIB_APROX = Convert.ToDateTime(reader["DJAI_FECHA_ARRIB_APROX"]);
                            }
                            // The two DC_DJAI columns go into the upper-case forms of their names.
                            if (Convert.IsDBNull(reader["DC_DJAI_ForzarDescripcionMercaderia"]) != true)
                            {
                                DC.DC_DJAI_FORZARDESCRIPCIONMERCADERIA = reader["DC_DJAI_ForzarDescripcionMercaderia"].ToString();
                            }
                            if (Convert.IsDBNull(reader["DC_DJAI_DescripcionMercaderia"]) != true)
                            {
                                DC.DC_DJAI_DESCRIPCIONMERCADERIA = reader["DC_DJAI_DescripcionMercaderia"].ToString();
                            }
                            if (Convert.IsDBNull(reader["identificador_externo"]) != true)
                            {
                                DC.IDENTIFICADOR_EXTERNO = reader["identificador_externo"].ToString();
                            }
                            if (Convert.IsDBNull(reader["CUITTRANSPORT"]) != true)
                            {
                                // Here the column and property names differ: CUITTRANSPORT goes
                                // into CUITRANSPOR, DJAI_OTRO_GIRDIV into DJAI_OTRO_GIRODIV, and
                                // DJAI_TERCEROCUIT into DJAI_TERCEROCUI.
                                DC.CUITRANSPOR = reader["CUITTRANSPORT"].ToString();
                            }
                            if (Convert.IsDBNull(reader["DJAI_FECHA_GIRO_DIV"]) != true)
                            {
                                DC.DJAI_FECHA_GIRO_DIV = reader["DJAI_FECHA_GIRO_DIV"].ToString();
                            }
                            if (Convert.IsDBNull(reader["DJAI_OTRO_GIRDIV"]) != true)
                            {
                                DC.DJAI_OTRO_GIRODIV = reader["DJAI_OTRO_GIRDIV"].ToString();
                            }
                            if (Convert.IsDBNull(reader["DJAI_PORCEN_GIRO"]) != true)
                            {
                                DC.DJAI_PORCEN_GIRO = reader["DJAI_PORCEN_GIRO"].ToString();
                            }
                            if (Convert.IsDBNull(reader["DJAI_TERCEROCUIT"]) != true)
                            {
                                DC.DJAI_TERCEROCUI = reader["DJAI_TERCEROCUIT"].ToString();
                            }
                            if (Convert.IsDBNull(reader["idempresa"]) != true)
                            {
                                // idempresa is the only int conversion. A value outside the Int32
                                // range throws OverflowException, and a text column is parsed with
                                // the current culture; either failure leads to the null result.
                                DC.IDEMPRESA = Convert.ToInt32(reader["idempresa"]);
                            }
                            if (Convert.IsDBNull(reader["MercaderiaImpresionCaratula"]) != true)
                            {
                                DC.MERCADERIAIMPRESIONCARATULA = reader["MercaderiaImpresionCaratula"].ToString();
                            }
                            // idpaisfacturacion is the last column copied before the object is
                            // returned.
                            if (Convert.IsDBNull(reader["idpaisfacturacion"]) != true)
                            {
                                DC.IDPAISFACTURACION = reader["idpaisfacturacion"].ToString();
                            }                        
                         // Returning here leaves the using blocks, which dispose the command and
                         // the connection. The object holds only copied values, so it stays usable
                         // afterwards.
                         return DC;
                   }
                   else
                       return null;
               }
           }
           catch (Exception ex)
           {
               // ex.ToString includes the exception type, the message and the stack trace, so the
               // dialog shows the full detail of whatever failed, whether the connection, the
               // query or a conversion.
               MessageBox.Show("No se puedierón leer los datos de la caratula SQL" + ex.ToString(), "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
              
               // The caller gets null here, just as it does when no row matches.
               return null;
           }
       }





    }
}
