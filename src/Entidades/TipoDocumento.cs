/*
 * Document-type row with a text Nombre and an int Combo, which the tests set to 1 for the row the
 * combo returns.
 */
namespace Entidades
{
    public class TipoDocumento : Entidad<TipoDocumento.Elemento>
    {
        public enum Elemento { Id_TipoDocumento, Nombre, Combo }

        public long Id_TipoDocumento { get; set; }
        public string Nombre { get; set; }
        public int Combo { get; set; }
    }
}
