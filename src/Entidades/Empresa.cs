/*
 * Company row with a long key and a boolean Activo flag.
 */
namespace Entidades
{
    public class Empresa : Entidad<Empresa.Elemento>
    {
        public enum Elemento { Id_Empresa, Activo }

        public long Id_Empresa { get; set; }
        public bool Activo { get; set; }
    }
}
