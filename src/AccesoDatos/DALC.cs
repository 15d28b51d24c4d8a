/*
 * Gives every entity type the same table access through reflection. The table name comes from T's
 * class name, and the columns come from the names of TElemento; both are read once per closed
 * generic type. Reads build SELECT * plus the WHERE from Filtro, and writes build INSERT, UPDATE
 * or DELETE with every value as an @p parameter. Each public method runs inside
 * BaseDatos.Ejecutar, so a failure gives null for lists and tables or 0 for counts, with the
 * message in error.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using Npgsql;

namespace AccesoDatos
{
    /// <summary>
    /// Acceso a la tabla de la entidad T: la tabla se llama como la clase y tiene una columna por
    /// cada campo de TElemento. Las clases XxxDALC heredan de aquí sus métodos estáticos.
    /// </summary>
    public class DALC<T, TElemento> where T : Entidad<TElemento>, new() where TElemento : struct, Enum
    {
        /// <summary>
        /// The name is quoted so it keeps its case: Factura becomes "Factura", and the table must
        /// exist with exactly that spelling.
        /// </summary>
        private static readonly string tabla = BaseDatos.Cita(typeof(T).Name);
        /// <summary>
        /// Enum order sets the column order of INSERT and UPDATE. Each name must be both a public
        /// property of T and a column of the table, or GetProperty returns null and the call fails
        /// inside Ejecutar.
        /// </summary>
        private static readonly List<string> campos = new T().getCampos();

        private static DataTable Leer(NpgsqlCommand comando, Filtro filtro, int pagina, int registros)
        {
            return BaseDatos.Tabla(comando, "SELECT * FROM " + tabla + BaseDatos.Donde(filtro, comando), pagina, registros);
        }

        /// <summary>
        /// A column that comes back NULL is skipped, so its property keeps its default (0, false or
        /// null). SetValue does no conversion, so each column must read back as the property's
        /// exact CLR type, such as Int64 for a long.
        /// </summary>
        private static T Llenar(DataRow fila)
        {
            T entidad = new T();
            foreach (string campo in campos)
                if (fila[campo] != DBNull.Value)
                    typeof(T).GetProperty(campo).SetValue(entidad, fila[campo]);
            return entidad;
        }

        private static object Valor(T entidad, string campo)
        {
            return typeof(T).GetProperty(campo).GetValue(entidad);
        }

        /// <summary>
        /// A query with no rows gives an empty list; only a failure gives null.
        /// </summary>
        public static List<T> getListS(Filtro filtro, int pagina, int registros, NpgsqlConnection conexion, NpgsqlTransaction transaccion, out string error)
        {
            return BaseDatos.Ejecutar(conexion, transaccion, out error, comando =>
                Leer(comando, filtro, pagina, registros).Rows.Cast<DataRow>().Select(Llenar).ToList());
        }

        public static DataTable getListDS(Filtro filtro, int pagina, int registros, NpgsqlConnection conexion, NpgsqlTransaction transaccion, out string error)
        {
            return BaseDatos.Ejecutar(conexion, transaccion, out error, comando => Leer(comando, filtro, pagina, registros));
        }

        /// <summary>
        /// La primera fila que cumple el filtro, en el orden de la clave, o null si no hay ninguna.
        /// </summary>
        public static T getElementS(Filtro filtro, NpgsqlConnection conexion, NpgsqlTransaction transaccion, out string error)
        {
            // Page 1 with 1 record becomes LIMIT 1 OFFSET 0. A null result means either no match
            // or a failure, and error tells them apart.
            List<T> lista = getListS(filtro, 1, 1, conexion, transaccion, out error);
            return lista == null ? null : lista.FirstOrDefault();
        }

        public static long createS(T entidad, NpgsqlConnection conexion, out string error)
        {
            return createS(entidad, conexion, null, out error);
        }

        /// <summary>
        /// Inserta cada campo tal como viene, la clave incluida, y devuelve las filas escritas.
        /// </summary>
        public static long createS(T entidad, NpgsqlConnection conexion, NpgsqlTransaction transaccion, out string error)
        {
            // For Empresa this gives INSERT INTO "Empresa" ("Id_Empresa", "Activo") VALUES (@p0,
            // @p1), and a null string property goes as NULL.
            return BaseDatos.Ejecutar(conexion, transaccion, out error, comando =>
                BaseDatos.Filas(comando, "INSERT INTO " + tabla + " (" + string.Join(", ", campos.Select(BaseDatos.Cita))
                    + ") VALUES (" + string.Join(", ", campos.Select(campo => BaseDatos.Valor(comando, Valor(entidad, campo)))) + ")"));
        }

        public static long updateS(T entidad, Filtro filtro, NpgsqlConnection conexion, out string error)
        {
            return updateS(entidad, filtro, conexion, null, out error);
        }

        /// <summary>
        /// Escribe todos los campos de la entidad en las filas del filtro; devuelve cuántas cambió.
        /// </summary>
        public static long updateS(T entidad, Filtro filtro, NpgsqlConnection conexion, NpgsqlTransaction transaccion, out string error)
        {
            return BaseDatos.Ejecutar(conexion, transaccion, out error, comando =>
            {
                // Every column is assigned, the key included, so a property left at its default
                // overwrites the stored value. Updating a Factura that has only Id_Factura and
                // Tipo set writes Numero 0 and CUFE NULL.
                string asignaciones = string.Join(", ", campos.Select(campo => BaseDatos.Cita(campo) + " = " + BaseDatos.Valor(comando, Valor(entidad, campo))));
                // A null or empty filter adds no WHERE, so the UPDATE then writes every row of the
                // table.
                return BaseDatos.Filas(comando, "UPDATE " + tabla + " SET " + asignaciones + BaseDatos.Donde(filtro, comando));
            });
        }

        public static long deleteS(Filtro filtro, NpgsqlConnection conexion, out string error)
        {
            return deleteS(filtro, conexion, null, out error);
        }

        public static long deleteS(Filtro filtro, NpgsqlConnection conexion, NpgsqlTransaction transaccion, out string error)
        {
            // A null or empty filter deletes every row, and the result counts them.
            return BaseDatos.Ejecutar(conexion, transaccion, out error, comando =>
                BaseDatos.Filas(comando, "DELETE FROM " + tabla + BaseDatos.Donde(filtro, comando)));
        }
    }

    /// <summary>
    /// Each subclass only binds an entity and its Elemento enum; this one works on the table
    /// "Empresa".
    /// </summary>
    public class EmpresaDALC : DALC<Empresa, Empresa.Elemento> { }
    public class TerceroDALC : DALC<Tercero, Tercero.Elemento> { }
    public class PaisDALC : DALC<Pais, Pais.Elemento> { }
    public class TipoDocumentoDALC : DALC<TipoDocumento, TipoDocumento.Elemento> { }
    public class ParametroDALC : DALC<Parametro, Parametro.Elemento> { }
    public class ResolucionFacturacionDALC : DALC<ResolucionFacturacion, ResolucionFacturacion.Elemento> { }
    public class FacturaDALC : DALC<Factura, Factura.Elemento> { }
    public class DetalleFacturaDALC : DALC<DetalleFactura, DetalleFactura.Elemento> { }
    public class FacturaImpuestoDALC : DALC<FacturaImpuesto, FacturaImpuesto.Elemento> { }
    public class FacturaDevolucionDALC : DALC<FacturaDevolucion, FacturaDevolucion.Elemento> { }
    public class FacturaElectronicaDALC : DALC<FacturaElectronica, FacturaElectronica.Elemento> { }
    public class FacturaEventoDALC : DALC<FacturaEvento, FacturaEvento.Elemento> { }
    public class EventoRadianDALC : DALC<EventoRadian, EventoRadian.Elemento> { }
    public class ReclamoRadianDALC : DALC<ReclamoRadian, ReclamoRadian.Elemento> { }
}
