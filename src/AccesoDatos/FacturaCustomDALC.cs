using Npgsql;

namespace AccesoDatos
{
    public class FacturaCustomDALC
    {
        /// <summary>
        /// Escribe el CUFE de la factura en las filas de Factura que cumplen el filtro.
        /// </summary>
        public static long updateCUFES(Factura factura, Filtro filtro, NpgsqlConnection conexion, out string error)
        {
            return BaseDatos.Ejecutar(conexion, null, out error, comando =>
                BaseDatos.Filas(comando, "UPDATE \"Factura\" SET \"CUFE\" = " + BaseDatos.Valor(comando, factura.CUFE) + BaseDatos.Donde(filtro, comando)));
        }
    }
}
