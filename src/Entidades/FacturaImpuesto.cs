/*
 * Tax row tied to a value in Id_FacturaGenerada; Activo is an int here, unlike in
 * FacturaDevolucion.
 */
namespace Entidades
{
    public class FacturaImpuesto : Entidad<FacturaImpuesto.Elemento>
    {
        public enum Elemento { Id_FacturaImpuesto, Id_FacturaGenerada, Activo }

        public long Id_FacturaImpuesto { get; set; }
        public long Id_FacturaGenerada { get; set; }
        public int Activo { get; set; }
    }
}
