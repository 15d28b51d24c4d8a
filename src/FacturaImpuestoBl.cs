using System;
using System.Data;
using Npgsql;
using System.Collections.Generic;
using Entidades;

namespace WebFront
{
    /// <summary>
    /// Business layer over FacturaImpuestoDALC. Each operation has a plain overload, which passes a
    /// null transaction, and a transactional one. Errors are reported through the out string.
    /// </summary>
    public class FacturaImpuestoBl
    {
        /// <summary>
        /// metodo que obtiene una lista con los datos de la FacturaImpuesto que cumplen con el criterio definito -Lista generica
        /// </summary>
        /// <param name="filtro">variable tipo Filtro con el criterio para filtrar</param>
        /// <param name="conexion">variable de conexion</param>
        /// <param name="error">retorna mensaje descriptivo si existe algun error</param>
        /// <returns>List</returns>
        public static List<FacturaImpuesto> ObtenerFacturaImpuesto(Filtro filtro, NpgsqlConnection conexion, out string error)
        {
            // Passes null as the transaction, so this read is separate from any transaction on the
            // connection.
            return FacturaImpuestoDALC.getListS(filtro, 0, 0, conexion, null, out error);
        }
        /// <summary>
        /// metodo que obtiene una lista con los datos de la FacturaImpuesto que cumplen con el criterio definito-Lista generica
        /// </summary>
        /// <param name="filtro">variable tipo Filtro con los criterios para filtrar</param>
        /// <param name="conexion">variable de conexion</param>
        /// <param name="transaccion">variable de transacion</param>
        /// <param name="error">retorna mensaje descriptivo si existe algun error</param>
        /// <returns>List</returns>
        public static List<FacturaImpuesto> ObtenerFacturaImpuesto(Filtro filtro, NpgsqlConnection conexion, NpgsqlTransaction transaccion, out string error)
        {
            // Keeps the same 0, 0 arguments as the non-transactional read, so results match
            // between overloads.
            return FacturaImpuestoDALC.getListS(filtro, 0, 0, conexion, transaccion, out error);
        }
        /// <summary>
        /// metodo que obtiene un DataTable con los datos de la FacturaImpuesto que cumplen con el criterio definito - DataTable
        /// </summary>
        /// <param name="filtro">variable tipo Filtro con el criterio para filtrar</param>
        /// <param name="conexion">variable de conexion</param>
        /// <param name="error">retorna mensaje descriptivo si existe algun error</param>
        /// <returns>DataTable</returns>
        public static DataTable ObtenerFacturaImpuestoDS(Filtro filtro, NpgsqlConnection conexion, out string error)
        {
            return FacturaImpuestoDALC.getListDS(filtro, 0, 0, conexion, null, out error);
        }
        /// <summary>
        /// metodo que obtiene un DataTable con los datos de la FacturaImpuesto que cumplen con el criterio definito - DataTable
        /// </summary>
        /// <param name="filtro">variable tipo Filtro con los criterios para filtrar</param>
        /// <param name="conexion">variable de conexion</param>
        /// <param name="transaccion">variable de transacion</param>
        /// <param name="error">retorna mensaje descriptivo si existe algun error</param>
        /// <returns>DataTable</returns>
        public static DataTable ObtenerFacturaImpuestoDS(Filtro filtro, NpgsqlConnection conexion, NpgsqlTransaction transaccion, out string error)
        {
            return FacturaImpuestoDALC.getListDS(filtro, 0, 0, conexion, transaccion, out error);
        }
        /// <summary>
        /// metodo que obtiene la FacturaImpuesto que cumple con el criterio definitoo
        /// </summary>
        /// <param name="filtro">variable tipo Filtro</param>
        /// <param name="conexion">variable de conexion</param>
        /// <param name="error">retorna mensaje descriptivo si existe algun error</param>
        /// <returns>FacturaImpuesto</returns>
        public static FacturaImpuesto ObtenerFacturaImpuestoE(Filtro filtro, NpgsqlConnection conexion, out string error)
        {
            // Single-record read. Its behaviour on zero or several matches belongs to getElementS.
            return FacturaImpuestoDALC.getElementS(filtro, conexion, null, out error);
        }
        /// <summary>
        /// metodo que obtiene la FacturaImpuesto que cumple con el criterio definitoo
        /// </summary>
        /// <param name="filtro">variable tipo Filtro</param>
        /// <param name="conexion">variable de conexion</param>
        /// <param name="transaccion">variable de transacion</param>
        /// <param name="error">retorna mensaje descriptivo si existe algun error</param>
        /// <returns>FacturaImpuesto</returns>
        public static FacturaImpuesto ObtenerFacturaImpuestoE(Filtro filtro, NpgsqlConnection conexion, NpgsqlTransaction transaccion, out string error)
        {
            return FacturaImpuestoDALC.getElementS(filtro, conexion, transaccion, out error);
        }
        /// <summary>
        /// metodo que permite agregar una nuevo registro en la tabla FacturaImpuesto
        /// </summary>
        /// <param name="TFacturaImpuesto">variable tipo FacturaImpuesto</param>
        /// <param name="conexion">variable de conexion</param>
        /// <param name="error">retorna mensaje descriptivo si existe algun error</param>
        /// <returns>long</returns>
        public static long AgregarFacturaImpuesto(FacturaImpuesto TFacturaImpuesto, NpgsqlConnection conexion, out string error)
        {
            // Returns createS's result unchanged. No Id is prepared here.
            return FacturaImpuestoDALC.createS(TFacturaImpuesto, conexion, out error);
        }
        /// <summary>
        /// metodo que permite agregar una nuevo registro en la tabla FacturaImpuesto
        /// </summary>
        /// <param name="TFacturaImpuesto">variable tipo FacturaImpuesto</param>
        /// <param name="conexion">variable de conexion</param>
        /// <param name="transaccion">variable de transccion</param>
        /// <param name="error">retorna mensaje descriptivo si existe algun error</param>
        /// <returns>long</returns>
        public static long AgregarFacturaImpuesto(FacturaImpuesto TFacturaImpuesto, NpgsqlConnection conexion, NpgsqlTransaction transaccion, out string error)
        {
            return FacturaImpuestoDALC.createS(TFacturaImpuesto, conexion, transaccion, out error);
        }
        /// <summary>
        /// metodo que permite actualizar un registro en la tabla FacturaImpuesto
        /// </summary>
        /// <param name="TFacturaImpuesto">variable tipo FacturaImpuesto</param>
        /// <param name="conexion">varible de conexion</param>
        /// <param name="error">retorna mensaje descriptivo si existe algun error</param>
        /// <returns>long</returns>
        public static long ActualizarFacturaImpuesto(FacturaImpuesto TFacturaImpuesto, NpgsqlConnection conexion, out string error)
        {
            // Matches only on Id_FacturaImpuesto. The entity must carry the Id of the row to
            // update.
            Filtro filtro = new Filtro();
            filtro.criterios.Add(FacturaImpuesto.nuevoCriterio(FacturaImpuesto.Elemento.Id_FacturaImpuesto, Criterio.EOperadorBinario.Igual, TFacturaImpuesto.Id_FacturaImpuesto));
            return FacturaImpuestoDALC.updateS(TFacturaImpuesto, filtro, conexion, out error);
        }
        /// <summary>
        /// metodo que permite actualizar un registro en la tabla FacturaImpuesto
        /// </summary>
        /// <param name="TFacturaImpuesto">variable tipo FacturaImpuesto</param>
        /// <param name="conexion">varible de conexion</param>
        /// <param name="transaccion">variable de transaccion</param>
        /// <param name="error">retorna mensaje descriptivo si existe algun error</param>
        /// <returns>long</returns>
        public static long ActualizarFacturaImpuesto(FacturaImpuesto TFacturaImpuesto, NpgsqlConnection conexion, NpgsqlTransaction transaccion, out string error)
        {
            // Same Id-only match, inside the caller's transaction.
            Filtro filtro = new Filtro();
            filtro.criterios.Add(FacturaImpuesto.nuevoCriterio(FacturaImpuesto.Elemento.Id_FacturaImpuesto, Criterio.EOperadorBinario.Igual, TFacturaImpuesto.Id_FacturaImpuesto));
            return FacturaImpuestoDALC.updateS(TFacturaImpuesto, filtro, conexion, transaccion, out error);
        }
        /// <summary>
        /// metodo que permite eliminar un registro en la tabla FacturaImpuesto
        /// </summary>
        /// <param name="TFacturaImpuesto">variable tipo FacturaImpuesto</param>
        /// <param name="conexion">varible de conexion</param>
        /// <param name="error">retorna mensaje descriptivo si existe algun error</param>
        /// <returns>long</returns>
        public static long EliminarFacturaImpuesto(FacturaImpuesto TFacturaImpuesto, NpgsqlConnection conexion, out string error)
        {
            // Deletion uses only the entity's Id. Other field values are ignored.
            Filtro filtro = new Filtro();
            filtro.criterios.Add(FacturaImpuesto.nuevoCriterio(FacturaImpuesto.Elemento.Id_FacturaImpuesto, Criterio.EOperadorBinario.Igual, TFacturaImpuesto.Id_FacturaImpuesto));
            return FacturaImpuestoDALC.deleteS(filtro, conexion, out error);
        }
        /// <summary>
        /// metodo que permite eliminar un registro en la tabla FacturaImpuesto
        /// </summary>
        /// <param name="TFacturaImpuesto">variable tipo FacturaImpuesto</param>
        /// <param name="conexion">varible de conexion</param>
        /// <param name="transaccion">variable de transaccion</param>
        /// <param name="error">retorna mensaje descriptivo si existe algun error</param>
        /// <returns>long</returns>
        public static long EliminarFacturaImpuesto(FacturaImpuesto TFacturaImpuesto, NpgsqlConnection conexion, NpgsqlTransaction transaccion, out string error)
        {
            Filtro filtro = new Filtro();
            filtro.criterios.Add(FacturaImpuesto.nuevoCriterio(FacturaImpuesto.Elemento.Id_FacturaImpuesto, Criterio.EOperadorBinario.Igual, TFacturaImpuesto.Id_FacturaImpuesto));
            return FacturaImpuestoDALC.deleteS(filtro, conexion, transaccion, out error);
        }
        /// <summary>
        /// metodo que permite eliminar mas de un registro en la tabla FacturaImpuesto
        /// </summary>
        public static long EliminarTodoFacturaImpuesto(Filtro filtro, NpgsqlConnection conexion, out string error)
        {
            // Deletes every row matching the caller's filter. No extra criterion limits the scope.
            return FacturaImpuestoDALC.deleteS(filtro, conexion, out error);
        }
        /// <summary>
        /// metodo que permite eliminar mas de un registro en la tabla FacturaImpuesto
        /// </summary>
        public static long EliminarTodoFacturaImpuesto(Filtro filtro, NpgsqlConnection conexion, NpgsqlTransaction transaccion, out string error)
        {
            return FacturaImpuestoDALC.deleteS(filtro, conexion, transaccion, out error);
        }

