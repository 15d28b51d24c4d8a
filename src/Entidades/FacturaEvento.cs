/*
 * Activo is an int here, so values other than 0 and 1 can be stored.
 */
namespace Entidades
{
    public class FacturaEvento : Entidad<FacturaEvento.Elemento>
    {
        public enum Elemento { Id_FacturaEvento, Activo }

        public long Id_FacturaEvento { get; set; }
        public int Activo { get; set; }
    }
}
