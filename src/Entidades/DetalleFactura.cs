/*
 * Row of the DetalleFactura table; the enum names its two long columns.
 */
namespace Entidades
{
    public class DetalleFactura : Entidad<DetalleFactura.Elemento>
    {
        public enum Elemento { Id_DetalleFactura, Id_Factura }

        public long Id_DetalleFactura { get; set; }
        public long Id_Factura { get; set; }
    }
}