        /// <summary>
        /// metodo que obtiene un DataTable con los datos de la FacturaImpuesto que cumplen con el criterio definito - DataTable
        /// </summary>
        /// <param name="filtro">variable tipo Filtro con el criterio para filtrar</param>
        /// <param name="conexion">variable de conexion</param>
        /// <param name="error">retorna mensaje descriptivo si existe algun error</param>
        /// <returns>DataTable</returns>
        public static DataTable ObtenerFacturaImpuestoCombo(Filtro filtro, NpgsqlConnection conexion, out string error)
        {
            // A null filter is replaced so the Activo criterion can be added.
            if (filtro == null)
                filtro = new Filtro();
            // Mutates the passed Filtro. A second call with the same object adds Activo = 1 again.
            filtro.criterios.Add(FacturaImpuesto.nuevoCriterio(FacturaImpuesto.Elemento.Activo, Criterio.EOperadorBinario.Igual, 1));
            DataTable dt = FacturaImpuestoDALC.getListDS(filtro, 0, 0, conexion, null, out error);
            FacturaImpuesto tabla = new FacturaImpuesto();
            List<string> campos = tabla.getCampos();
            // Sorts only if FacturaImpuesto declares an "Orden" field.
            if (campos.Contains("Orden"))
            {
                DataView dv = dt.DefaultView;
                dv.Sort = "Orden";
                // ToTable materialises the sorted view as a new table.
                dt = dv.ToTable();
            }
            return dt;
        }


