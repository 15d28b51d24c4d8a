/*
 * Gives callers static EventoRadian access methods that hand each request to EventoRadianDALC,
 * holding no state of their own. Most operations come in pairs: one runs without a transaction and
 * one forwards a caller-owned NpgsqlTransaction, so a sequence of writes can share it. Update and
 * per-entity delete build their Filtro from Id_EventoRadian, while bulk delete, list reads and
 * element reads take the caller's filter as given. Combo results are limited to active rows and
 * sorted by Orden when that field exists; report reads discard the error text.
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
    public class EventoRadianBl
    {
        public static List<EventoRadian> ObtenerEventoRadian(Filtro filtro, NpgsqlConnection conexion, out string error)
        {
            return EventoRadianDALC.getListS(filtro, 0, 0, conexion, null, out error);
        }
        /// <summary>
        /// Forwards transaccion to getListS instead of null; the filter and the fixed 0, 0
        /// arguments are the same as above.
        /// </summary>
        public static List<EventoRadian> ObtenerEventoRadian(Filtro filtro, NpgsqlConnection conexion, NpgsqlTransaction transaccion, out string error)
        {
            return EventoRadianDALC.getListS(filtro, 0, 0, conexion, transaccion, out error);
        }
        /// <summary>
        /// Returns the rows as a DataTable from getListDS rather than as typed EventoRadian
        /// objects.
        /// </summary>
        public static DataTable ObtenerEventoRadianDS(Filtro filtro, NpgsqlConnection conexion, out string error)
        {
            return EventoRadianDALC.getListDS(filtro, 0, 0, conexion, null, out error);
        }
        public static DataTable ObtenerEventoRadianDS(Filtro filtro, NpgsqlConnection conexion, NpgsqlTransaction transaccion, out string error)
        {
            return EventoRadianDALC.getListDS(filtro, 0, 0, conexion, transaccion, out error);
        }
        public static EventoRadian ObtenerEventoRadianE(Filtro filtro, NpgsqlConnection conexion, out string error)
        {
            return EventoRadianDALC.getElementS(filtro, conexion, null, out error);
        }
        public static EventoRadian ObtenerEventoRadianE(Filtro filtro, NpgsqlConnection conexion, NpgsqlTransaction transaccion, out string error)
        {
            return EventoRadianDALC.getElementS(filtro, conexion, transaccion, out error);
        }
        public static long AgregarEventoRadian(EventoRadian TEventoRadian, NpgsqlConnection conexion, out string error)
        {
            return EventoRadianDALC.createS(TEventoRadian, conexion, out error);
        }
        /// <summary>
        /// Transactional insert: calls the createS overload that takes transaccion and returns its
        /// long result unchanged.
        /// </summary>
        public static long AgregarEventoRadian(EventoRadian TEventoRadian, NpgsqlConnection conexion, NpgsqlTransaction transaccion, out string error)
        {
            return EventoRadianDALC.createS(TEventoRadian, conexion, transaccion, out error);
        }
        public static long ActualizarEventoRadian(EventoRadian TEventoRadian, NpgsqlConnection conexion, out string error)
        {
            Filtro filtro = new Filtro();
            // The update is keyed only on TEventoRadian.Id_EventoRadian; whatever value that
            // property holds goes into the filter.
            filtro.criterios.Add(EventoRadian.nuevoCriterio(EventoRadian.Elemento.Id_EventoRadian, Criterio.EOperadorBinario.Igual, TEventoRadian.Id_EventoRadian));
            return EventoRadianDALC.updateS(TEventoRadian, filtro, conexion, out error);
        }
        public static long ActualizarEventoRadian(EventoRadian TEventoRadian, NpgsqlConnection conexion, NpgsqlTransaction transaccion, out string error)
        {
            Filtro filtro = new Filtro();
            filtro.criterios.Add(EventoRadian.nuevoCriterio(EventoRadian.Elemento.Id_EventoRadian, Criterio.EOperadorBinario.Igual, TEventoRadian.Id_EventoRadian));
            return EventoRadianDALC.updateS(TEventoRadian, filtro, conexion, transaccion, out error);
        }
        public static long EliminarEventoRadian(EventoRadian TEventoRadian, NpgsqlConnection conexion, out string error)
        {
            Filtro filtro = new Filtro();
            // Delete keys on Id_EventoRadian the same way; none of the entity's other properties
            // is read.
            filtro.criterios.Add(EventoRadian.nuevoCriterio(EventoRadian.Elemento.Id_EventoRadian, Criterio.EOperadorBinario.Igual, TEventoRadian.Id_EventoRadian));
            return EventoRadianDALC.deleteS(filtro, conexion, out error);

        }
        public static long EliminarEventoRadian(EventoRadian TEventoRadian, NpgsqlConnection conexion, NpgsqlTransaction transaccion, out string error)
        {
            Filtro filtro = new Filtro();
            filtro.criterios.Add(EventoRadian.nuevoCriterio(EventoRadian.Elemento.Id_EventoRadian, Criterio.EOperadorBinario.Igual, TEventoRadian.Id_EventoRadian));
            return EventoRadianDALC.deleteS(filtro, conexion, transaccion, out error);

        }
        public static long EliminarTodoEventoRadian(Filtro filtro, NpgsqlConnection conexion, out string error)
        {
            return EventoRadianDALC.deleteS(filtro, conexion, out error);

        }
        /// <summary>
        /// Bulk delete within the caller's transaction; the filter is forwarded as is, with no id
        /// criterion added.
        /// </summary>
        public static long EliminarTodoEventoRadian(Filtro filtro, NpgsqlConnection conexion, NpgsqlTransaction transaccion, out string error)
        {
            return EventoRadianDALC.deleteS(filtro, conexion, transaccion, out error);

        }
        public static DataTable ObtenerEventoRadianCombo(Filtro filtro, NpgsqlConnection conexion, out string error)
        {
            // Without a filter an empty Filtro is made, which leaves Activo = true as the only
            // criterion.
            if (filtro == null)
                filtro = new Filtro();
            // The Activo criterion is appended to the list of the Filtro passed in, so the
            // caller's object is changed too.
            filtro.criterios.Add(EventoRadian.nuevoCriterio(EventoRadian.Elemento.Activo, Criterio.EOperadorBinario.Igual, true));
            DataTable dt = EventoRadianDALC.getListDS(filtro, 0, 0, conexion, null, out error);
            EventoRadian temp = new EventoRadian();
            // getCampos on a new, empty EventoRadian tells whether the entity has an Orden field;
            // the sort is skipped when it does not.
            if (temp.getCampos().Contains("Orden"))
            {
                DataView dv = dt.DefaultView;
                dv.Sort = "Orden";
                // dv.ToTable returns a fresh table whose rows follow the Orden sort, and dt is
                // replaced with it.
                dt = dv.ToTable();
            }
            return dt;
        }

        public static List<EventoRadian> ObtenerEventoRadianReporte(Filtro filtro, NpgsqlConnection conexion)
        {
            string error = string.Empty;
            return EventoRadianDALC.getListS(filtro, 0, 0, conexion, null, out error);
        }

        /// <summary>
        /// Report DataTable read: the error is thrown away after getListDS, so a failed query can
        /// only be judged from the returned table.
        /// </summary>
        public static DataTable ObtenerEventoRadianDSReporte(Filtro filtro, NpgsqlConnection conexion)
        {
            string error = string.Empty;
            return EventoRadianDALC.getListDS(filtro, 0, 0, conexion, null, out error);
        }

    }
}
