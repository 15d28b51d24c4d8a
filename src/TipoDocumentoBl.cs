/*
 * Passes tipo de documento reads and writes straight through to TipoDocumentoDALC and keeps no
 * state of its own. Most operations come in two overloads: one without a transaction, and one
 * taking an NpgsqlTransaction so the call can join work the caller commits or rolls back. The read
 * overloads without a transaction pass null for it. Update and delete by entity build a filter on
 * Id_TipoDocumento before calling the DALC. The combo read adds its own criterion and may sort the
 * result, and the report reads keep the error text to themselves.
 */
using Entidades;
using Npgsql;
using System;
using System.Data;
using System.Collections.Generic;

namespace WebFront
{
    /// <summary>
    /// BL - Lógica de negocios
    ///
    /// Realiza la validación y tratamiento de la información para enviarla y recibirla del DAL - Acceso a datos.
    /// </summary>
    public class TipoDocumentoBl
    { 
        //Métodos básicos
        public static List<TipoDocumento> ObtenerTipoDocumento(Filtro filtro, NpgsqlConnection conexion, out string error)
        {
            // Returns the typed list that getListS builds for the filter; any error text comes
            // back through error exactly as the DALC sets it.
            return TipoDocumentoDALC.getListS(filtro, 0, 0, conexion, null, out error);
        }

        public static List<TipoDocumento> ObtenerTipoDocumento(Filtro filtro, NpgsqlConnection conexion, NpgsqlTransaction transaccion, out string error)
        {
            return TipoDocumentoDALC.getListS(filtro, 0, 0, conexion, transaccion, out error);
        }
        /// <summary>
        /// Same query as the list read, but returned as a DataTable instead of typed entities.
        /// </summary>
        public static DataTable ObtenerTipoDocumentoDS(Filtro filtro, NpgsqlConnection conexion, out string error)
        {
            return TipoDocumentoDALC.getListDS(filtro, 0, 0, conexion, null, out error);
        }
        public static DataTable ObtenerTipoDocumentoDS(Filtro filtro, NpgsqlConnection conexion, NpgsqlTransaction transaccion, out string error)
        {
            return TipoDocumentoDALC.getListDS(filtro, 0, 0, conexion, transaccion, out error);
        }

        /// <summary>
        /// Fetches a single entity matching the filter through getElementS.
        /// </summary>
        public static TipoDocumento ObtenerTipoDocumentoE(Filtro filtro, NpgsqlConnection conexion, out string error)
        {
            return TipoDocumentoDALC.getElementS(filtro, conexion, null, out error);
        }

        public static TipoDocumento ObtenerTipoDocumentoE(Filtro filtro, NpgsqlConnection conexion, NpgsqlTransaction transaccion, out string error)
        {
            return TipoDocumentoDALC.getElementS(filtro, conexion, transaccion, out error);
        }
        /// <summary>
        /// Returns whatever long value createS gives back for the insert, unchanged.
        /// </summary>
        public static long AgregarTipoDocumento(TipoDocumento TTipoDocumento, NpgsqlConnection conexion, out string error)
        {
            return TipoDocumentoDALC.createS(TTipoDocumento, conexion, out error);
        }

        public static long AgregarTipoDocumento(TipoDocumento TTipoDocumento, NpgsqlConnection conexion, NpgsqlTransaction transaccion, out string error)
        {
            return TipoDocumentoDALC.createS(TTipoDocumento, conexion, transaccion, out error);
        }

        public static long ActualizarTipoDocumento(TipoDocumento TTipoDocumento, NpgsqlConnection conexion, out string error)
        {
            // Builds a one-criterion filter, Id_TipoDocumento equal to the entity's own id, so the
            // update is aimed only at rows with that id.
            Filtro filtro = new Filtro();
            filtro.criterios.Add(TipoDocumento.nuevoCriterio(TipoDocumento.Elemento.Id_TipoDocumento, Criterio.EOperadorBinario.Igual, TTipoDocumento.Id_TipoDocumento));
            return TipoDocumentoDALC.updateS(TTipoDocumento, filtro, conexion, out error);
        }

