/*
 * Returns the DetalleFactura rows that match the filter as a DataTable, unpaged and outside any
 * transaction.
 */
using System.Data;
using Npgsql;

namespace WebFront
{
    public class DetalleFacturaBl
    {
        public static DataTable ObtenerDetalleFacturaDS(Filtro filtro, NpgsqlConnection conexion, out string error)
        {
            return DetalleFacturaDALC.getListDS(filtro, 0, 0, conexion, null, out error);
        }
    }
}
