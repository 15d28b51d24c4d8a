/*
 * Thin static layer over FacturaDALC for Factura records. Each method forwards the caller's filter
 * or entity, the connection and, where given, the transaction, and returns the data layer's result
 * along with its error string. FacturaCustomBl calls ObtenerFacturaDS here to fetch the invoice
 * row it builds its DataSet from. Methods that act on a single Factura first derive a
 * one-criterion Id_Factura filter. The combo method filters on Activo and may sort by Orden.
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
    public class FacturaBl
    {
        public static List<Factura> ObtenerFactura(Filtro filtro, NpgsqlConnection conexion, out string error)
        {
            return FacturaDALC.getListS(filtro, 0, 0, conexion, null, out error);
        }
        public static List<Factura> ObtenerFactura(Filtro filtro, NpgsqlConnection conexion, NpgsqlTransaction transaccion, out string error)
        {
            return FacturaDALC.getListS(filtro, 0, 0, conexion, transaccion, out error);
        }
        /// <summary>
        /// Called by FacturaCustomBl.ConvertirDataSet with an Id_Factura filter; the DataTable it
        /// returns becomes the Factura table of that set.
        /// </summary>
        public static DataTable ObtenerFacturaDS(Filtro filtro, NpgsqlConnection conexion, out string error)
        {
            return FacturaDALC.getListDS(filtro, 0, 0, conexion, null, out error);
        }
        public static DataTable ObtenerFacturaDS(Filtro filtro, NpgsqlConnection conexion, NpgsqlTransaction transaccion, out string error)
        {
            return FacturaDALC.getListDS(filtro, 0, 0, conexion, transaccion, out error);
        }
        /// <summary>
        /// Returns one Factura through getElementS; the caller's filter and a null transaction are
        /// passed along with nothing added.
        /// </summary>
        public static Factura ObtenerFacturaE(Filtro filtro, NpgsqlConnection conexion, out string error)
        {
            return FacturaDALC.getElementS(filtro, conexion, null, out error);
        }
        public static Factura ObtenerFacturaE(Filtro filtro, NpgsqlConnection conexion, NpgsqlTransaction transaccion, out string error)
        {
            return FacturaDALC.getElementS(filtro, conexion, transaccion, out error);
        }
        /// <summary>
        /// Insert without a transaction; createS's long return value is passed back as is.
        /// </summary>
        public static long AgregarFactura(Factura TFactura, NpgsqlConnection conexion, out string error)
        {
            return FacturaDALC.createS(TFactura, conexion, out error);
        }
        public static long AgregarFactura(Factura TFactura, NpgsqlConnection conexion, NpgsqlTransaction transaccion, out string error)
        {
            return FacturaDALC.createS(TFactura, conexion, transaccion, out error);
        }
        public static long ActualizarFactura(Factura TFactura, NpgsqlConnection conexion, out string error)
        {
            Filtro filtro = new Filtro();
            // The update target comes from TFactura.Id_Factura alone, so that property must hold
            // the id of the row to change.
            filtro.criterios.Add(Factura.nuevoCriterio(Factura.Elemento.Id_Factura, Criterio.EOperadorBinario.Igual, TFactura.Id_Factura));
            return FacturaDALC.updateS(TFactura, filtro, conexion, out error);
        }
        public static long ActualizarFactura(Factura TFactura, NpgsqlConnection conexion, NpgsqlTransaction transaccion, out string error)
        {
            Filtro filtro = new Filtro();
            filtro.criterios.Add(Factura.nuevoCriterio(Factura.Elemento.Id_Factura, Criterio.EOperadorBinario.Igual, TFactura.Id_Factura));
            return FacturaDALC.updateS(TFactura, filtro, conexion, transaccion, out error);
        }
        public static long EliminarFactura(Factura TFactura, NpgsqlConnection conexion, out string error)
        {
            Filtro filtro = new Filtro();
            // Delete uses the same single Id_Factura criterion; no other field of TFactura is
            // consulted.
            filtro.criterios.Add(Factura.nuevoCriterio(Factura.Elemento.Id_Factura, Criterio.EOperadorBinario.Igual, TFactura.Id_Factura));
            return FacturaDALC.deleteS(filtro, conexion, out error);

        }
        public static long EliminarFactura(Factura TFactura, NpgsqlConnection conexion, NpgsqlTransaction transaccion, out string error)
        {
            Filtro filtro = new Filtro();
            filtro.criterios.Add(Factura.nuevoCriterio(Factura.Elemento.Id_Factura, Criterio.EOperadorBinario.Igual, TFactura.Id_Factura));
            return FacturaDALC.deleteS(filtro, conexion, transaccion, out error);

        }
        /// <summary>
        /// Forwards the caller's filter untouched to deleteS; no id criterion is added here.
        /// </summary>
        public static long EliminarTodoFactura(Filtro filtro, NpgsqlConnection conexion, out string error)
        {
            return FacturaDALC.deleteS(filtro, conexion, out error);

        }
        public static long EliminarTodoFactura(Filtro filtro, NpgsqlConnection conexion, NpgsqlTransaction transaccion, out string error)
        {
            return FacturaDALC.deleteS(filtro, conexion, transaccion, out error);

        }
        public static DataTable ObtenerFacturaCombo(Filtro filtro, NpgsqlConnection conexion, out string error)
        {
            // null is replaced by a new Filtro; a non-null one is modified in place below.
            if (filtro == null)
                filtro = new Filtro();
            // Restricts the combo to rows whose Activo is true, on top of any criteria the caller
            // already added.
            filtro.criterios.Add(Factura.nuevoCriterio(Factura.Elemento.Activo, Criterio.EOperadorBinario.Igual, true));
            DataTable dt = FacturaDALC.getListDS(filtro, 0, 0, conexion, null, out error);
            Factura temp = new Factura();
            // The Orden sort applies only if a freshly created Factura lists Orden among its
            // getCampos.
            if (temp.getCampos().Contains("Orden"))
            {
                DataView dv = dt.DefaultView;
                dv.Sort = "Orden";
                // Replaces dt with a sorted copy: rows with Orden 2, 5, 1 come out as 1, 2, 5.
                dt = dv.ToTable();
            }
            return dt;
        }

        /// <summary>
        /// Report read: getListS's error is received into a local and ignored.
        /// </summary>
        public static List<Factura> ObtenerFacturaReporte(Filtro filtro, NpgsqlConnection conexion)
        {
            string error = string.Empty;
            return FacturaDALC.getListS(filtro, 0, 0, conexion, null, out error);
        }

        public static DataTable ObtenerFacturaDSReporte(Filtro filtro, NpgsqlConnection conexion)
        {
            string error = string.Empty;
            return FacturaDALC.getListDS(filtro, 0, 0, conexion, null, out error);
        }

    }
}
