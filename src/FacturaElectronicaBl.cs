using System;
using System.Data;
using Npgsql;
using System.Collections.Generic;
using Entidades;

namespace WebFront
{
    /// <summary>
    /// Business layer over FacturaElectronicaDALC. Every operation comes in two overloads: one
    /// without a transaction, which passes null, and one that runs inside the caller's transaction.
    /// The outcome is reported through the out error string rather than by throwing.
    /// </summary>
    public class FacturaElectronicaBl
    {
        /// <summary>
        /// metodo que obtiene una lista con los datos de la FacturaElectronica que cumplen con el criterio definito -Lista generica
        /// </summary>
        /// <param name="filtro">variable tipo Filtro con el criterio para filtrar</param>
        /// <param name="conexion">variable de conexion</param>
        /// <param name="error">retorna mensaje descriptivo si existe algun error</param>
        /// <returns>List</returns>
        public static List<FacturaElectronica> ObtenerFacturaElectronica(Filtro filtro, NpgsqlConnection conexion, out string error)
        {
            // Passes null as the transaction, so this read is not part of any transaction the
            // caller may have open on the same connection. Use the overload that takes a
            // transaction when the read must see uncommitted work.
            return FacturaElectronicaDALC.getListS(filtro, 0, 0, conexion, null, out error);
        }
        /// <summary>
        /// metodo que obtiene una lista con los datos de la FacturaElectronica que cumplen con el criterio definito-Lista generica
        /// </summary>
        /// <param name="filtro">variable tipo Filtro con los criterios para filtrar</param>
        /// <param name="conexion">variable de conexion</param>
        /// <param name="transaccion">variable de transacion</param>
        /// <param name="error">retorna mensaje descriptivo si existe algun error</param>
        /// <returns>List</returns>
        public static List<FacturaElectronica> ObtenerFacturaElectronica(Filtro filtro, NpgsqlConnection conexion, NpgsqlTransaction transaccion, out string error)
        {
            // Every list and DataTable read in this class passes 0, 0 for the two numeric
            // arguments. Keep them the same across overloads so both versions return the same
            // rows.
            return FacturaElectronicaDALC.getListS(filtro, 0, 0, conexion, transaccion, out error);
        }
        /// <summary>
        /// metodo que obtiene un DataTable con los datos de la FacturaElectronica que cumplen con el criterio definito - DataTable
        /// </summary>
        /// <param name="filtro">variable tipo Filtro con el criterio para filtrar</param>
        /// <param name="conexion">variable de conexion</param>
        /// <param name="error">retorna mensaje descriptivo si existe algun error</param>
        /// <returns>DataTable</returns>
        public static DataTable ObtenerFacturaElectronicaDS(Filtro filtro, NpgsqlConnection conexion, out string error)
        {
            return FacturaElectronicaDALC.getListDS(filtro, 0, 0, conexion, null, out error);
        }
        /// <summary>
        /// metodo que obtiene un DataTable con los datos de la FacturaElectronica que cumplen con el criterio definito - DataTable
        /// </summary>
        /// <param name="filtro">variable tipo Filtro con los criterios para filtrar</param>
        /// <param name="conexion">variable de conexion</param>
        /// <param name="transaccion">variable de transacion</param>
        /// <param name="error">retorna mensaje descriptivo si existe algun error</param>
        /// <returns>DataTable</returns>
        public static DataTable ObtenerFacturaElectronicaDS(Filtro filtro, NpgsqlConnection conexion, NpgsqlTransaction transaccion, out string error)
        {
            return FacturaElectronicaDALC.getListDS(filtro, 0, 0, conexion, transaccion, out error);
        }
        /// <summary>
        /// metodo que obtiene la FacturaElectronica que cumple con el criterio definitoo
        /// </summary>
        /// <param name="filtro">variable tipo Filtro</param>
        /// <param name="conexion">variable de conexion</param>
        /// <param name="error">retorna mensaje descriptivo si existe algun error</param>
        /// <returns>FacturaElectronica</returns>
        public static FacturaElectronica ObtenerFacturaElectronicaE(Filtro filtro, NpgsqlConnection conexion, out string error)
        {
            // Returns one FacturaElectronica for the filter. Which row is returned, or what is
            // returned when none matches, is decided by getElementS.
            return FacturaElectronicaDALC.getElementS(filtro, conexion, null, out error);
        }
        /// <summary>
        /// metodo que obtiene la FacturaElectronica que cumple con el criterio definitoo
        /// </summary>
        /// <param name="filtro">variable tipo Filtro</param>
        /// <param name="conexion">variable de conexion</param>
        /// <param name="transaccion">variable de transacion</param>
        /// <param name="error">retorna mensaje descriptivo si existe algun error</param>
        /// <returns>FacturaElectronica</returns>
        public static FacturaElectronica ObtenerFacturaElectronicaE(Filtro filtro, NpgsqlConnection conexion, NpgsqlTransaction transaccion, out string error)
        {
            return FacturaElectronicaDALC.getElementS(filtro, conexion, transaccion, out error);
        }
        /// <summary>
        /// metodo que permite agregar una nuevo registro en la tabla FacturaElectronica
        /// </summary>
        /// <param name="TFacturaElectronica">variable tipo FacturaElectronica</param>
        /// <param name="conexion">variable de conexion</param>
        /// <param name="error">retorna mensaje descriptivo si existe algun error</param>
        /// <returns>long</returns>
        public static long AgregarFacturaElectronica(FacturaElectronica TFacturaElectronica, NpgsqlConnection conexion, out string error)
        {
            // The long result comes straight from createS. This layer does not assign or check an
            // Id before inserting.
            return FacturaElectronicaDALC.createS(TFacturaElectronica, conexion, out error);
        }
        /// <summary>
        /// metodo que permite agregar una nuevo registro en la tabla FacturaElectronica
        /// </summary>
        /// <param name="TFacturaElectronica">variable tipo FacturaElectronica</param>
        /// <param name="conexion">variable de conexion</param>
        /// <param name="transaccion">variable de transccion</param>
        /// <param name="error">retorna mensaje descriptivo si existe algun error</param>
        /// <returns>long</returns>
        public static long AgregarFacturaElectronica(FacturaElectronica TFacturaElectronica, NpgsqlConnection conexion, NpgsqlTransaction transaccion, out string error)
        {
            return FacturaElectronicaDALC.createS(TFacturaElectronica, conexion, transaccion, out error);
        }
        /// <summary>
        /// metodo que permite actualizar un registro en la tabla FacturaElectronica
        /// </summary>
        /// <param name="TFacturaElectronica">variable tipo FacturaElectronica</param>
        /// <param name="conexion">varible de conexion</param>
        /// <param name="error">retorna mensaje descriptivo si existe algun error</param>
        /// <returns>long</returns>
        public static long ActualizarFacturaElectronica(FacturaElectronica TFacturaElectronica, NpgsqlConnection conexion, out string error)
        {
            // The update matches only on Id_FacturaElectronica. The entity's Id must already be
            // set, and no other field narrows which row is changed.
            Filtro filtro = new Filtro();
            filtro.criterios.Add(FacturaElectronica.nuevoCriterio(FacturaElectronica.Elemento.Id_FacturaElectronica, Criterio.EOperadorBinario.Igual, TFacturaElectronica.Id_FacturaElectronica));
            return FacturaElectronicaDALC.updateS(TFacturaElectronica, filtro, conexion, out error);
        }
        /// <summary>
        /// metodo que permite actualizar un registro en la tabla FacturaElectronica
        /// </summary>
        /// <param name="TFacturaElectronica">variable tipo FacturaElectronica</param>
        /// <param name="conexion">varible de conexion</param>
        /// <param name="transaccion">variable de transaccion</param>
        /// <param name="error">retorna mensaje descriptivo si existe algun error</param>
        /// <returns>long</returns>
        public static long ActualizarFacturaElectronica(FacturaElectronica TFacturaElectronica, NpgsqlConnection conexion, NpgsqlTransaction transaccion, out string error)
        {
            // Same Id-only match as the non-transactional overload, but it runs inside the
            // caller's transaction, so the change is kept only if that transaction commits.
            Filtro filtro = new Filtro();
            filtro.criterios.Add(FacturaElectronica.nuevoCriterio(FacturaElectronica.Elemento.Id_FacturaElectronica, Criterio.EOperadorBinario.Igual, TFacturaElectronica.Id_FacturaElectronica));
            return FacturaElectronicaDALC.updateS(TFacturaElectronica, filtro, conexion, transaccion, out error);
        }
        /// <summary>
        /// metodo que permite eliminar un registro en la tabla FacturaElectronica
        /// </summary>
        /// <param name="TFacturaElectronica">variable tipo FacturaElectronica</param>
        /// <param name="conexion">varible de conexion</param>
        /// <param name="error">retorna mensaje descriptivo si existe algun error</param>
        /// <returns>long</returns>
        public static long EliminarFacturaElectronica(FacturaElectronica TFacturaElectronica, NpgsqlConnection conexion, out string error)
        {
            // Only the Id is read from the entity. The other fields play no part in choosing which
            // row is deleted.
            Filtro filtro = new Filtro();
            filtro.criterios.Add(FacturaElectronica.nuevoCriterio(FacturaElectronica.Elemento.Id_FacturaElectronica, Criterio.EOperadorBinario.Igual, TFacturaElectronica.Id_FacturaElectronica));
            return FacturaElectronicaDALC.deleteS(filtro, conexion, out error);
        }
        /// <summary>
        /// metodo que permite eliminar un registro en la tabla FacturaElectronica
        /// </summary>
        /// <param name="TFacturaElectronica">variable tipo FacturaElectronica</param>
        /// <param name="conexion">varible de conexion</param>
        /// <param name="transaccion">variable de transaccion</param>
        /// <param name="error">retorna mensaje descriptivo si existe algun error</param>
        /// <returns>long</returns>
        public static long EliminarFacturaElectronica(FacturaElectronica TFacturaElectronica, NpgsqlConnection conexion, NpgsqlTransaction transaccion, out string error)
        {
            Filtro filtro = new Filtro();
            filtro.criterios.Add(FacturaElectronica.nuevoCriterio(FacturaElectronica.Elemento.Id_FacturaElectronica, Criterio.EOperadorBinario.Igual, TFacturaElectronica.Id_FacturaElectronica));
            return FacturaElectronicaDALC.deleteS(filtro, conexion, transaccion, out error);
        }
        /// <summary>
        /// metodo que permite eliminar mas de un registro en la tabla FacturaElectronica
        /// </summary>
        public static long EliminarTodoFacturaElectronica(Filtro filtro, NpgsqlConnection conexion, out string error)
        {
            // The caller's filter alone decides how many rows are deleted. Nothing here adds or
            // narrows a criterion.
            return FacturaElectronicaDALC.deleteS(filtro, conexion, out error);
        }
        /// <summary>
        /// metodo que permite eliminar mas de un registro en la tabla FacturaElectronica
        /// </summary>
        public static long EliminarTodoFacturaElectronica(Filtro filtro, NpgsqlConnection conexion, NpgsqlTransaction transaccion, out string error)
        {
            return FacturaElectronicaDALC.deleteS(filtro, conexion, transaccion, out error);
        }

