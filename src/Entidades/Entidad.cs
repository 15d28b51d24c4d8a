using System;
using System.Collections.Generic;
using System.Linq;

namespace Entidades
{
    /// <summary>
    /// Base de cada entidad: TElemento enumera sus campos, que son también sus propiedades y las
    /// columnas de su tabla.
    /// </summary>
    public abstract class Entidad<TElemento> where TElemento : struct, Enum
    {
        public static Criterio nuevoCriterio(TElemento campo, Criterio.EOperadorBinario operador, object valor)
        {
            return new Criterio(campo.ToString(), operador, valor);
        }

        public List<string> getCampos()
        {
            return Enum.GetNames<TElemento>().ToList();
        }
    }
}