        /// <summary>
        /// metodo que obtiene una lista con los datos de la FacturaImpuesto que cumplen con el criterio definito-Lista generica
        /// </summary>
        /// <param name="filtro">variable tipo Filtro con el criterio para filtrar</param>
        /// <param name="conexion">variable de conexion</param>
        /// <returns>List</returns>
        public static List<FacturaImpuesto> ObtenerFacturaImpuestoReporte(Filtro filtro, NpgsqlConnection conexion)
        {
            // The error is thrown away, so callers cannot tell a failure from no rows.
            string error = string.Empty;
            return FacturaImpuestoDALC.getListS(filtro, 0, 0, conexion, null, out error);
        }
        /// <summary>
        /// metodo que obtiene un DataTable con los datos de la FacturaImpuesto que cumplen con el criterio definito - DataTable
        /// </summary>
        /// <param name="filtro">variable tipo Filtro con el criterio para filtrar</param>
        /// <param name="conexion">variable de conexion</param>
        /// <returns>DataTable</returns>
        public static DataTable ObtenerFacturaImpuestoDSReporte(Filtro filtro, NpgsqlConnection conexion)
        {
            string error = string.Empty;
            return FacturaImpuestoDALC.getListDS(filtro, 0, 0, conexion, null, out error);
        }
    }
}
