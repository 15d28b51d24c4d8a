/*
 * Parameter row. Estado is Int16, so its column must read back as that exact type for Llenar to
 * set it, and any string left null is written as NULL.
 */
using System;

namespace Entidades
{
    public class Parametro : Entidad<Parametro.Elemento>
    {
        public enum Elemento { Id_Parametro, CodigoParametro, Aplicacion, CodigoEmpresa, Valor, Descripcion, Estado }

        public long Id_Parametro { get; set; }
        public string CodigoParametro { get; set; }
        public string Aplicacion { get; set; }
        public string CodigoEmpresa { get; set; }
        public string Valor { get; set; }
        public string Descripcion { get; set; }
        public Int16 Estado { get; set; }
    }
}
