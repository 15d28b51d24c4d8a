/*
 * Forwards reads and writes of ResolucionFacturacion records to ResolucionFacturacionDALC. Each
 * operation has one overload that sends a null transaction and one that sends the caller's
 * NpgsqlTransaction. Updates and single deletes are keyed by Id_ResolucionFacturacion taken from
 * the entity. Bulk deletes and queries use the caller's filter as given. The combo method adds an
 * Estado = 1 criterion and sorts by Orden when the entity lists that field, and the report methods
 * discard the error text.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Data;
using Entidades;
using AccesoDatos;
using Npgsql;

namespace WebFront
{
	/// <summary>
	/// Static members only. Nothing is cached between calls, so each call goes to the DALC with the
	/// arguments it receives.
	/// </summary>
	public class ResolucionFacturacionBl
	{
		#region "GET"

			/// <summary>
			/// The list query sends the filter with the fixed arguments 0 and 0. The DALC sets both
			/// the returned list and error.
			/// </summary>
			public static List<ResolucionFacturacion> ObtenerResolucionFacturacion(Filtro filtro, NpgsqlConnection conexion, out string error)
			{
			    return ResolucionFacturacionDALC.getListS(filtro, 0, 0, conexion, null, out error);
			}

			public static List<ResolucionFacturacion> ObtenerResolucionFacturacion(Filtro filtro, NpgsqlConnection conexion, NpgsqlTransaction transaccion, out string error)
			{
			    return ResolucionFacturacionDALC.getListS(filtro, 0, 0, conexion, transaccion, out error);
			}

			/// <summary>
			/// Same query as ObtenerResolucionFacturacion but returns the DataTable that getListDS
			/// produces, for callers working with rows and columns.
			/// </summary>
			public  static DataTable ObtenerResolucionFacturacionDS(Filtro filtro, NpgsqlConnection conexion, out string error)
			{
			    return ResolucionFacturacionDALC.getListDS(filtro, 0, 0, conexion, null, out error);
			}

			public static DataTable ObtenerResolucionFacturacionDS(Filtro filtro, NpgsqlConnection conexion, NpgsqlTransaction transaccion, out string error)
			{
			    return ResolucionFacturacionDALC.getListDS(filtro, 0, 0, conexion, transaccion, out error);
			}

			/// <summary>
			/// Returns one ResolucionFacturacion for the filter, as getElementS decides.
			/// </summary>
			public static ResolucionFacturacion ObtenerResolucionFacturacionE(Filtro filtro, NpgsqlConnection conexion, out string error)
			{
			    return ResolucionFacturacionDALC.getElementS(filtro, conexion, null, out error);
			}

			public static ResolucionFacturacion ObtenerResolucionFacturacionE(Filtro filtro, NpgsqlConnection conexion, NpgsqlTransaction transaccion, out string error)
			{
			    return ResolucionFacturacionDALC.getElementS(filtro, conexion, transaccion, out error);
			}

			#endregion

			#region "CRUD"

			/// <summary>
			/// createS receives the entity unchanged; any id or default values must already be set
			/// by the caller.
			/// </summary>
			public static long AgregarResolucionFacturacion(ResolucionFacturacion TResolucionFacturacion, NpgsqlConnection conexion, out string error)
			{
			    return ResolucionFacturacionDALC.createS(TResolucionFacturacion, conexion, out error);
			}

			public static long AgregarResolucionFacturacion(ResolucionFacturacion TResolucionFacturacion, NpgsqlConnection conexion, NpgsqlTransaction transaccion, out string error)
			{
			    return ResolucionFacturacionDALC.createS(TResolucionFacturacion, conexion, transaccion, out error);
			}

			public static long ActualizarResolucionFacturacion(ResolucionFacturacion TResolucionFacturacion, NpgsqlConnection conexion, out string error)
			{
			    Filtro filtro = new Filtro();
			    // Keys the update on Id_ResolucionFacturacion equal to the entity's id. With id 3
			    // the only condition is Id_ResolucionFacturacion = 3, so the entity must carry the
			    // id of the row to change.
			    filtro.criterios.Add(ResolucionFacturacion.nuevoCriterio(ResolucionFacturacion.Elemento.Id_ResolucionFacturacion, Criterio.EOperadorBinario.Igual, TResolucionFacturacion.Id_ResolucionFacturacion));
			    return ResolucionFacturacionDALC.updateS(TResolucionFacturacion, filtro, conexion, out error);
			}

			public static long ActualizarResolucionFacturacion(ResolucionFacturacion TResolucionFacturacion, NpgsqlConnection conexion, NpgsqlTransaction transaccion, out string error)
			{
			    Filtro filtro = new Filtro();
			    filtro.criterios.Add(ResolucionFacturacion.nuevoCriterio(ResolucionFacturacion.Elemento.Id_ResolucionFacturacion, Criterio.EOperadorBinario.Igual, TResolucionFacturacion.Id_ResolucionFacturacion));
			    return ResolucionFacturacionDALC.updateS(TResolucionFacturacion, filtro, conexion, transaccion, out error);
			}

			public static long EliminarResolucionFacturacion(ResolucionFacturacion TResolucionFacturacion, NpgsqlConnection conexion, out string error)
			{
			    Filtro filtro = new Filtro();
			    // The delete is aimed by the entity's id alone; no other property of
			    // TResolucionFacturacion is read.
			    filtro.criterios.Add(ResolucionFacturacion.nuevoCriterio(ResolucionFacturacion.Elemento.Id_ResolucionFacturacion, Criterio.EOperadorBinario.Igual, TResolucionFacturacion.Id_ResolucionFacturacion));
			    return ResolucionFacturacionDALC.deleteS(filtro, conexion, out error);
			}

			public static long EliminarResolucionFacturacion(ResolucionFacturacion TResolucionFacturacion, NpgsqlConnection conexion, NpgsqlTransaction transaccion, out string error)
			{
			    Filtro filtro = new Filtro();
			    filtro.criterios.Add(ResolucionFacturacion.nuevoCriterio(ResolucionFacturacion.Elemento.Id_ResolucionFacturacion, Criterio.EOperadorBinario.Igual, TResolucionFacturacion.Id_ResolucionFacturacion));
			    return ResolucionFacturacionDALC.deleteS(filtro, conexion, transaccion, out error);
			}


			/// <summary>
			/// Removes whatever the caller's filter matches; this method adds no id criterion.
			/// </summary>
			public static long EliminarTodoResolucionFacturacion(Filtro filtro, NpgsqlConnection conexion, out string error)
			{
			    return ResolucionFacturacionDALC.deleteS(filtro, conexion, out error);
			}

			public static long EliminarTodoResolucionFacturacion(Filtro filtro, NpgsqlConnection conexion, NpgsqlTransaction transaccion, out string error)
			{
			    return ResolucionFacturacionDALC.deleteS(filtro, conexion, transaccion, out error);
			}

			#endregion

			#region "COMBO"

			public static DataTable ObtenerResolucionFacturacionCombo(Filtro filtro, NpgsqlConnection conexion, out string error)
			{
			    // With no filter given, a new one is created so the active-state criterion can
			    // still be added.
			    if (filtro == null)
			        filtro = new Filtro();
			    // The Estado = 1 criterion goes into the caller's own Filtro instance, which keeps
			    // it after the call returns.
			    filtro.criterios.Add(ResolucionFacturacion.nuevoCriterio(ResolucionFacturacion.Elemento.Estado, Criterio.EOperadorBinario.Igual, 1));
			    DataTable dt = ResolucionFacturacionDALC.getListDS(filtro, 0, 0, conexion, null, out error);
			    ResolucionFacturacion objeto = new ResolucionFacturacion();
			    List<string> campos = objeto.getCampos();
			    // Sorting depends only on whether getCampos of a new instance lists Orden. If it
			    // does, DataView.Sort orders the rows ascending and ToTable returns a new table in
			    // that order.
			    if (campos.Contains("Orden"))
			    {
			        DataView dv = dt.DefaultView;
			        dv.Sort = "Orden";
			        dt = dv.ToTable();
			    }
			    return dt;
			}
						#endregion

			#region "Reportes"

			public static List<ResolucionFacturacion> ObtenerResolucionFacturacionReporte(Filtro filtro, NpgsqlConnection conexion)
			{
			    // The local error only satisfies the out parameter; its text is not returned to
			    // the caller.
			    string error = string.Empty;
			    return ResolucionFacturacionDALC.getListS(filtro, 0, 0, conexion, null, out error);
			}

			public static DataTable ObtenerResolucionFacturacionDSReporte(Filtro filtro, NpgsqlConnection conexion)
			{
			    string error = string.Empty;
			    return ResolucionFacturacionDALC.getListDS(filtro, 0, 0, conexion, null, out error);
			}

			#endregion
	}
}
