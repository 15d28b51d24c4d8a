using System;
using System.Collections.Generic;
using System.Data;
using Npgsql;

namespace AccesoDatos
{
    /// <summary>
    /// Lo que comparten las clases DALC: abre la conexión cuando no está abierta, convierte el
    /// Filtro en condiciones con parámetros, pagina y deja en error el mensaje de la base.
    /// </summary>
    internal static class BaseDatos
    {
        /// <summary>
        /// Nombre de tabla o columna entre comillas, para que la base lo tome tal como está escrito.
        /// </summary>
        public static string Cita(string nombre)
        {
            return "\"" + nombre.Replace("\"", "\"\"") + "\"";
        }

        /// <summary>
        /// Corre la acción con un comando de la conexión, dentro de la transacción si se da una.
        /// error queda en "" si todo va bien; si falla lleva el mensaje y se devuelve el valor por
        /// defecto (null para listas y tablas, 0 para conteos).
        /// </summary>
        public static T Ejecutar<T>(NpgsqlConnection conexion, NpgsqlTransaction transaccion, out string error, Func<NpgsqlCommand, T> accion)
        {
            error = "";
            try
            {
                if (conexion.State != ConnectionState.Open)
                    conexion.Open();
                using (NpgsqlCommand comando = new NpgsqlCommand("", conexion, transaccion))
                {
                    return accion(comando);
                }
            }
            catch (Exception ex)
            {
                error = ex.Message;
                return default(T);
            }
        }

        /// <summary>
        /// Agrega el valor como parámetro del comando y devuelve su nombre para el texto SQL.
        /// </summary>
        public static string Valor(NpgsqlCommand comando, object valor)
        {
            string nombre = "@p" + comando.Parameters.Count;
            comando.Parameters.AddWithValue(nombre, valor ?? DBNull.Value);
            return nombre;
        }

        /// <summary>
        /// Cada Criterio es una condición campo = valor (Igual es el único operador); se unen con
        /// AND. Un filtro nulo o vacío no pone condición.
        /// </summary>
        public static string Donde(Filtro filtro, NpgsqlCommand comando)
        {
            List<string> condiciones = new List<string>();
            if (filtro != null)
                foreach (Criterio criterio in filtro.criterios)
                    condiciones.Add(Cita(criterio.Campo) + " = " + Valor(comando, criterio.Valor));
            return condiciones.Count == 0 ? "" : " WHERE " + string.Join(" AND ", condiciones);
        }

        /// <summary>
        /// Las filas del SQL. pagina y registros en 0 traen todas; pagina >= 1 con registros > 0
        /// trae esa página, en el orden de la primera columna.
        /// </summary>
        public static DataTable Tabla(NpgsqlCommand comando, string sql, int pagina, int registros)
        {
            if (pagina >= 1 && registros > 0)
                sql = "SELECT * FROM (" + sql + ") AS consulta ORDER BY 1 LIMIT " + Valor(comando, registros)
                    + " OFFSET " + Valor(comando, (long)(pagina - 1) * registros);
            comando.CommandText = sql;
            DataTable tabla = new DataTable();
            using (NpgsqlDataAdapter adaptador = new NpgsqlDataAdapter(comando))
            {
                adaptador.Fill(tabla);
            }
            return tabla;
        }

        /// <summary>
        /// Ejecuta una escritura y devuelve las filas que tocó.
        /// </summary>
        public static long Filas(NpgsqlCommand comando, string sql)
        {
            comando.CommandText = sql;
            return comando.ExecuteNonQuery();
        }

        public static object Escalar(NpgsqlCommand comando, string sql)
        {
            comando.CommandText = sql;
            return comando.ExecuteScalar();
        }
    }
}
