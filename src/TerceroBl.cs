/*
 * Passes Tercero reads and writes through to TerceroDALC without extra validation. For each
 * operation, one overload uses a null transaction and the other uses the caller's
 * NpgsqlTransaction. Update and single delete turn the entity's Id_Tercero into a one-criterion
 * filter. The combo query limits results to Estado = 1 and sorts by Orden when that field exists,
 * and the report queries drop the DALC's error text.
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
	/// Keeps no state; the caller supplies and manages every connection and transaction.
	/// </summary>
	public class TerceroBl
	{
		#region "GET"

			/// <summary>
			/// The filter is forwarded untouched with the fixed arguments 0 and 0; error is filled
			/// in by the DALC.
			/// </summary>
			public static List<Tercero> ObtenerTercero(Filtro filtro, NpgsqlConnection conexion, out string error)
			{
			    return TerceroDALC.getListS(filtro, 0, 0, conexion, null, out error);
			}

			public static List<Tercero> ObtenerTercero(Filtro filtro, NpgsqlConnection conexion, NpgsqlTransaction transaccion, out string error)
			{
			    return TerceroDALC.getListS(filtro, 0, 0, conexion, transaccion, out error);
			}

			public  static DataTable ObtenerTerceroDS(Filtro filtro, NpgsqlConnection conexion, out string error)
			{
			    return TerceroDALC.getListDS(filtro, 0, 0, conexion, null, out error);
			}

			public static DataTable ObtenerTerceroDS(Filtro filtro, NpgsqlConnection conexion, NpgsqlTransaction transaccion, out string error)
			{
			    return TerceroDALC.getListDS(filtro, 0, 0, conexion, transaccion, out error);
			}

			/// <summary>
			/// Single-record read: getElementS decides what to return for the filter.
			/// </summary>
			public static Tercero ObtenerTerceroE(Filtro filtro, NpgsqlConnection conexion, out string error)
			{
			    return TerceroDALC.getElementS(filtro, conexion, null, out error);
			}

			public static Tercero ObtenerTerceroE(Filtro filtro, NpgsqlConnection conexion, NpgsqlTransaction transaccion, out string error)
			{
			    return TerceroDALC.getElementS(filtro, conexion, transaccion, out error);
			}

			#endregion

			#region "CRUD"

			public static long AgregarTercero(Tercero TTercero, NpgsqlConnection conexion, out string error)
			{
			    return TerceroDALC.createS(TTercero, conexion, out error);
			}

			public static long AgregarTercero(Tercero TTercero, NpgsqlConnection conexion, NpgsqlTransaction transaccion, out string error)
			{
			    return TerceroDALC.createS(TTercero, conexion, transaccion, out error);
			}

			public static long ActualizarTercero(Tercero TTercero, NpgsqlConnection conexion, out string error)
			{
			    Filtro filtro = new Filtro();
			    // The update condition is only Id_Tercero equal to the entity's id; an entity with
			    // id 42 produces Id_Tercero = 42.
			    filtro.criterios.Add(Tercero.nuevoCriterio(Tercero.Elemento.Id_Tercero, Criterio.EOperadorBinario.Igual, TTercero.Id_Tercero));
			    return TerceroDALC.updateS(TTercero, filtro, conexion, out error);
			}

			public static long ActualizarTercero(Tercero TTercero, NpgsqlConnection conexion, NpgsqlTransaction transaccion, out string error)
			{
			    Filtro filtro = new Filtro();
			    filtro.criterios.Add(Tercero.nuevoCriterio(Tercero.Elemento.Id_Tercero, Criterio.EOperadorBinario.Igual, TTercero.Id_Tercero));
			    return TerceroDALC.updateS(TTercero, filtro, conexion, transaccion, out error);
			}

			public static long EliminarTercero(Tercero TTercero, NpgsqlConnection conexion, out string error)
			{
			    Filtro filtro = new Filtro();
			    // Delete by id: only TTercero.Id_Tercero is used to build the filter.
			    filtro.criterios.Add(Tercero.nuevoCriterio(Tercero.Elemento.Id_Tercero, Criterio.EOperadorBinario.Igual, TTercero.Id_Tercero));
			    return TerceroDALC.deleteS(filtro, conexion, out error);
			}

			public static long EliminarTercero(Tercero TTercero, NpgsqlConnection conexion, NpgsqlTransaction transaccion, out string error)
			{
			    Filtro filtro = new Filtro();
			    filtro.criterios.Add(Tercero.nuevoCriterio(Tercero.Elemento.Id_Tercero, Criterio.EOperadorBinario.Igual, TTercero.Id_Tercero));
			    return TerceroDALC.deleteS(filtro, conexion, transaccion, out error);
			}


			/// <summary>
			/// The caller's filter alone selects the rows to delete; an id criterion is not added.
			/// </summary>
			public static long EliminarTodoTercero(Filtro filtro, NpgsqlConnection conexion, out string error)
			{
			    return TerceroDALC.deleteS(filtro, conexion, out error);
			}

			public static long EliminarTodoTercero(Filtro filtro, NpgsqlConnection conexion, NpgsqlTransaction transaccion, out string error)
			{
			    return TerceroDALC.deleteS(filtro, conexion, transaccion, out error);
			}

			#endregion
			#region "COMBO"

			public static DataTable ObtenerTerceroCombo(Filtro filtro, NpgsqlConnection conexion, out string error)
			{
			    if (filtro == null)
			        filtro = new Filtro();
			    // Adds Estado = 1 to the given filter object, or to a new one when it is null. A
			    // reused filter keeps the criterion afterwards.
			    filtro.criterios.Add(Tercero.nuevoCriterio(Tercero.Elemento.Estado, Criterio.EOperadorBinario.Igual, 1));
			    DataTable dt = TerceroDALC.getListDS(filtro, 0, 0, conexion, null, out error);
			    Tercero objeto = new Tercero();
			    List<string> campos = objeto.getCampos();
			    // A new Tercero is built only to check whether getCampos lists Orden. If it does,
			    // the rows come back in a new table sorted by Orden ascending.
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

			public static List<Tercero> ObtenerTerceroReporte(Filtro filtro, NpgsqlConnection conexion)
			{
			    // error is assigned by the DALC and then ignored, so report callers see only the
			    // returned list.
			    string error = string.Empty;
			    return TerceroDALC.getListS(filtro, 0, 0, conexion, null, out error);
			}

			public static DataTable ObtenerTerceroDSReporte(Filtro filtro, NpgsqlConnection conexion)
			{
			    string error = string.Empty;
			    return TerceroDALC.getListDS(filtro, 0, 0, conexion, null, out error);
			}

			#endregion
	}
}
