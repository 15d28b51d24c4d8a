using System.Collections.Generic;

namespace Entidades
{
    /// <summary>
    /// Criterios de una consulta; la capa de datos los une con AND. Sin criterios no hay condición.
    /// </summary>
    public class Filtro
    {
        public List<Criterio> criterios { get; } = new List<Criterio>();
    }
}
