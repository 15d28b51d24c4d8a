/*
 * Here Activo is an int rather than a bool, so filters on it pass numbers.
 */
namespace Entidades
{
    public class FacturaElectronica : Entidad<FacturaElectronica.Elemento>
    {
        public enum Elemento { Id_FacturaElectronica, Activo }

        public long Id_FacturaElectronica { get; set; }
        public int Activo { get; set; }
    }
}
