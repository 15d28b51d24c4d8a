/*
 * Billing-resolution row; Estado is an int whose values the tests set to 0, 1 and 2.
 */
namespace Entidades
{
    public class ResolucionFacturacion : Entidad<ResolucionFacturacion.Elemento>
    {
        public enum Elemento { Id_ResolucionFacturacion, Estado }

        public long Id_ResolucionFacturacion { get; set; }
        public int Estado { get; set; }
    }
}