        /// <summary>
        /// metodo que obtiene un DataTable con los datos de la FacturaElectronica que cumplen con el criterio definito - DataTable
        /// </summary>
        /// <param name="filtro">variable tipo Filtro con el criterio para filtrar</param>
        /// <param name="conexion">variable de conexion</param>
        /// <param name="error">retorna mensaje descriptivo si existe algun error</param>
        /// <returns>DataTable</returns>
        public static DataTable ObtenerFacturaElectronicaCombo(Filtro filtro, NpgsqlConnection conexion, out string error)
        {
            // A null filter is replaced so the Activo criterion below can always be added.
            if (filtro == null)
                filtro = new Filtro();
            // This modifies the caller's Filtro object. Reusing the same filter for another call
            // carries this criterion along, and calling again adds it a second time.
            filtro.criterios.Add(FacturaElectronica.nuevoCriterio(FacturaElectronica.Elemento.Activo, Criterio.EOperadorBinario.Igual, 1));
            DataTable dt = FacturaElectronicaDALC.getListDS(filtro, 0, 0, conexion, null, out error);
            FacturaElectronica tabla = new FacturaElectronica();
            List<string> campos = tabla.getCampos();
            // Sorting happens only when the entity declares an "Orden" field. Otherwise rows stay
            // in the order the data layer returned them.
            if (campos.Contains("Orden"))
            {
                DataView dv = dt.DefaultView;
                dv.Sort = "Orden";
                // ToTable materialises the view into a new table in sorted order. Returning dt
                // without this step would ignore the Sort.
                dt = dv.ToTable();
            }
            return dt;
        }


