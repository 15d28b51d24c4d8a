using Npgsql;

namespace WebFront
{
    /// <summary>
    /// El siguiente número de un campo de una tabla: su mayor valor más uno, 1 en una tabla vacía.
    /// Sin campo se usa la clave de la tabla, Id_tabla.
    /// </summary>
    public class ConsecutivoBl
    {
        public long SiguienteConsecutivo(string tabla, NpgsqlConnection conexion)
        {
            return SiguienteConsecutivo(tabla, "Id_" + tabla, conexion, null);
        }

        public long SiguienteConsecutivo(string tabla, NpgsqlConnection conexion, NpgsqlTransaction transaccion)
        {
            return SiguienteConsecutivo(tabla, "Id_" + tabla, conexion, transaccion);
        }

        public long SiguienteConsecutivo(string tabla, string campo, NpgsqlConnection conexion)
        {
            return SiguienteConsecutivo(tabla, campo, conexion, null);
        }

        public long SiguienteConsecutivo(string tabla, string campo, NpgsqlConnection conexion, NpgsqlTransaction transaccion)
        {
            string error;
            return ListaDALC.GetMaxCampo(tabla, campo, conexion, transaccion, out error) + 1;
        }
    }
}
