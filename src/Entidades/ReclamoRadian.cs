/*
 * Claim row with a long key and an int Estado, mapped to columns by name.
 */
namespace Entidades
{
    public class ReclamoRadian : Entidad<ReclamoRadian.Elemento>
    {
        public enum Elemento { Id_ReclamoRadian, Estado }

        public long Id_ReclamoRadian { get; set; }
        public int Estado { get; set; }
    }
}