        /// <summary>
        /// metodo que obtiene una lista con los datos de la FacturaElectronica que cumplen con el criterio definito-Lista generica
        /// </summary>
        /// <param name="filtro">variable tipo Filtro con el criterio para filtrar</param>
        /// <param name="conexion">variable de conexion</param>
        /// <returns>List</returns>
        public static List<FacturaElectronica> ObtenerFacturaElectronicaReporte(Filtro filtro, NpgsqlConnection conexion)
        {
            // The error message is discarded. A failed read cannot be told apart from an empty
            // result by using this report method.
            string error = string.Empty;
            return FacturaElectronicaDALC.getListS(filtro, 0, 0, conexion, null, out error);
        }
        /// <summary>
        /// metodo que obtiene un DataTable con los datos de la FacturaElectronica que cumplen con el criterio definito - DataTable
        /// </summary>
        /// <param name="filtro">variable tipo Filtro con el criterio para filtrar</param>
        /// <param name="conexion">variable de conexion</param>
        /// <returns>DataTable</returns>
        public static DataTable ObtenerFacturaElectronicaDSReporte(Filtro filtro, NpgsqlConnection conexion)
        {
            string error = string.Empty;
            return FacturaElectronicaDALC.getListDS(filtro, 0, 0, conexion, null, out error);
        }
    }
}
