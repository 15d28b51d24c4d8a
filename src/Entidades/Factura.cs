/*
 * Invoice row, written in enum order. A null Tipo or CUFE is stored as NULL, and on reading back
 * NULL leaves the property null.
 */
namespace Entidades
{
    public class Factura : Entidad<Factura.Elemento>
    {
        public enum Elemento { Id_Factura, Tipo, Numero, CodigoTercero, CUFE, Activo }

        public long Id_Factura { get; set; }
        public string Tipo { get; set; }
        public long Numero { get; set; }
        public long CodigoTercero { get; set; }
        public string CUFE { get; set; }
        public bool Activo { get; set; }
    }
}