        public static long ActualizarTipoDocumento(TipoDocumento TTipoDocumento, NpgsqlConnection conexion, NpgsqlTransaction transaccion, out string error)
        {
            Filtro filtro = new Filtro();
            filtro.criterios.Add(TipoDocumento.nuevoCriterio(TipoDocumento.Elemento.Id_TipoDocumento, Criterio.EOperadorBinario.Igual, TTipoDocumento.Id_TipoDocumento));
            return TipoDocumentoDALC.updateS(TTipoDocumento, filtro, conexion, transaccion, out error);
        }

        public static long EliminarTipoDocumento(TipoDocumento TTipoDocumento, NpgsqlConnection conexion, out string error)
        {
            // Only the entity's Id_TipoDocumento is read here; its other fields play no part in
            // choosing what is deleted.
            Filtro filtro = new Filtro();
            filtro.criterios.Add(TipoDocumento.nuevoCriterio(TipoDocumento.Elemento.Id_TipoDocumento, Criterio.EOperadorBinario.Igual, TTipoDocumento.Id_TipoDocumento));
            return TipoDocumentoDALC.deleteS(filtro, conexion, out error);
        }
        public static long EliminarTipoDocumento(TipoDocumento TTipoDocumento, NpgsqlConnection conexion, NpgsqlTransaction transaccion, out string error)
        {
            Filtro filtro = new Filtro();
            filtro.criterios.Add(TipoDocumento.nuevoCriterio(TipoDocumento.Elemento.Id_TipoDocumento, Criterio.EOperadorBinario.Igual, TTipoDocumento.Id_TipoDocumento));
            return TipoDocumentoDALC.deleteS(filtro, conexion, transaccion, out error);
        }
        /// <summary>
        /// Deletes whatever rows the caller's filter matches, with no criterion added here, so the
        /// scope of the delete rests wholly on that filter.
        /// </summary>
        public static long EliminarTodoTipoDocumento(Filtro filtro, NpgsqlConnection conexion, out string error)
        {
            return TipoDocumentoDALC.deleteS(filtro, conexion, out error);
        }
        public static long EliminarTodoTipoDocumento(Filtro filtro, NpgsqlConnection conexion, NpgsqlTransaction transaccion, out string error)
        {
            return TipoDocumentoDALC.deleteS(filtro, conexion, transaccion, out error);
        }
        public static DataTable ObtenerTipoDocumentoCombo(Filtro filtro, NpgsqlConnection conexion, out string error)
        {
            //dataset --> se requieren campos id y nombre
            if (filtro == null) filtro = new Filtro();
            // A null filter is first replaced with an empty one. The Combo criterion equal to 1 is
            // then added to the caller's own Filtro object, so a filter reused across calls keeps
            // it and gains one more copy on each call.
            filtro.criterios.Add(TipoDocumento.nuevoCriterio(TipoDocumento.Elemento.Combo, Criterio.EOperadorBinario.Igual, 1));

            DataTable dt = TipoDocumentoDALC.getListDS(filtro, 0, 0, conexion, null, out error);
            // A fresh instance is made only to ask which fields the entity declares through
            // getCampos.
            TipoDocumento e = new TipoDocumento();
            List<string> campos = e.getCampos();
            // When an Orden field exists, rows are sorted by it through the default view, and
            // ToTable returns a new table in that order; otherwise rows keep the order getListDS
            // returned.
            if (campos.Contains("Orden"))
            {
                DataView dv = dt.DefaultView;
                dv.Sort = "Orden";
                dt = dv.ToTable();
            }

            return dt;
        }

        public static List<TipoDocumento> ObtenerTipoDocumentoReporte(Filtro filtro, NpgsqlConnection conexion)
        {
            // The empty start value is overwritten by the out argument, and the error text stays
            // in this local, never reaching the caller.
            string error = string.Empty;
            return TipoDocumentoDALC.getListS(filtro, 0, 0, conexion, null, out error);
        }
        public static DataTable ObtenerTipoDocumentoDSReporte(Filtro filtro, NpgsqlConnection conexion)
        {
            // As in the list report, any error from getListDS is dropped and only the table is
            // returned.
            string error = string.Empty;
            return TipoDocumentoDALC.getListDS(filtro, 0, 0, conexion, null, out error);
        }
    }
}
