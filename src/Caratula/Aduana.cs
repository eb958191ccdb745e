/*
 * Holds one aduana row's id and descripcion as strings, null when absent.
 */
namespace Caratula
{
    public class Aduana
    {
        public string id { get; set; }
        public string descripcion { get; set; }
    }
}
