/*
 * Routes Empresa reads, inserts, updates and deletes to EmpresaDALC without keeping any state.
 * Every method is static and works on the NpgsqlConnection, and the optional NpgsqlTransaction,
 * that the caller owns and must already have ready. Update and single-row delete first turn the
 * given entity into a Filtro with one Id_Empresa equality criterion and then call the data layer.
 * The combo helper adds an Activo filter and can re-sort its result. Errors come back through the
 * out string, except in the two report methods.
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
    public class EmpresaBl
    {
        /// <summary>
        /// Passes null as the transaction and fixed 0, 0 arguments to getListS; the overload below
        /// differs only in forwarding the caller's transaction.
        /// </summary>
        public static List<Empresa> ObtenerEmpresa(Filtro filtro, NpgsqlConnection conexion, out string error)
        {
            return EmpresaDALC.getListS(filtro, 0, 0, conexion, null, out error);
        }
        public static List<Empresa> ObtenerEmpresa(Filtro filtro, NpgsqlConnection conexion, NpgsqlTransaction transaccion, out string error)
        {
            return EmpresaDALC.getListS(filtro, 0, 0, conexion, transaccion, out error);
        }
        public static DataTable ObtenerEmpresaDS(Filtro filtro, NpgsqlConnection conexion, out string error)
        {
            return EmpresaDALC.getListDS(filtro, 0, 0, conexion, null, out error);
        }
        public static DataTable ObtenerEmpresaDS(Filtro filtro, NpgsqlConnection conexion, NpgsqlTransaction transaccion, out string error)
        {
            return EmpresaDALC.getListDS(filtro, 0, 0, conexion, transaccion, out error);
        }
        /// <summary>
        /// Single-object lookup; which row comes back when the filter matches none or several is
        /// left to getElementS.
        /// </summary>
        public static Empresa ObtenerEmpresaE(Filtro filtro, NpgsqlConnection conexion, out string error)
        {
            return EmpresaDALC.getElementS(filtro, conexion, null, out error);
        }
        public static Empresa ObtenerEmpresaE(Filtro filtro, NpgsqlConnection conexion, NpgsqlTransaction transaccion, out string error)
        {
            return EmpresaDALC.getElementS(filtro, conexion, transaccion, out error);
        }
        public static long AgregarEmpresa(Empresa TEmpresa, NpgsqlConnection conexion, out string error)
        {
            return EmpresaDALC.createS(TEmpresa, conexion, out error);
        }
        public static long AgregarEmpresa(Empresa TEmpresa, NpgsqlConnection conexion, NpgsqlTransaction transaccion, out string error)
        {
            return EmpresaDALC.createS(TEmpresa, conexion, transaccion, out error);
        }
        /// <summary>
        /// Only TEmpresa.Id_Empresa picks the target row; the whole entity is still passed to
        /// updateS as the source of the new values.
        /// </summary>
        public static long ActualizarEmpresa(Empresa TEmpresa, NpgsqlConnection conexion, out string error)
        {
            Filtro filtro = new Filtro();
            filtro.criterios.Add(Empresa.nuevoCriterio(Empresa.Elemento.Id_Empresa, Criterio.EOperadorBinario.Igual, TEmpresa.Id_Empresa));
            return EmpresaDALC.updateS(TEmpresa, filtro, conexion, out error);
        }
        public static long ActualizarEmpresa(Empresa TEmpresa, NpgsqlConnection conexion, NpgsqlTransaction transaccion, out string error)
        {
            Filtro filtro = new Filtro();
            filtro.criterios.Add(Empresa.nuevoCriterio(Empresa.Elemento.Id_Empresa, Criterio.EOperadorBinario.Igual, TEmpresa.Id_Empresa));
            return EmpresaDALC.updateS(TEmpresa, filtro, conexion, transaccion, out error);
        }
        public static long EliminarEmpresa(Empresa TEmpresa, NpgsqlConnection conexion, out string error)
        {
            Filtro filtro = new Filtro();
            filtro.criterios.Add(Empresa.nuevoCriterio(Empresa.Elemento.Id_Empresa, Criterio.EOperadorBinario.Igual, TEmpresa.Id_Empresa));
            return EmpresaDALC.deleteS(filtro, conexion, out error);

        }
        public static long EliminarEmpresa(Empresa TEmpresa, NpgsqlConnection conexion, NpgsqlTransaction transaccion, out string error)
        {
            Filtro filtro = new Filtro();
            filtro.criterios.Add(Empresa.nuevoCriterio(Empresa.Elemento.Id_Empresa, Criterio.EOperadorBinario.Igual, TEmpresa.Id_Empresa));
            return EmpresaDALC.deleteS(filtro, conexion, transaccion, out error);

        }
        /// <summary>
        /// The caller's filter reaches deleteS unchanged, so its criteria alone decide what is
        /// deleted, unlike EliminarEmpresa, which keys on one id.
        /// </summary>
        public static long EliminarTodoEmpresa(Filtro filtro, NpgsqlConnection conexion, out string error)
        {
            return EmpresaDALC.deleteS(filtro, conexion, out error);

        }
        public static long EliminarTodoEmpresa(Filtro filtro, NpgsqlConnection conexion, NpgsqlTransaction transaccion, out string error)
        {
            return EmpresaDALC.deleteS(filtro, conexion, transaccion, out error);

        }
        public static DataTable ObtenerEmpresaCombo(Filtro filtro, NpgsqlConnection conexion, out string error)
        {
            // A null filter becomes an empty Filtro so the Activo criterion has somewhere to go.
            if (filtro == null)
                filtro = new Filtro();
            // This adds to the caller's own Filtro, so a filter reused for a second call carries
            // Activo = true twice.
            filtro.criterios.Add(Empresa.nuevoCriterio(Empresa.Elemento.Activo, Criterio.EOperadorBinario.Igual, true));
            DataTable dt = EmpresaDALC.getListDS(filtro, 0, 0, conexion, null, out error);
            Empresa temp = new Empresa();
            // A blank Empresa is created only to ask getCampos whether an Orden field exists; if
            // it does not, rows keep the order getListDS returned.
            if (temp.getCampos().Contains("Orden"))
            {
                DataView dv = dt.DefaultView;
                dv.Sort = "Orden";
                // ToTable builds a new table in the view's sort order, e.g. Orden 3, 1, 2 becomes
                // 1, 2, 3.
                dt = dv.ToTable();
            }
            return dt;
        }

        /// <summary>
        /// The error is captured in a local and dropped, so report callers see only the list that
        /// getListS returns.
        /// </summary>
        public static List<Empresa> ObtenerEmpresaReporte(Filtro filtro, NpgsqlConnection conexion)
        {
            string error = string.Empty;
            return EmpresaDALC.getListS(filtro, 0, 0, conexion, null, out error);
        }

        public static DataTable ObtenerEmpresaDSReporte(Filtro filtro, NpgsqlConnection conexion)
        {
            string error = string.Empty;
            return EmpresaDALC.getListDS(filtro, 0, 0, conexion, null, out error);
        }

    }
}
