/*
 * EventoRadian row; here Activo is a bool, so filters on it pass true or false.
 */
namespace Entidades
{
    public class EventoRadian : Entidad<EventoRadian.Elemento>
    {
        public enum Elemento { Id_EventoRadian, Activo }

        public long Id_EventoRadian { get; set; }
        public bool Activo { get; set; }
    }
}
