using System;
using System.Data;
using System.Linq;
using Npgsql;

namespace AccesoDatos
{
    /// <summary>
    /// Consultas sobre una tabla nombrada por texto, con las mismas reglas de Filtro, paginación y
    /// error que las demás clases DALC.
    /// </summary>
    public class ListaDALC
    {
        private static DataTable Listar(string Tabla, string columnas, Filtro filtro, int pagina, int registros, NpgsqlConnection conexion, out string error)
        {
            return BaseDatos.Ejecutar(conexion, null, out error, comando =>
                BaseDatos.Tabla(comando, "SELECT " + columnas + " FROM " + BaseDatos.Cita(Tabla) + BaseDatos.Donde(filtro, comando), pagina, registros));
        }

        /// <summary>
        /// campos llega como nombres separados por comas.
        /// </summary>
        private static string Columnas(string campos)
        {
            return string.Join(", ", campos.Split(',').Select(campo => BaseDatos.Cita(campo.Trim())));
        }

        /// <summary>
        /// Una copia del filtro con la condición CodigoEmpresa = CodigoEmpresa; el del llamador no cambia.
        /// </summary>
        private static Filtro DeEmpresa(Filtro filtro, string CodigoEmpresa)
        {
            Filtro conEmpresa = new Filtro();
            if (filtro != null)
                conEmpresa.criterios.AddRange(filtro.criterios);
            conEmpresa.criterios.Add(new Criterio("CodigoEmpresa", Criterio.EOperadorBinario.Igual, CodigoEmpresa));
            return conEmpresa;
        }

        public static DataTable getListDS(string Tabla, Filtro filtro, int pagina, int registros, NpgsqlConnection conexion, out string error)
        {
            return Listar(Tabla, "*", filtro, pagina, registros, conexion, out error);
        }

        public static DataTable getListDS(string Tabla, string campos, Filtro filtro, int pagina, int registros, NpgsqlConnection conexion, out string error)
        {
            return Listar(Tabla, Columnas(campos), filtro, pagina, registros, conexion, out error);
        }

        public static DataTable getListEmpresaDS(string Tabla, string CodigoEmpresa, Filtro filtro, int pagina, int registros, NpgsqlConnection conexion, out string error)
        {
            return Listar(Tabla, "*", DeEmpresa(filtro, CodigoEmpresa), pagina, registros, conexion, out error);
        }

        public static DataTable getListEmpresaDS(string Tabla, string CodigoEmpresa, string campos, Filtro filtro, int pagina, int registros, NpgsqlConnection conexion, out string error)
        {
            return Listar(Tabla, Columnas(campos), DeEmpresa(filtro, CodigoEmpresa), pagina, registros, conexion, out error);
        }

        public static DataTable getListDSC(string Tabla, Filtro filtro, int pagina, int registros, NpgsqlConnection conexion, out string error)
        {
            return Listar(Tabla, "*", filtro, pagina, registros, conexion, out error);
        }

        /// <summary>
        /// Solo las columnas principales: la clave Id_Tabla y las de nombre o descripción que tenga.
        /// </summary>
        public static DataTable getListCDS(string Tabla, Filtro filtro, int pagina, int registros, NpgsqlConnection conexion, out string error)
        {
            string principales = BaseDatos.Ejecutar(conexion, null, out error, comando => Convert.ToString(BaseDatos.Escalar(comando,
                "SELECT string_agg(quote_ident(column_name), ', ' ORDER BY ordinal_position) FROM information_schema.columns"
                + " WHERE table_schema = current_schema() AND table_name = " + BaseDatos.Valor(comando, Tabla)
                + " AND (column_name = " + BaseDatos.Valor(comando, "Id_" + Tabla)
                + " OR column_name ILIKE '%nombre%' OR column_name ILIKE '%descripcion%')")));
            if (error != "")
                return null;
            return Listar(Tabla, principales, filtro, pagina, registros, conexion, out error);
        }

        public static DataTable getListCDSEmpresa(string Tabla, string CodigoEmpresa, Filtro filtro, int pagina, int registros, NpgsqlConnection conexion, out string error)
        {
            return getListCDS(Tabla, DeEmpresa(filtro, CodigoEmpresa), pagina, registros, conexion, out error);
        }

