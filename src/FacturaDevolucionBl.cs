/*
 * Exposes static FacturaDevolucion operations that delegate to FacturaDevolucionDALC, keeping no
 * state between calls. The connection and any transaction come from the caller, and nothing here
 * opens, commits or closes them. FacturaCustomBl reads this entity by Id_FacturaGenerada through
 * ObtenerFacturaDevolucionDS, while updates and single deletes here key on Id_FacturaDevolucion.
 * Apart from the combo's Activo criterion and Orden sort, results are those of the data layer. The
 * error string is passed back except in the report methods.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Data;
using AccesoDatos;
using Npgsql;
using Entidades;
namespace WebFront
{
    public class FacturaDevolucionBl
    {
        public static List<FacturaDevolucion> ObtenerFacturaDevolucion(Filtro filtro, NpgsqlConnection conexion, out string error)
        {
            return FacturaDevolucionDALC.getListS(filtro, 0, 0, conexion, null, out error);
        }
        /// <summary>
        /// Forwards transaccion where the overload above passes null; the filter and the fixed 0, 0
        /// arguments are unchanged.
        /// </summary>
        public static List<FacturaDevolucion> ObtenerFacturaDevolucion(Filtro filtro, NpgsqlConnection conexion, NpgsqlTransaction transaccion, out string error)
        {
            return FacturaDevolucionDALC.getListS(filtro, 0, 0, conexion, transaccion, out error);
        }
        /// <summary>
        /// DataTable read used by FacturaCustomBl.ConvertirDataSet with an Id_FacturaGenerada
        /// filter; a non-null result becomes that set's FacturaDevolucion table.
        /// </summary>
        public static DataTable ObtenerFacturaDevolucionDS(Filtro filtro, NpgsqlConnection conexion, out string error)
        {
            return FacturaDevolucionDALC.getListDS(filtro, 0, 0, conexion, null, out error);
        }
        public static DataTable ObtenerFacturaDevolucionDS(Filtro filtro, NpgsqlConnection conexion, NpgsqlTransaction transaccion, out string error)
        {
            return FacturaDevolucionDALC.getListDS(filtro, 0, 0, conexion, transaccion, out error);
        }
        /// <summary>
        /// Element read through getElementS with no transaction; the filter is passed as received.
        /// </summary>
        public static FacturaDevolucion ObtenerFacturaDevolucionE(Filtro filtro, NpgsqlConnection conexion, out string error)
        {
            return FacturaDevolucionDALC.getElementS(filtro, conexion, null, out error);
        }
        public static FacturaDevolucion ObtenerFacturaDevolucionE(Filtro filtro, NpgsqlConnection conexion, NpgsqlTransaction transaccion, out string error)
        {
            return FacturaDevolucionDALC.getElementS(filtro, conexion, transaccion, out error);
        }
        public static long AgregarFacturaDevolucion(FacturaDevolucion TFacturaDevolucion, NpgsqlConnection conexion, out string error)
        {
            return FacturaDevolucionDALC.createS(TFacturaDevolucion, conexion, out error);
        }
        /// <summary>
        /// Insert on the caller's transaction, returning createS's long value unchanged.
        /// </summary>
        public static long AgregarFacturaDevolucion(FacturaDevolucion TFacturaDevolucion, NpgsqlConnection conexion, NpgsqlTransaction transaccion, out string error)
        {
            return FacturaDevolucionDALC.createS(TFacturaDevolucion, conexion, transaccion, out error);
        }
        public static long ActualizarFacturaDevolucion(FacturaDevolucion TFacturaDevolucion, NpgsqlConnection conexion, out string error)
        {
            Filtro filtro = new Filtro();
            // The filter holds one criterion, Id_FacturaDevolucion equal to the entity's value, so
            // that property selects the row to update.
            filtro.criterios.Add(FacturaDevolucion.nuevoCriterio(FacturaDevolucion.Elemento.Id_FacturaDevolucion, Criterio.EOperadorBinario.Igual, TFacturaDevolucion.Id_FacturaDevolucion));
            return FacturaDevolucionDALC.updateS(TFacturaDevolucion, filtro, conexion, out error);
        }
        public static long ActualizarFacturaDevolucion(FacturaDevolucion TFacturaDevolucion, NpgsqlConnection conexion, NpgsqlTransaction transaccion, out string error)
        {
            Filtro filtro = new Filtro();
            filtro.criterios.Add(FacturaDevolucion.nuevoCriterio(FacturaDevolucion.Elemento.Id_FacturaDevolucion, Criterio.EOperadorBinario.Igual, TFacturaDevolucion.Id_FacturaDevolucion));
            return FacturaDevolucionDALC.updateS(TFacturaDevolucion, filtro, conexion, transaccion, out error);
        }
        public static long EliminarFacturaDevolucion(FacturaDevolucion TFacturaDevolucion, NpgsqlConnection conexion, out string error)
        {
            Filtro filtro = new Filtro();
            // Deletes by the same Id_FacturaDevolucion criterion; no other property of
            // TFacturaDevolucion is read.
            filtro.criterios.Add(FacturaDevolucion.nuevoCriterio(FacturaDevolucion.Elemento.Id_FacturaDevolucion, Criterio.EOperadorBinario.Igual, TFacturaDevolucion.Id_FacturaDevolucion));
            return FacturaDevolucionDALC.deleteS(filtro, conexion, out error);

        }
        public static long EliminarFacturaDevolucion(FacturaDevolucion TFacturaDevolucion, NpgsqlConnection conexion, NpgsqlTransaction transaccion, out string error)
        {
            Filtro filtro = new Filtro();
            filtro.criterios.Add(FacturaDevolucion.nuevoCriterio(FacturaDevolucion.Elemento.Id_FacturaDevolucion, Criterio.EOperadorBinario.Igual, TFacturaDevolucion.Id_FacturaDevolucion));
            return FacturaDevolucionDALC.deleteS(filtro, conexion, transaccion, out error);

        }
        /// <summary>
        /// Bulk delete: the filter supplied by the caller is the only selection passed to deleteS.
        /// </summary>
        public static long EliminarTodoFacturaDevolucion(Filtro filtro, NpgsqlConnection conexion, out string error)
        {
            return FacturaDevolucionDALC.deleteS(filtro, conexion, out error);

        }
        public static long EliminarTodoFacturaDevolucion(Filtro filtro, NpgsqlConnection conexion, NpgsqlTransaction transaccion, out string error)
        {
            return FacturaDevolucionDALC.deleteS(filtro, conexion, transaccion, out error);

        }
        public static DataTable ObtenerFacturaDevolucionCombo(Filtro filtro, NpgsqlConnection conexion, out string error)
        {
            // An absent filter is swapped for an empty one before the Activo criterion is
            // appended.
            if (filtro == null)
                filtro = new Filtro();
            // Adding to filtro.criterios changes the caller's Filtro, so passing the same instance
            // twice yields two Activo criteria.
            filtro.criterios.Add(FacturaDevolucion.nuevoCriterio(FacturaDevolucion.Elemento.Activo, Criterio.EOperadorBinario.Igual, true));
            DataTable dt = FacturaDevolucionDALC.getListDS(filtro, 0, 0, conexion, null, out error);
            FacturaDevolucion temp = new FacturaDevolucion();
            // A new FacturaDevolucion serves only to check getCampos for an Orden field; without
            // one the sort is skipped.
            if (temp.getCampos().Contains("Orden"))
            {
                DataView dv = dt.DefaultView;
                dv.Sort = "Orden";
                // The sorted view becomes a new table, e.g. Orden 4, 2, 9 gives rows in the order
                // 2, 4, 9.
                dt = dv.ToTable();
            }
            return dt;
        }

        /// <summary>
        /// The local error receives getListS's message and is then dropped.
        /// </summary>
        public static List<FacturaDevolucion> ObtenerFacturaDevolucionReporte(Filtro filtro, NpgsqlConnection conexion)
        {
            string error = string.Empty;
            return FacturaDevolucionDALC.getListS(filtro, 0, 0, conexion, null, out error);
        }

        /// <summary>
        /// Same as the list report but returns the DataTable from getListDS; errors are again
        /// discarded.
        /// </summary>
        public static DataTable ObtenerFacturaDevolucionDSReporte(Filtro filtro, NpgsqlConnection conexion)
        {
            string error = string.Empty;
            return FacturaDevolucionDALC.getListDS(filtro, 0, 0, conexion, null, out error);
        }

    }
}
