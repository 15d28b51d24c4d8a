/*
 * Country row. Its column estado is lower-case, and quoting keeps it that way in the SQL.
 */
namespace Entidades
{
    public class Pais : Entidad<Pais.Elemento>
    {
        public enum Elemento { Id_Pais, estado, Orden }

        public long Id_Pais { get; set; }
        public int estado { get; set; }
        public int Orden { get; set; }
    }
}
