using System;
using System.Data;
using Npgsql;
using System.Collections.Generic;
using Entidades;

namespace WebFront
{
    /// <summary>
    /// Business layer over FacturaEventoDALC. Each operation has an overload without a transaction,
    /// which passes null, and one that joins the caller's transaction. Errors come back through the
    /// out string.
    /// </summary>
    public class FacturaEventoBl
    {
        /// <summary>
        /// metodo que obtiene una lista con los datos de la FacturaEvento que cumplen con el criterio definito -Lista generica
        /// </summary>
        /// <param name="filtro">variable tipo Filtro con el criterio para filtrar</param>
        /// <param name="conexion">variable de conexion</param>
        /// <param name="error">retorna mensaje descriptivo si existe algun error</param>
        /// <returns>List</returns>
        public static List<FacturaEvento> ObtenerFacturaEvento(Filtro filtro, NpgsqlConnection conexion, out string error)
        {
            // Passes null as the transaction, so this read runs outside any transaction open on
            // the connection.
            return FacturaEventoDALC.getListS(filtro, 0, 0, conexion, null, out error);
        }
        /// <summary>
        /// metodo que obtiene una lista con los datos de la FacturaEvento que cumplen con el criterio definito-Lista generica
        /// </summary>
        /// <param name="filtro">variable tipo Filtro con los criterios para filtrar</param>
        /// <param name="conexion">variable de conexion</param>
        /// <param name="transaccion">variable de transacion</param>
        /// <param name="error">retorna mensaje descriptivo si existe algun error</param>
        /// <returns>List</returns>
        public static List<FacturaEvento> ObtenerFacturaEvento(Filtro filtro, NpgsqlConnection conexion, NpgsqlTransaction transaccion, out string error)
        {
            // Uses the same 0, 0 arguments as the other reads, so both overloads return the same
            // rows for a given filter.
            return FacturaEventoDALC.getListS(filtro, 0, 0, conexion, transaccion, out error);
        }
        /// <summary>
        /// metodo que obtiene un DataTable con los datos de la FacturaEvento que cumplen con el criterio definito - DataTable
        /// </summary>
        /// <param name="filtro">variable tipo Filtro con el criterio para filtrar</param>
        /// <param name="conexion">variable de conexion</param>
        /// <param name="error">retorna mensaje descriptivo si existe algun error</param>
        /// <returns>DataTable</returns>
        public static DataTable ObtenerFacturaEventoDS(Filtro filtro, NpgsqlConnection conexion, out string error)
        {
            return FacturaEventoDALC.getListDS(filtro, 0, 0, conexion, null, out error);
        }
        /// <summary>
        /// metodo que obtiene un DataTable con los datos de la FacturaEvento que cumplen con el criterio definito - DataTable
        /// </summary>
        /// <param name="filtro">variable tipo Filtro con los criterios para filtrar</param>
        /// <param name="conexion">variable de conexion</param>
        /// <param name="transaccion">variable de transacion</param>
        /// <param name="error">retorna mensaje descriptivo si existe algun error</param>
        /// <returns>DataTable</returns>
        public static DataTable ObtenerFacturaEventoDS(Filtro filtro, NpgsqlConnection conexion, NpgsqlTransaction transaccion, out string error)
        {
            return FacturaEventoDALC.getListDS(filtro, 0, 0, conexion, transaccion, out error);
        }
        /// <summary>
        /// metodo que obtiene la FacturaEvento que cumple con el criterio definitoo
        /// </summary>
        /// <param name="filtro">variable tipo Filtro</param>
        /// <param name="conexion">variable de conexion</param>
        /// <param name="error">retorna mensaje descriptivo si existe algun error</param>
        /// <returns>FacturaEvento</returns>
        public static FacturaEvento ObtenerFacturaEventoE(Filtro filtro, NpgsqlConnection conexion, out string error)
        {
            // Single-record read. What happens when nothing or more than one row matches is
            // decided by getElementS.
            return FacturaEventoDALC.getElementS(filtro, conexion, null, out error);
        }
        /// <summary>
        /// metodo que obtiene la FacturaEvento que cumple con el criterio definitoo
        /// </summary>
        /// <param name="filtro">variable tipo Filtro</param>
        /// <param name="conexion">variable de conexion</param>
        /// <param name="transaccion">variable de transacion</param>
        /// <param name="error">retorna mensaje descriptivo si existe algun error</param>
        /// <returns>FacturaEvento</returns>
        public static FacturaEvento ObtenerFacturaEventoE(Filtro filtro, NpgsqlConnection conexion, NpgsqlTransaction transaccion, out string error)
        {
            return FacturaEventoDALC.getElementS(filtro, conexion, transaccion, out error);
        }
        /// <summary>
        /// metodo que permite agregar una nuevo registro en la tabla FacturaEvento
        /// </summary>
        /// <param name="TFacturaEvento">variable tipo FacturaEvento</param>
        /// <param name="conexion">variable de conexion</param>
        /// <param name="error">retorna mensaje descriptivo si existe algun error</param>
        /// <returns>long</returns>
        public static long AgregarFacturaEvento(FacturaEvento TFacturaEvento, NpgsqlConnection conexion, out string error)
        {
            // The returned long comes from createS unchanged.
            return FacturaEventoDALC.createS(TFacturaEvento, conexion, out error);
        }
        /// <summary>
        /// metodo que permite agregar una nuevo registro en la tabla FacturaEvento
        /// </summary>
        /// <param name="TFacturaEvento">variable tipo FacturaEvento</param>
        /// <param name="conexion">variable de conexion</param>
        /// <param name="transaccion">variable de transccion</param>
        /// <param name="error">retorna mensaje descriptivo si existe algun error</param>
        /// <returns>long</returns>
        public static long AgregarFacturaEvento(FacturaEvento TFacturaEvento, NpgsqlConnection conexion, NpgsqlTransaction transaccion, out string error)
        {
            return FacturaEventoDALC.createS(TFacturaEvento, conexion, transaccion, out error);
        }
        /// <summary>
        /// metodo que permite actualizar un registro en la tabla FacturaEvento
        /// </summary>
        /// <param name="TFacturaEvento">variable tipo FacturaEvento</param>
        /// <param name="conexion">varible de conexion</param>
        /// <param name="error">retorna mensaje descriptivo si existe algun error</param>
        /// <returns>long</returns>
        public static long ActualizarFacturaEvento(FacturaEvento TFacturaEvento, NpgsqlConnection conexion, out string error)
        {
            // The update is keyed only by Id_FacturaEvento, so it must be set on the entity. No
            // other field limits which rows change.
            Filtro filtro = new Filtro();
            filtro.criterios.Add(FacturaEvento.nuevoCriterio(FacturaEvento.Elemento.Id_FacturaEvento, Criterio.EOperadorBinario.Igual, TFacturaEvento.Id_FacturaEvento));
            return FacturaEventoDALC.updateS(TFacturaEvento, filtro, conexion, out error);
        }
        /// <summary>
        /// metodo que permite actualizar un registro en la tabla FacturaEvento
        /// </summary>
        /// <param name="TFacturaEvento">variable tipo FacturaEvento</param>
        /// <param name="conexion">varible de conexion</param>
        /// <param name="transaccion">variable de transaccion</param>
        /// <param name="error">retorna mensaje descriptivo si existe algun error</param>
        /// <returns>long</returns>
        public static long ActualizarFacturaEvento(FacturaEvento TFacturaEvento, NpgsqlConnection conexion, NpgsqlTransaction transaccion, out string error)
        {
            // Same Id-only match, executed inside the caller's transaction.
            Filtro filtro = new Filtro();
            filtro.criterios.Add(FacturaEvento.nuevoCriterio(FacturaEvento.Elemento.Id_FacturaEvento, Criterio.EOperadorBinario.Igual, TFacturaEvento.Id_FacturaEvento));
            return FacturaEventoDALC.updateS(TFacturaEvento, filtro, conexion, transaccion, out error);
        }
        /// <summary>
        /// metodo que permite eliminar un registro en la tabla FacturaEvento
        /// </summary>
        /// <param name="TFacturaEvento">variable tipo FacturaEvento</param>
        /// <param name="conexion">varible de conexion</param>
        /// <param name="error">retorna mensaje descriptivo si existe algun error</param>
        /// <returns>long</returns>
        public static long EliminarFacturaEvento(FacturaEvento TFacturaEvento, NpgsqlConnection conexion, out string error)
        {
            // Only the Id is used. The rest of the entity is ignored when choosing the row to
            // delete.
            Filtro filtro = new Filtro();
            filtro.criterios.Add(FacturaEvento.nuevoCriterio(FacturaEvento.Elemento.Id_FacturaEvento, Criterio.EOperadorBinario.Igual, TFacturaEvento.Id_FacturaEvento));
            return FacturaEventoDALC.deleteS(filtro, conexion, out error);
        }
        /// <summary>
        /// metodo que permite eliminar un registro en la tabla FacturaEvento
        /// </summary>
        /// <param name="TFacturaEvento">variable tipo FacturaEvento</param>
        /// <param name="conexion">varible de conexion</param>
        /// <param name="transaccion">variable de transaccion</param>
        /// <param name="error">retorna mensaje descriptivo si existe algun error</param>
        /// <returns>long</returns>
        public static long EliminarFacturaEvento(FacturaEvento TFacturaEvento, NpgsqlConnection conexion, NpgsqlTransaction transaccion, out string error)
        {
            Filtro filtro = new Filtro();
            filtro.criterios.Add(FacturaEvento.nuevoCriterio(FacturaEvento.Elemento.Id_FacturaEvento, Criterio.EOperadorBinario.Igual, TFacturaEvento.Id_FacturaEvento));
            return FacturaEventoDALC.deleteS(filtro, conexion, transaccion, out error);
        }
        /// <summary>
        /// metodo que permite eliminar mas de un registro en la tabla FacturaEvento
        /// </summary>
        public static long EliminarTodoFacturaEvento(Filtro filtro, NpgsqlConnection conexion, out string error)
        {
            // The scope of the deletion is exactly the caller's filter. This layer adds no
            // criterion of its own.
            return FacturaEventoDALC.deleteS(filtro, conexion, out error);
        }
        /// <summary>
        /// metodo que permite eliminar mas de un registro en la tabla FacturaEvento
        /// </summary>
        public static long EliminarTodoFacturaEvento(Filtro filtro, NpgsqlConnection conexion, NpgsqlTransaction transaccion, out string error)
        {
            return FacturaEventoDALC.deleteS(filtro, conexion, transaccion, out error);
        }

