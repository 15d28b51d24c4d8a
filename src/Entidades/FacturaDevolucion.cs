/*
 * Return row. In the example program, Id_FacturaGenerada takes the Id_Factura of an invoice;
 * Activo is a bool here.
 */
namespace Entidades
{
    public class FacturaDevolucion : Entidad<FacturaDevolucion.Elemento>
    {
        public enum Elemento { Id_FacturaDevolucion, Id_FacturaGenerada, Activo }

        public long Id_FacturaDevolucion { get; set; }
        public long Id_FacturaGenerada { get; set; }
        public bool Activo { get; set; }
    }
}
