/*
 * Third-party row keyed by Id_Tercero; Estado is an int.
 */
namespace Entidades
{
    public class Tercero : Entidad<Tercero.Elemento>
    {
        public enum Elemento { Id_Tercero, Estado }

        public long Id_Tercero { get; set; }
        public int Estado { get; set; }
    }
}
