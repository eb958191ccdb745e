/*
 * Defines two plain data holders with no behaviour beyond storing values: DatosCaratula, a wide
 * set of fields for one carátula record, and Factura, a number and date pair. Every public
 * property is a get/set pass-through to its own private field, with no validation, conversion or
 * change notification, so whatever a caller assigns is exactly what later reads return.
 * DatosCaratula's constructor gives almost every field a known starting value: empty strings for
 * text, null for nullable dates and zero for numbers. The two classes share no state and neither
 * refers to the other, so they can be built and filled in any order.
 */
using System;
using System.Data.SqlClient;
using System.Windows.Forms;

namespace Caratula
{
    /// <summary>
    /// Property bag holding one record's values. Setting one property never changes another, so any
    /// consistency between related fields must be kept by the code that fills the object.
    /// </summary>
    public class DatosCaratula
    {
		/// <summary>
		/// Backing fields, one per public property. Most values are kept as strings even where they
		/// look numeric or date-like, so no parsing, range check or culture conversion happens
		/// inside this class.
		/// </summary>
		private string _ID_SUBREGIMEN;
		private string _IDADUANA;
		private string _IDADUANASAL;
		private string _CUITCLIENTE;
		private string _CUITDESPADUANA;
		private string _IDVENDEDOR;
		private string _MONEY;
		/// <summary>
		/// Amount fields such as this one are plain text; a value like "1500.50" stays "1500.50",
		/// and turning it into a number is left to whoever reads it.
		/// </summary>
		private string _FOBDIVISAS;
		private string _FOBCODDIVISAS;
		/// <summary>
		/// Stored as a double, unlike the neighbouring text amounts, so it holds binary
		/// floating-point values and defaults to 0 without any constructor assignment.
		/// </summary>
		private double _FOBDIVCAMBIO;
		private string _FLETEDIVISAS;
		private string _SEGURODIVISAS;
		private string _SEGUROCODDIVISAS;
		private string _SEGUROPORCENTAJE;
		private double _SEGURODIVCAMBIO;
		private string _VALORAPRORRATEAR;
		private string _AJUSTEINCLUIR;
		private string _AJUSTEDEDUCIR;
		private string _IDCONDICIONDEVENTA;
		private string _IDPAISDESTINO;
		private string _MOTIVODESTSUSPENSIVA;
		private string _AUTORIZDESTSUSPENSIVA;
		private string _PLAZOAUTORIZACION;
		/// <summary>
		/// Nullable date: null means no value has been set, which keeps "unset" apart from
		/// DateTime.MinValue.
		/// </summary>
		private DateTime? _CIERREVENTA;
		private string _FACILIDADPAGO;
		/// <summary>
		/// The base slot plus FACTURAS1 to FACTURAS10 are eleven independent strings; nothing in
		/// this class treats them as a list, orders them or limits which ones are filled.
		/// </summary>
		private string _FACTURAS;
		private string _FACTURAS1;
		private string _FACTURAS2;
		private string _FACTURAS3;
		private string _FACTURAS4;
		private string _FACTURAS5;
		private string _FACTURAS6;
		private string _FACTURAS7;
		private string _FACTURAS8;
		private string _FACTURAS9;
		private string _FACTURAS10;
		/// <summary>
		/// Another nullable date, starting as null after construction.
		/// </summary>
		private DateTime? _FECHA;
		private string _FACTORCONVER;
		private string _VIA;
		private string _CUITTRANS;
		private string _TRANS;
		private string _VENEMB;
		private string _BANDERA;
		private string _PUETOEMB;
		private string _INTERNO;
		private string _MARCABUL;
		private string _BULNRO;
		private string _BULCOD;
		private string _BULTIP;
		private string _BULPES;
		private string _BULDES;
		private string _DCESTMERCA;
		private string _DCFORZARESTMERC;
		private string _DCPAISORIGEN;
		private string _DCFORZARPAISORIGEN;
		private string _DCPAISDESTINO;
		private string _DCSTANDARD;
		private string _DCREGALIAS;
		/// <summary>
		/// Numeric fields held as double use floating-point arithmetic, so sums read from them can
		/// carry small rounding differences.
		/// </summary>
		private double _DCKGNETO;
		private double _DCCOMEXT;
		private string _DCBANCOS;
		/// <summary>
		/// Held as a string while other date fields are DateTime?, so this value is accepted in any
		/// text form and is never checked as a date here.
		/// </summary>
		private string _FECHAEMBARQUE;
		private string _ONCCAACUERDO;
		private string _ONCCAELABORADOR;
		private string _ONCCAESPECIE;
		private string _ONCCAFANEADOR;
		private string _ONCCAMATADERO;
		private string _ONCCAMECCOORGBIO;
		private string _ONCCARES3106;
		private string _ONCCASISPRO;
		private string _ONNCCATEGORIA;
		private string _ONCCACORTES;
		private string _ONCCAHABILITADO;
		private DateTime? _FECHAALTA;
		private string _OPCIONESIVA;
		private string _OPCIONESGANANCIAS;
		private string _ANEXO_VENDEDOR;
		private string _DATOCOMPRADOR;
		private string _NROTRANSISTER;
		/// <summary>
		/// The two expense values before and after FOB are doubles that start at zero, so an unset
		/// value reads the same as a real zero.
		/// </summary>
		private double _GASTOS_ANTERIORES_FOB;
		private double _GASTOS_POSTERIORES_FOB;
		/// <summary>
		/// The two approximate DJAI dates are nullable and start as null, so readers must test
		/// HasValue before using Value.
		/// </summary>
		private DateTime? _DJAI_FECHA_EMB_APROX;
		private DateTime? _DJAI_FECHA_ARRIB_APROX;
		private string _DC_DJAI_FORZARDESCRIPCIONMERCADERIA;
		private string _DC_DJAI_DESCRIPCIONMERCADERIA;
		private string _IDENTIFICADOR_EXTERNO;
		private string _CUITRANSPOR;
		/// <summary>
		/// Kept as text even though the name mentions a date, so no format is enforced.
		/// </summary>
		private string _DJAI_FECHA_GIRO_DIV;
		private string _DJAI_OTRO_GIRODIV;
		private string _DJAI_PORCEN_GIRO;
		private string _DJAI_TERCEROCUI;
		/// <summary>
		/// Integer key that starts at 0 after construction; the class gives 0 no special meaning
		/// and does not reject it.
		/// </summary>
		private int _IDEMPRESA;
		private string _MERCADERIAIMPRESIONCARATULA;
		private string _IDPAISFACTURACION;