        /// <summary>
        /// sql es la condición del llamador y se usa tal como llega.
        /// </summary>
        public static DataTable getListSTablaCriterio(string Tabla, NpgsqlConnection conexion, string sql, out string error)
        {
            return BaseDatos.Ejecutar(conexion, null, out error, comando =>
                BaseDatos.Tabla(comando, "SELECT * FROM " + BaseDatos.Cita(Tabla) + " WHERE " + sql, 0, 0));
        }

        /// <summary>
        /// sql es la consulta del llamador y se usa tal como llega.
        /// </summary>
        public static DataTable getListDSCustom(string sql, int pagina, int registros, NpgsqlConnection conexion, out string error)
        {
            return BaseDatos.Ejecutar(conexion, null, out error, comando => BaseDatos.Tabla(comando, sql, pagina, registros));
        }

        public static long GetMaxCampo(string Tabla, string Campo, NpgsqlConnection conexion, out string error)
        {
            return GetMaxCampo(Tabla, Campo, conexion, null, out error);
        }

        /// <summary>
        /// El mayor valor de Campo, 0 si la tabla está vacía.
        /// </summary>
        public static long GetMaxCampo(string Tabla, string Campo, NpgsqlConnection conexion, NpgsqlTransaction transaccion, out string error)
        {
            return BaseDatos.Ejecutar(conexion, transaccion, out error, comando => Convert.ToInt64(BaseDatos.Escalar(comando,
                "SELECT COALESCE(MAX(" + BaseDatos.Cita(Campo) + "), 0) FROM " + BaseDatos.Cita(Tabla))));
        }

        /// <summary>
        /// El mayor valor de Campo entre las filas del filtro, como texto; "" si no hay filas.
        /// </summary>
        public static string GetMaxCampoString(string Tabla, string Campo, Filtro filtro, NpgsqlConnection conexion, out string error)
        {
            return BaseDatos.Ejecutar(conexion, null, out error, comando => Convert.ToString(BaseDatos.Escalar(comando,
                "SELECT MAX(" + BaseDatos.Cita(Campo) + ")::text FROM " + BaseDatos.Cita(Tabla) + BaseDatos.Donde(filtro, comando))));
        }

        /// <summary>
        /// El menor valor de Campo entre las filas del filtro, 0 si no hay filas.
        /// </summary>
        public static long GetMinCampo(string Tabla, string Campo, Filtro filtro, NpgsqlConnection conexion, out string error)
        {
            return BaseDatos.Ejecutar(conexion, null, out error, comando => Convert.ToInt64(BaseDatos.Escalar(comando,
                "SELECT COALESCE(MIN(" + BaseDatos.Cita(Campo) + "), 0) FROM " + BaseDatos.Cita(Tabla) + BaseDatos.Donde(filtro, comando))));
        }

        /// <summary>
        /// Dato convertido por la base al tipo SQL TipoDato, como texto. El nombre del tipo se
        /// valida primero como regtype, así solo un nombre de tipo llega al texto del CAST.
        /// </summary>
        public static string GetCasteoSQL(string Dato, string TipoDato, NpgsqlConnection conexion, out string error)
        {
            return BaseDatos.Ejecutar(conexion, null, out error, comando =>
            {
                BaseDatos.Escalar(comando, "SELECT " + BaseDatos.Valor(comando, TipoDato) + "::regtype");
                comando.Parameters.Clear();
                return Convert.ToString(BaseDatos.Escalar(comando, "SELECT CAST(" + BaseDatos.Valor(comando, Dato) + " AS " + TipoDato + ")::text"));
            });
        }

        /// <summary>
        /// Campo como debe escribirlo el SQL: entre comillas si la base lo reserva, tal cual si no.
        /// </summary>
        public static string GetPalabraReservadaFormato(string Tabla, string Campo, Filtro filtro, NpgsqlConnection conexion, out string error)
        {
            return BaseDatos.Ejecutar(conexion, null, out error, comando => Convert.ToBoolean(BaseDatos.Escalar(comando,
                "SELECT EXISTS (SELECT 1 FROM pg_get_keywords() WHERE catcode IN ('R', 'T') AND word = lower(" + BaseDatos.Valor(comando, Campo) + "))"))
                ? BaseDatos.Cita(Campo) : Campo);
        }
    }
}
