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
            // The two zeros passed to getListS are forwarded as given, and a null transaction runs
            // the query outside any transaction.
            List<TipoDocumento> lista = TipoDocumentoDALC.getListS(filtro, 0, 0, conexion, null, out error);
            return lista;
        }

        public static List<TipoDocumento> ObtenerTipoDocumento(Filtro filtro, NpgsqlConnection conexion, NpgsqlTransaction transaccion, out string error)
        {
            // Passing the open transaction lets the read see uncommitted changes made earlier in
            // that same transaction.
            List<TipoDocumento> lista = TipoDocumentoDALC.getListS(filtro, 0, 0, conexion, transaccion, out error);
            return lista;
        }
        public static DataTable ObtenerTipoDocumentoDS(Filtro filtro, NpgsqlConnection conexion, out string error)
        {
            DataTable dt = TipoDocumentoDALC.getListDS(filtro, 0, 0, conexion, null, out error);
            return dt;
        }
        public static DataTable ObtenerTipoDocumentoDS(Filtro filtro, NpgsqlConnection conexion, NpgsqlTransaction transaccion, out string error)
        {
            DataTable dt = TipoDocumentoDALC.getListDS(filtro, 0, 0, conexion, transaccion, out error);
            return dt;
        }

        public static TipoDocumento ObtenerTipoDocumentoE(Filtro filtro, NpgsqlConnection conexion, out string error)
        {
            TipoDocumento e = TipoDocumentoDALC.getElementS(filtro, conexion, null, out error);
            return e;
        }

        public static TipoDocumento ObtenerTipoDocumentoE(Filtro filtro, NpgsqlConnection conexion, NpgsqlTransaction transaccion, out string error)
        {
            TipoDocumento e = TipoDocumentoDALC.getElementS(filtro, conexion, transaccion, out error);
            return e;
        }
        public static long AgregarTipoDocumento(TipoDocumento TTipoDocumento, NpgsqlConnection conexion, out string error)
        {
            long reg = TipoDocumentoDALC.createS(TTipoDocumento, conexion, out error);
            return reg;
        }

        public static long AgregarTipoDocumento(TipoDocumento TTipoDocumento, NpgsqlConnection conexion, NpgsqlTransaction transaccion, out string error)
        {
            long reg = TipoDocumentoDALC.createS(TTipoDocumento, conexion, transaccion, out error);
            return reg;
        }

        public static long ActualizarTipoDocumento(TipoDocumento TTipoDocumento, NpgsqlConnection conexion, out string error)
        {
            Filtro filtro = new Filtro();
            // Update is limited to the row whose Id_TipoDocumento matches the entity, so the Id
            // must be set before calling; the returned count reports how many rows changed.
            filtro.criterios.Add(TipoDocumento.nuevoCriterio(TipoDocumento.Elemento.Id_TipoDocumento, Criterio.EOperadorBinario.Igual, TTipoDocumento.Id_TipoDocumento));
            long reg = TipoDocumentoDALC.updateS(TTipoDocumento, filtro, conexion, out error);
            return reg;
        }

        public static long ActualizarTipoDocumento(TipoDocumento TTipoDocumento, NpgsqlConnection conexion, NpgsqlTransaction transaccion, out string error)
        {
            Filtro filtro = new Filtro();
            filtro.criterios.Add(TipoDocumento.nuevoCriterio(TipoDocumento.Elemento.Id_TipoDocumento, Criterio.EOperadorBinario.Igual, TTipoDocumento.Id_TipoDocumento));
            long reg = TipoDocumentoDALC.updateS(TTipoDocumento, filtro, conexion, transaccion, out error);
            return reg;
        }

        public static long EliminarTipoDocumento(TipoDocumento TTipoDocumento, NpgsqlConnection conexion, out string error)
        {
            Filtro filtro = new Filtro();
            // Deletion is keyed only on Id_TipoDocumento; other fields of the entity are ignored.
            filtro.criterios.Add(TipoDocumento.nuevoCriterio(TipoDocumento.Elemento.Id_TipoDocumento, Criterio.EOperadorBinario.Igual, TTipoDocumento.Id_TipoDocumento));
            long reg = TipoDocumentoDALC.deleteS(filtro, conexion, out error);
            return reg;
        }
        public static long EliminarTipoDocumento(TipoDocumento TTipoDocumento, NpgsqlConnection conexion, NpgsqlTransaction transaccion, out string error)
        {
            Filtro filtro = new Filtro();
            filtro.criterios.Add(TipoDocumento.nuevoCriterio(TipoDocumento.Elemento.Id_TipoDocumento, Criterio.EOperadorBinario.Igual, TTipoDocumento.Id_TipoDocumento));
            long reg = TipoDocumentoDALC.deleteS(filtro, conexion, transaccion, out error);
            return reg;
        }
        /// <summary>
        /// Deletes every row matching the caller's filter, and no criterion is added here, so an
        /// empty filter reaches the data layer unchanged.
        /// </summary>
        public static long EliminarTodoTipoDocumento(Filtro filtro, NpgsqlConnection conexion, out string error)
        {
            long reg = TipoDocumentoDALC.deleteS(filtro, conexion, out error);
            return reg;
        }
        public static long EliminarTodoTipoDocumento(Filtro filtro, NpgsqlConnection conexion, NpgsqlTransaction transaccion, out string error)
        {
            long reg = TipoDocumentoDALC.deleteS(filtro, conexion, transaccion, out error);
            return reg;
        }
        public static DataTable ObtenerTipoDocumentoCombo(Filtro filtro, NpgsqlConnection conexion, out string error)
        {
            //dataset --> se requieren campos id y nombre
            if (filtro == null) filtro = new Filtro();
            // Each call appends a Combo = 1 criterion to the caller's filter object, so a Filtro
            // reused across calls collects duplicate criteria; a null filter is replaced by a new
            // one first.
            filtro.criterios.Add(TipoDocumento.nuevoCriterio(TipoDocumento.Elemento.Combo, Criterio.EOperadorBinario.Igual, 1));

            DataTable dt = TipoDocumentoDALC.getListDS(filtro, 0, 0, conexion, null, out error);
            TipoDocumento e = new TipoDocumento();
            List<string> campos = e.getCampos();
            // The field list is read from a fresh TipoDocumento, so sorting depends only on
            // whether the entity declares an "Orden" field, not on the returned rows; without the
            // field the table keeps the order the data layer returned.
            if (campos.Contains("Orden"))
            {
                // DataView.Sort throws if the table has no "Orden" column, so this relies on the
                // query returning every field the entity declares.
                DataView dv = dt.DefaultView;
                dv.Sort = "Orden";
                // ToTable copies the rows in view order, because the caller gets a plain
                // DataTable, which ignores DefaultView sorting when enumerated.
                dt = dv.ToTable();
            }

            return dt;
        }

        public static List<TipoDocumento> ObtenerTipoDocumentoReporte(Filtro filtro, NpgsqlConnection conexion)
        {
            // The data layer's error text is received here but never returned, so report callers
            // cannot tell a failure from an empty result.
            string error = string.Empty;
            List<TipoDocumento> lista = TipoDocumentoDALC.getListS(filtro, 0, 0, conexion, null, out error);
            return lista;
        }
        public static DataTable ObtenerTipoDocumentoDSReporte(Filtro filtro, NpgsqlConnection conexion)
        {
            string error = string.Empty;
            DataTable dt = TipoDocumentoDALC.getListDS(filtro, 0, 0, conexion, null, out error);
            return dt;
        }
    }
}