		/// <summary>
		/// Each accessor below only reads or writes its backing field. A setter also accepts null,
		/// which replaces the empty-string default, so a string property can read null after any
		/// assignment from outside.
		/// </summary>
		public string ID_SUBREGIMEN
		{
			get
			{
				return _ID_SUBREGIMEN;
			}
			set
			{
				_ID_SUBREGIMEN = value;
			}
		}
		public string IDADUANA
		{
			get
			{
				return _IDADUANA;
			}
			set
			{
				_IDADUANA = value;
			}
		}
		public string IDADUANASAL
		{
			get
			{
				return _IDADUANASAL;
			}
			set
			{
				_IDADUANASAL = value;
			}
		}
		public string CUITCLIENTE
		{
			get
			{
				return _CUITCLIENTE;
			}
			set
			{
				_CUITCLIENTE = value;
			}
		}
		public string CUITDESPADUANA
		{
			get
			{
				return _CUITDESPADUANA;
			}
			set
			{
				_CUITDESPADUANA = value;
			}
		}
		public string IDVENDEDOR
		{
			get
			{
				return _IDVENDEDOR;
			}
			set
			{
				_IDVENDEDOR = value;
			}
		}
		public string MONEY
		{
			get
			{
				return _MONEY;
			}
			set
			{
				_MONEY = value;
			}
		}
		public string FOBDIVISAS
		{
			get
			{
				return _FOBDIVISAS;
			}
			set
			{
				_FOBDIVISAS = value;
			}
		}
		/// <summary>
		/// Unlike the other string properties, its field gets no value in the constructor, so this
		/// getter returns null on a fresh object until a caller sets it.
		/// </summary>
		public string FOBCODDIVISAS
		{
			get
			{
				return _FOBCODDIVISAS;
			}
			set
			{
				_FOBCODDIVISAS = value;
			}
		}
		/// <summary>
		/// Returns the double field directly; on a new object this reads 0 from the type's default,
		/// not from an explicit assignment.
		/// </summary>
		public double FOBDIVCAMBIO
		{
			get
			{
				return _FOBDIVCAMBIO;
			}
			set
			{
				_FOBDIVCAMBIO = value;
			}
		}
		public string FLETEDIVISAS
		{
			get
			{
				return _FLETEDIVISAS;
			}
			set
			{
				_FLETEDIVISAS = value;
			}
		}
		public string SEGURODIVISAS
		{
			get
			{
				return _SEGURODIVISAS;
			}
			set
			{
				_SEGURODIVISAS = value;
			}
		}
		public string SEGUROCODDIVISAS
		{
			get
			{
				return _SEGUROCODDIVISAS;
			}
			set
			{
				_SEGUROCODDIVISAS = value;
			}
		}
		public string SEGUROPORCENTAJE
		{
			get
			{
				return _SEGUROPORCENTAJE;
			}
			set
			{
				_SEGUROPORCENTAJE = value;
			}
		}
		public double SEGURODIVCAMBIO
		{
			get
			{
				return _SEGURODIVCAMBIO;
			}
			set
			{
				_SEGURODIVCAMBIO = value;
			}
		}
		public string VALORAPRORRATEAR
		{
			get
			{
				return _VALORAPRORRATEAR;
			}
			set
			{
				_VALORAPRORRATEAR = value;
			}
		}
		public string AJUSTEINCLUIR
		{
			get
			{
				return _AJUSTEINCLUIR;
			}
			set
			{
				_AJUSTEINCLUIR = value;
			}
		}
		public string AJUSTEDEDUCIR
		{
			get
			{
				return _AJUSTEDEDUCIR;
			}
			set
			{
				_AJUSTEDEDUCIR = value;
			}
		}
		public string IDCONDICIONDEVENTA
		{
			get
			{
				return _IDCONDICIONDEVENTA;
			}
			set
			{
				_IDCONDICIONDEVENTA = value;
			}
		}
		public string IDPAISDESTINO
		{
			get
			{
				return _IDPAISDESTINO;
			}
			set
			{
				_IDPAISDESTINO = value;
			}
		}
		public string MOTIVODESTSUSPENSIVA
		{
			get
			{
				return _MOTIVODESTSUSPENSIVA;
			}
			set
			{
				_MOTIVODESTSUSPENSIVA = value;
			}
		}
		public string AUTORIZDESTSUSPENSIVA
		{
			get
			{
				return _AUTORIZDESTSUSPENSIVA;
			}
			set
			{
				_AUTORIZDESTSUSPENSIVA = value;
			}
		}
		public string PLAZOAUTORIZACION
		{
			get
			{
				return _PLAZOAUTORIZACION;
			}
			set
			{
				_PLAZOAUTORIZACION = value;
			}
		}
		/// <summary>
		/// Returns the nullable date unchanged; callers that need a DateTime must handle null
		/// first, for example with GetValueOrDefault or HasValue.
		/// </summary>
		public DateTime? CIERREVENTA
		{
			get
			{
				return _CIERREVENTA;
			}
			set
			{
				_CIERREVENTA = value;
			}
		}
		public string FACILIDADPAGO
		{
			get
			{
				return _FACILIDADPAGO;
			}
			set
			{
				_FACILIDADPAGO = value;
			}
		}
		/// <summary>
		/// Reads and writes only the base invoice slot; FACTURAS1 to FACTURAS10 have their own
		/// separate properties below.
		/// </summary>
		public string FACTURAS
		{
			get
			{
				return _FACTURAS;
			}
			set
			{
				_FACTURAS = value;
			}
		}
		public string FACTURAS1
		{
			get
			{
				return _FACTURAS1;
			}
			set
			{
				_FACTURAS1 = value;
			}
		}
		public string FACTURAS2
		{
			get
			{
				return _FACTURAS2;
			}
			set
			{
				_FACTURAS2 = value;
			}
		}
		public string FACTURAS3
		{
			get
			{
				return _FACTURAS3;
			}
			set
			{
				_FACTURAS3 = value;
			}
		}
		public string FACTURAS4
		{
			get
			{
				return _FACTURAS4;
			}
			set
			{
				_FACTURAS4 = value;
			}
		}
		public string FACTURAS5
		{
			get
			{
				return _FACTURAS5;
			}
			set
			{
				_FACTURAS5 = value;
			}
		}
		public string FACTURAS6
		{
			get
			{
				return _FACTURAS6;
			}
			set
			{
				_FACTURAS6 = value;
			}
		}
		public string FACTURAS7
		{
			get
			{
				return _FACTURAS7;
			}
			set
			{
				_FACTURAS7 = value;
			}
		}
		public string FACTURAS8
		{
			get
			{
				return _FACTURAS8;
			}
			set
			{
				_FACTURAS8 = value;
			}
		}
		public string FACTURAS9
		{
			get
			{
				return _FACTURAS9;
			}
			set
			{
				_FACTURAS9 = value;
			}
		}
		public string FACTURAS10
		{
			get
			{
				return _FACTURAS10;
			}
			set
			{
				_FACTURAS10 = value;
			}
		}
		/// <summary>
		/// A plain pass-through; assigning null clears the date back to its constructor state.
		/// </summary>
		public DateTime? FECHA
		{
			get
			{
				return _FECHA;
			}
			set
			{
				_FECHA = value;
			}
		}
		public string FACTORCONVER
		{
			get
			{
				return _FACTORCONVER;
			}
			set
			{
				_FACTORCONVER = value;
			}
		}
		public string VIA
		{
			get
			{
				return _VIA;
			}
			set
			{
				_VIA = value;
			}
		}
		public string CUITTRANS
		{
			get
			{
				return _CUITTRANS;
			}
			set
			{
				_CUITTRANS = value;
			}
		}
		public string TRANS
		{
			get
			{
				return _TRANS;
			}
			set
			{
				_TRANS = value;
			}
		}
		public string VENEMB
		{
			get
			{
				return _VENEMB;
			}
			set
			{
				_VENEMB = value;
			}
		}
		public string BANDERA
		{
			get
			{
				return _BANDERA;
			}
			set
			{
				_BANDERA = value;
			}
		}
		public string PUETOEMB
		{
			get
			{
				return _PUETOEMB;
			}
			set
			{
				_PUETOEMB = value;
			}
		}
		public string INTERNO
		{
			get
			{
				return _INTERNO;
			}
			set
			{
				_INTERNO = value;
			}
		}
		public string MARCABUL
		{
			get
			{
				return _MARCABUL;
			}
			set
			{
				_MARCABUL = value;
			}
		}
		public string BULNRO
		{
			get
			{
				return _BULNRO;
			}
			set
			{
				_BULNRO = value;
			}
		}
		public string BULCOD
		{
			get
			{
				return _BULCOD;
			}
			set
			{
				_BULCOD = value;
			}
		}
		public string BULTIP
		{
			get
			{
				return _BULTIP;
			}
			set
			{
				_BULTIP = value;
			}
		}
		public string BULPES
		{
			get
			{
				return _BULPES;
			}
			set
			{
				_BULPES = value;
			}
		}
		public string BULDES
		{
			get
			{
				return _BULDES;
			}
			set
			{
				_BULDES = value;
			}
		}
		public string DCESTMERCA
		{
			get
			{
				return _DCESTMERCA;
			}
			set
			{
				_DCESTMERCA = value;
			}
		}
		public string DCFORZARESTMERC
		{
			get
			{
				return _DCFORZARESTMERC;
			}
			set
			{
				_DCFORZARESTMERC = value;
			}
		}
		public string DCPAISORIGEN
		{
			get
			{
				return _DCPAISORIGEN;
			}
			set
			{
				_DCPAISORIGEN = value;
			}
		}
		public string DCFORZARPAISORIGEN
		{
			get
			{
				return _DCFORZARPAISORIGEN;
			}
			set
			{
				_DCFORZARPAISORIGEN = value;
			}
		}
		public string DCPAISDESTINO
		{
			get
			{
				return _DCPAISDESTINO;
			}
			set
			{
				_DCPAISDESTINO = value;
			}
		}
		public string DCSTANDARD
		{
			get
			{
				return _DCSTANDARD;
			}
			set
			{
				_DCSTANDARD = value;
			}
		}
		public string DCREGALIAS
		{
			get
			{
				return _DCREGALIAS;
			}
			set
			{
				_DCREGALIAS = value;
			}
		}
		/// <summary>
		/// Any double is accepted, including negative values and NaN, since the setter performs no
		/// range check.
		/// </summary>
		public double DCKGNETO
		{
			get
			{
				return _DCKGNETO;
			}
			set
			{
				_DCKGNETO = value;
			}
		}
		public double DCCOMEXT
		{
			get
			{
				return _DCCOMEXT;
			}
			set
			{
				_DCCOMEXT = value;
			}
		}
		public string DCBANCOS
		{
			get
			{
				return _DCBANCOS;
			}
			set
			{
				_DCBANCOS = value;
			}
		}
		public string FECHAEMBARQUE
		{
			get
			{
				return _FECHAEMBARQUE;
			}
			set
			{
				_FECHAEMBARQUE = value;
			}
		}
		public string ONCCAACUERDO
		{
			get
			{
				return _ONCCAACUERDO;
			}
			set
			{
				_ONCCAACUERDO = value;
			}
		}
		public string ONCCAELABORADOR
		{
			get
			{
				return _ONCCAELABORADOR;
			}
			set
			{
				_ONCCAELABORADOR = value;
			}
		}
		public string ONCCAESPECIE
		{
			get
			{
				return _ONCCAESPECIE;
			}
			set
			{
				_ONCCAESPECIE = value;
			}
		}
		public string ONCCAFANEADOR
		{
			get
			{
				return _ONCCAFANEADOR;
			}
			set
			{
				_ONCCAFANEADOR = value;
			}
		}
		public string ONCCAMATADERO
		{
			get
			{
				return _ONCCAMATADERO;
			}
			set
			{
				_ONCCAMATADERO = value;
			}
		}
		public string ONCCAMECCOORGBIO
		{
			get
			{
				return _ONCCAMECCOORGBIO;
			}
			set
			{
				_ONCCAMECCOORGBIO = value;
			}
		}
		public string ONCCARES3106
		{
			get
			{
				return _ONCCARES3106;
			}
			set
			{
				_ONCCARES3106 = value;
			}
		}
		public string ONCCASISPRO
		{
			get
			{
				return _ONCCASISPRO;
			}
			set
			{
				_ONCCASISPRO = value;
			}
		}
		public string ONNCCATEGORIA
		{
			get
			{
				return _ONNCCATEGORIA;
			}
			set
			{
				_ONNCCATEGORIA = value;
			}
		}
		public string ONCCACORTES
		{
			get
			{
				return _ONCCACORTES;
			}
			set
			{
				_ONCCACORTES = value;
			}
		}
		public string ONCCAHABILITADO
		{
			get
			{
				return _ONCCAHABILITADO;
			}
			set
			{
				_ONCCAHABILITADO = value;
			}
		}
		public DateTime? FECHAALTA
		{
			get
			{
				return _FECHAALTA;
			}
			set
			{
				_FECHAALTA = value;
			}
		}
		public string OPCIONESIVA
		{
			get
			{
				return _OPCIONESIVA;
			}
			set
			{
				_OPCIONESIVA = value;
			}
		}
		public string OPCIONESGANANCIAS
		{
			get
			{
				return _OPCIONESGANANCIAS;
			}
			set
			{
				_OPCIONESGANANCIAS = value;
			}
		}
		public string ANEXO_VENDEDOR
		{
			get
			{
				return _ANEXO_VENDEDOR;
			}
			set
			{
				_ANEXO_VENDEDOR = value;
			}
		}
		public string DATOCOMPRADOR
		{
			get
			{
				return _DATOCOMPRADOR;
			}
			set
			{
				_DATOCOMPRADOR = value;
			}
		}
		public string NROTRANSISTER
		{
			get
			{
				return _NROTRANSISTER;
			}
			set
			{
				_NROTRANSISTER = value;
			}
		}
		public double GASTOS_ANTERIORES_FOB
		{
			get
			{
				return _GASTOS_ANTERIORES_FOB;
			}
			set
			{
				_GASTOS_ANTERIORES_FOB = value;
			}
		}
		public double GASTOS_POSTERIORES_FOB
		{
			get
			{
				return _GASTOS_POSTERIORES_FOB;
			}
			set
			{
				_GASTOS_POSTERIORES_FOB = value;
			}
		}
		public DateTime? DJAI_FECHA_EMB_APROX
		{
			get
			{
				return _DJAI_FECHA_EMB_APROX;
			}
			set
			{
				_DJAI_FECHA_EMB_APROX = value;
			}
		}
		public DateTime? DJAI_FECHA_ARRIB_APROX
		{
			get
			{
				return _DJAI_FECHA_ARRIB_APROX;
			}
			set
			{
				_DJAI_FECHA_ARRIB_APROX = value;
			}
		}
		public string DC_DJAI_FORZARDESCRIPCIONMERCADERIA
		{
			get
			{
				return _DC_DJAI_FORZARDESCRIPCIONMERCADERIA;
			}
			set
			{
				_DC_DJAI_FORZARDESCRIPCIONMERCADERIA = value;
			}
		}
		public string DC_DJAI_DESCRIPCIONMERCADERIA
		{
			get
			{
				return _DC_DJAI_DESCRIPCIONMERCADERIA;
			}
			set
			{
				_DC_DJAI_DESCRIPCIONMERCADERIA = value;
			}
		}
		public string IDENTIFICADOR_EXTERNO
		{
			get
			{
				return _IDENTIFICADOR_EXTERNO;
			}
			set
			{
				_IDENTIFICADOR_EXTERNO = value;
			}
		}
		public string CUITRANSPOR
		{
			get
			{
				return _CUITRANSPOR;
			}
			set
			{
				_CUITRANSPOR = value;
			}
		}
		public string DJAI_FECHA_GIRO_DIV
		{
			get
			{
				return _DJAI_FECHA_GIRO_DIV;
			}
			set
			{
				_DJAI_FECHA_GIRO_DIV = value;
			}
		}
		public string DJAI_OTRO_GIRODIV
		{
			get
			{
				return _DJAI_OTRO_GIRODIV;
			}
			set
			{
				_DJAI_OTRO_GIRODIV = value;
			}
		}
		public string DJAI_PORCEN_GIRO
		{
			get
			{
				return _DJAI_PORCEN_GIRO;
			}
			set
			{
				_DJAI_PORCEN_GIRO = value;
			}
		}
		public string DJAI_TERCEROCUI
		{
			get
			{
				return _DJAI_TERCEROCUI;
			}
			set
			{
				_DJAI_TERCEROCUI = value;
			}
		}
		/// <summary>
		/// Any int is accepted; 0 is both the starting value and a value a caller may set
		/// deliberately, so the two cannot be told apart.
		/// </summary>
		public int IDEMPRESA
		{
			get
			{
				return _IDEMPRESA;
			}
			set
			{
				_IDEMPRESA = value;
			}
		}
		public string MERCADERIAIMPRESIONCARATULA
		{
			get
			{
				return _MERCADERIAIMPRESIONCARATULA;
			}
			set
			{
				_MERCADERIAIMPRESIONCARATULA = value;
			}
		}
		public string IDPAISFACTURACION
		{
			get
			{
				return _IDPAISFACTURACION;
			}
			set
			{
				_IDPAISFACTURACION = value;
			}
		}
		/// <summary>
		/// Sets the starting state so that reads on a fresh object give predictable results: string
		/// getters return "" instead of null, which lets callers compare or concatenate without a
		/// null check. That holds only until a setter assigns null.
		/// </summary>
		public DatosCaratula()
		{
			// Empty strings are assigned one by one in declaration order; a new string field added
			// to the class reads null unless a matching line is added here.
			_ID_SUBREGIMEN = "";
			_IDADUANA = "";
			_IDADUANASAL = "";
			_CUITCLIENTE = "";
			_CUITDESPADUANA = "";
			_IDVENDEDOR = "";
			_MONEY = "";
			_FOBDIVISAS = "";
			// The list steps from _FOBDIVISAS straight to _FLETEDIVISAS, so _FOBCODDIVISAS keeps
			// its default null and _FOBDIVCAMBIO keeps its default 0.
			_FLETEDIVISAS = "";
			_SEGURODIVISAS = "";
			_SEGUROCODDIVISAS = "";
			_SEGUROPORCENTAJE = "";
			// Zero is also the double default, so this line has the same effect as leaving the
			// field unassigned.
			_SEGURODIVCAMBIO = 0;
			_VALORAPRORRATEAR = "";
			_AJUSTEINCLUIR = "";
			_AJUSTEDEDUCIR = "";
			_IDCONDICIONDEVENTA = "";
			_IDPAISDESTINO = "";
			_MOTIVODESTSUSPENSIVA = "";
			_AUTORIZDESTSUSPENSIVA = "";
			_PLAZOAUTORIZACION = "";
			// Nullable dates are set to null explicitly, meaning no date is set, which matches
			// their default.
			_CIERREVENTA = null;
			_FACILIDADPAGO = "";
			_FACTURAS = "";
			_FACTURAS1 = "";
			_FACTURAS2 = "";
			_FACTURAS3 = "";
			_FACTURAS4 = "";
			_FACTURAS5 = "";
			_FACTURAS6 = "";
			_FACTURAS7 = "";
			_FACTURAS8 = "";
			_FACTURAS9 = "";
			_FACTURAS10 = "";
			_FECHA = null;
			_FACTORCONVER = "";
			_VIA = "";
			_CUITTRANS = "";
			_TRANS = "";
			_VENEMB = "";
			_BANDERA = "";
			_PUETOEMB = "";
			_INTERNO = "";
			_MARCABUL = "";
			_BULNRO = "";
			_BULCOD = "";
			_BULTIP = "";
			_BULPES = "";
			_BULDES = "";
			_DCESTMERCA = "";
			_DCFORZARESTMERC = "";
			_DCPAISORIGEN = "";
			_DCFORZARPAISORIGEN = "";
			_DCPAISDESTINO = "";
			_DCSTANDARD = "";
			_DCREGALIAS = "";
			// Both doubles start at 0.
			_DCKGNETO = 0;
			_DCCOMEXT = 0;
			_DCBANCOS = "";
			_FECHAEMBARQUE = "";
			_ONCCAACUERDO = "";
			_ONCCAELABORADOR = "";
			_ONCCAESPECIE = "";
			_ONCCAFANEADOR = "";
			_ONCCAMATADERO = "";
			_ONCCAMECCOORGBIO = "";
			_ONCCARES3106 = "";
			_ONCCASISPRO = "";
			_ONNCCATEGORIA = "";
			_ONCCACORTES = "";
			_ONCCAHABILITADO = "";
			_FECHAALTA = null;
			_OPCIONESIVA = "";
			_OPCIONESGANANCIAS = "";
			_ANEXO_VENDEDOR = "";
			_DATOCOMPRADOR = "";
			_NROTRANSISTER = "";
			// The expense values start at zero in the same way as the other doubles.
			_GASTOS_ANTERIORES_FOB = 0;
			_GASTOS_POSTERIORES_FOB = 0;
			_DJAI_FECHA_EMB_APROX = null;
			_DJAI_FECHA_ARRIB_APROX = null;
			_DC_DJAI_FORZARDESCRIPCIONMERCADERIA = "";
			_DC_DJAI_DESCRIPCIONMERCADERIA = "";
			_IDENTIFICADOR_EXTERNO = "";
			_CUITRANSPOR = "";
			_DJAI_FECHA_GIRO_DIV = "";
			_DJAI_OTRO_GIRODIV = "";
			_DJAI_PORCEN_GIRO = "";
			_DJAI_TERCEROCUI = "";
			// Starts at 0, the same value the int field would have by default.
			_IDEMPRESA = 0;
			_MERCADERIAIMPRESIONCARATULA = "";
			_IDPAISFACTURACION = "";
		}
	}

    /// <summary>
    /// Small holder for an invoice number and a date, both kept as text with no parsing or
    /// validation.
    /// </summary>
    public class Factura
    {
        /// <summary>
        /// Both fields stay null after construction because the constructor assigns nothing.
        /// </summary>
        private string _NroFactura;
        private string _Fecha;

        public string NroFactura
        {
            get
            {
                return _NroFactura;
            }
            set
            {
                _NroFactura = value;
            }
        }
        /// <summary>
        /// Fecha is a string, so any text is accepted and callers must parse it themselves if they
        /// need a real date.
        /// </summary>
        public string Fecha
        {
            get
            {
                return _Fecha;
            }
            set
            {
                _Fecha = value;
            }
        }

        /// <summary>
        /// Empty parameterless constructor: unlike DatosCaratula, a new Factura returns null from
        /// both properties until they are set.
        /// </summary>
        public Factura()
        {
        }
	}
}
