/*
 * Groups 29 string values, each a get/set property over its own private field, with no checks,
 * conversion, constructor or defaults. Every value therefore starts null and holds exactly what
 * was last assigned, empty strings included.
 */
namespace Caratula
{
    /// <summary>
    /// No property reads or writes another property's field, so setting one value never changes any
    /// other.
    /// </summary>
    public class Cliente
    {

        /// <summary>
        /// The backing fields use two naming styles: plain lowercase (cuit, nombre, domicilio,
        /// telefonos, contacto) and underscore-prefixed for the rest. Each field is touched only by
        /// its matching property.
        /// </summary>
        private string cuit;
        private string nombre;
        private string domicilio;
        private string _email;
        private string telefonos;
        /// <summary>
        /// Field FinitActiv and property FInitActiv differ only in the case of one letter. C#
        /// treats them as separate identifiers, so a casing slip inside the class silently refers
        /// to the other member.
        /// </summary>
        private string FinitActiv;
        private string _cvdi;
        private string _condiva;
        private string _eximgan;
        private string _eximganvalor;
        private string _ivaareduccion;
        private string _ivaareduccionvalor;
        private string contacto;
        /// <summary>
        /// The two temp fields are separate from _eximganvalor and _ivaareduccionvalor, and nothing
        /// in this class copies values between the temp and non-temp pairs.
        /// </summary>
        private string _eximganvalortemp;
        private string _ivaareduccionvalortemp;
        private string _codpost;
        private string _condivafact;
        private string _INGBRU;
        private string _localidad;
        private string _regalias;
        private string _ExcepLAPIAEC;
        private string _CIB;
        private string _CML;
        private string _NIN;
        private string _HONORARIO;
        private string _ivaexento;
        private string _ajxvinc_4102;
        private string _idCITT;
        private string _LUGARDEPMERC;
		
		 public string Cuit
        {
            get { return cuit; }
            set { cuit = value; }
        }
        public string Nombre
        {
            get { return nombre; }
            set { nombre = value; }
        }
        public string Domicilio
        {
            get { return domicilio; }
            set { domicilio = value; }
        }
        /// <summary>
        /// The property is spelled email in lowercase, unlike Cuit or Nombre, and callers must
        /// match that exact casing.
        /// </summary>
        public string email
        {
            get { return _email; }
            set { _email = value; }
        }
        public string Telefonos
        {
            get { return telefonos; }
            set { telefonos = value; }
        }
        public string FInitActiv
        {
            get { return FinitActiv; }
            set { FinitActiv = value; }
        }
        public string cvdi
        {
            get { return _cvdi; }
            set { _cvdi = value; }
        }
        public string condiva
        {
            get { return _condiva; }
            set { _condiva = value; }
        }
        public string eximgan
        {
            get { return _eximgan; }
            set { _eximgan = value; }
        }
        /// <summary>
        /// The value is held as text, so turning it into a number and handling an empty or null
        /// value is left to whichever code reads it.
        /// </summary>
        public string eximganvalor
        {
            get { return _eximganvalor; }
            set { _eximganvalor = value; }
        }
        public string ivaareduccion
        {
            get { return _ivaareduccion; }
            set { _ivaareduccion = value; }
        }
        public string ivaareduccionvalor
        {
            get { return _ivaareduccionvalor; }
            set { _ivaareduccionvalor = value; }
        }
        public string Contacto
        {
            get { return contacto; }
            set { contacto = value; }
        }
        public string eximganvalortemp
        {
            get { return _eximganvalortemp; }
            set { _eximganvalortemp = value; }
        }
        public string ivaareduccionvalortemp
        {
            get { return _ivaareduccionvalortemp; }
            set { _ivaareduccionvalortemp = value; }
        }
        public string codpost
        {
            get { return _codpost; }
            set { _codpost = value; }
        }
        public string condivafact
        {
            get { return _condivafact; }
            set { _condivafact = value; }
        }
        public string INGBRU
        {
            get { return _INGBRU; }
            set { _INGBRU = value; }
        }
        public string localidad
        {
            get { return _localidad; }
            set { _localidad = value; }
        }
        public string regalias
        {
            get { return _regalias; }
            set { _regalias = value; }
        }
        public string ExcepLAPIAEC
        {
            get { return _ExcepLAPIAEC; }
            set { _ExcepLAPIAEC = value; }
        }
        public string CIB
        {
            get { return _CIB; }
            set { _CIB = value; }
        }
        public string CML
        {
            get { return _CML; }
            set { _CML = value; }
        }
        public string NIN
        {
            get { return _NIN; }
            set { _NIN = value; }
        }
        public string HONORARIO
        {
            get { return _HONORARIO; }
            set { _HONORARIO = value; }
        }
        public string ivaexento
        {
            get { return _ivaexento; }
            set { _ivaexento = value; }
        }
        public string ajxvinc_4102
        {
            get { return _ajxvinc_4102; }
            set { _ajxvinc_4102 = value; }
        }
        public string idCITT
        {
            get { return _idCITT; }
            set { _idCITT = value; }
        }
        public string LUGARDEPMERC
        {
            get { return _LUGARDEPMERC; }
            set { _LUGARDEPMERC = value; }
        }
    }
}