        /// <summary>
        /// metodo que obtiene un DataTable con los datos de la FacturaEvento que cumplen con el criterio definito - DataTable
        /// </summary>
        /// <param name="filtro">variable tipo Filtro con el criterio para filtrar</param>
        /// <param name="conexion">variable de conexion</param>
        /// <param name="error">retorna mensaje descriptivo si existe algun error</param>
        /// <returns>DataTable</returns>
        public static DataTable ObtenerFacturaEventoCombo(Filtro filtro, NpgsqlConnection conexion, out string error)
        {
            // A null filter is replaced so the Activo criterion can be appended.
            if (filtro == null)
                filtro = new Filtro();
            // Adds Activo = 1 to the caller's own Filtro instance. Reusing it repeats or carries
            // over this criterion.
            filtro.criterios.Add(FacturaEvento.nuevoCriterio(FacturaEvento.Elemento.Activo, Criterio.EOperadorBinario.Igual, 1));
            DataTable dt = FacturaEventoDALC.getListDS(filtro, 0, 0, conexion, null, out error);
            FacturaEvento tabla = new FacturaEvento();
            List<string> campos = tabla.getCampos();
            // Sorts by "Orden" only when FacturaEvento declares that field.
            if (campos.Contains("Orden"))
            {
                DataView dv = dt.DefaultView;
                dv.Sort = "Orden";
                // ToTable copies the rows in view order. Without it the sort would not show in the
                // returned table.
                dt = dv.ToTable();
            }
            return dt;
        }


        /// <summary>
        /// metodo que obtiene una lista con los datos de la FacturaEvento que cumplen con el criterio definito-Lista generica
        /// </summary>
        /// <param name="filtro">variable tipo Filtro con el criterio para filtrar</param>
        /// <param name="conexion">variable de conexion</param>
        /// <returns>List</returns>
        public static List<FacturaEvento> ObtenerFacturaEventoReporte(Filtro filtro, NpgsqlConnection conexion)
        {
            // Discards the error, so a failure reads like an empty result.
            string error = string.Empty;
            return FacturaEventoDALC.getListS(filtro, 0, 0, conexion, null, out error);
        }
        /// <summary>
        /// metodo que obtiene un DataTable con los datos de la FacturaEvento que cumplen con el criterio definito - DataTable
        /// </summary>
        /// <param name="filtro">variable tipo Filtro con el criterio para filtrar</param>
        /// <param name="conexion">variable de conexion</param>
        /// <returns>DataTable</returns>
        public static DataTable ObtenerFacturaEventoDSReporte(Filtro filtro, NpgsqlConnection conexion)
        {
            string error = string.Empty;
            return FacturaEventoDALC.getListDS(filtro, 0, 0, conexion, null, out error);
        }
    }
}
