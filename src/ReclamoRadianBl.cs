/*
 * Forwards queries, inserts, updates and deletes of ReclamoRadian to ReclamoRadianDALC, adding
 * only the filter each operation needs. Every GET and CRUD method comes in a pair: one passes a
 * null transaction, the other passes the caller's NpgsqlTransaction so that several calls can
 * share it. Update and single delete build a filter on Id_ReclamoRadian from the entity. The combo
 * helper restricts results to Estado = 1 and sorts by Orden when the entity exposes that field.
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
	/// Holds no fields. Connections and transactions belong to the caller, who decides when to
	/// commit and close them.
	/// </summary>
	public class ReclamoRadianBl
	{
		#region "GET"

			/// <summary>
			/// Both list forms pass the filter untouched with the fixed arguments 0 and 0. error
			/// receives whatever text the DALC sets.
			/// </summary>
			public static List<ReclamoRadian> ObtenerReclamoRadian(Filtro filtro, NpgsqlConnection conexion, out string error)
			{
			    return ReclamoRadianDALC.getListS(filtro, 0, 0, conexion, null, out error);
			}

			public static List<ReclamoRadian> ObtenerReclamoRadian(Filtro filtro, NpgsqlConnection conexion, NpgsqlTransaction transaccion, out string error)
			{
			    return ReclamoRadianDALC.getListS(filtro, 0, 0, conexion, transaccion, out error);
			}

			public  static DataTable ObtenerReclamoRadianDS(Filtro filtro, NpgsqlConnection conexion, out string error)
			{
			    return ReclamoRadianDALC.getListDS(filtro, 0, 0, conexion, null, out error);
			}

			public static DataTable ObtenerReclamoRadianDS(Filtro filtro, NpgsqlConnection conexion, NpgsqlTransaction transaccion, out string error)
			{
			    return ReclamoRadianDALC.getListDS(filtro, 0, 0, conexion, transaccion, out error);
			}

			/// <summary>
			/// Single-record read: returns what getElementS yields for the filter, with no criteria
			/// added here.
			/// </summary>
			public static ReclamoRadian ObtenerReclamoRadianE(Filtro filtro, NpgsqlConnection conexion, out string error)
			{
			    return ReclamoRadianDALC.getElementS(filtro, conexion, null, out error);
			}

			public static ReclamoRadian ObtenerReclamoRadianE(Filtro filtro, NpgsqlConnection conexion, NpgsqlTransaction transaccion, out string error)
			{
			    return ReclamoRadianDALC.getElementS(filtro, conexion, transaccion, out error);
			}

			#endregion

			#region "CRUD"

			public static long AgregarReclamoRadian(ReclamoRadian TReclamoRadian, NpgsqlConnection conexion, out string error)
			{
			    return ReclamoRadianDALC.createS(TReclamoRadian, conexion, out error);
			}

			public static long AgregarReclamoRadian(ReclamoRadian TReclamoRadian, NpgsqlConnection conexion, NpgsqlTransaction transaccion, out string error)
			{
			    return ReclamoRadianDALC.createS(TReclamoRadian, conexion, transaccion, out error);
			}

			/// <summary>
			/// The update filter has exactly one criterion, built from the entity's id. For
			/// example, id 15 becomes Id_ReclamoRadian = 15, so the rest of the entity does not
			/// narrow the target.
			/// </summary>
			public static long ActualizarReclamoRadian(ReclamoRadian TReclamoRadian, NpgsqlConnection conexion, out string error)
			{
			    Filtro filtro = new Filtro();
			    filtro.criterios.Add(ReclamoRadian.nuevoCriterio(ReclamoRadian.Elemento.Id_ReclamoRadian, Criterio.EOperadorBinario.Igual, TReclamoRadian.Id_ReclamoRadian));
			    return ReclamoRadianDALC.updateS(TReclamoRadian, filtro, conexion, out error);
			}

			public static long ActualizarReclamoRadian(ReclamoRadian TReclamoRadian, NpgsqlConnection conexion, NpgsqlTransaction transaccion, out string error)
			{
			    Filtro filtro = new Filtro();
			    filtro.criterios.Add(ReclamoRadian.nuevoCriterio(ReclamoRadian.Elemento.Id_ReclamoRadian, Criterio.EOperadorBinario.Igual, TReclamoRadian.Id_ReclamoRadian));
			    return ReclamoRadianDALC.updateS(TReclamoRadian, filtro, conexion, transaccion, out error);
			}

			/// <summary>
			/// Only Id_ReclamoRadian is read from the entity, so an object carrying just the right
			/// id is enough to target the delete.
			/// </summary>
			public static long EliminarReclamoRadian(ReclamoRadian TReclamoRadian, NpgsqlConnection conexion, out string error)
			{
			    Filtro filtro = new Filtro();
			    filtro.criterios.Add(ReclamoRadian.nuevoCriterio(ReclamoRadian.Elemento.Id_ReclamoRadian, Criterio.EOperadorBinario.Igual, TReclamoRadian.Id_ReclamoRadian));
			    return ReclamoRadianDALC.deleteS(filtro, conexion, out error);
			}

			public static long EliminarReclamoRadian(ReclamoRadian TReclamoRadian, NpgsqlConnection conexion, NpgsqlTransaction transaccion, out string error)
			{
			    Filtro filtro = new Filtro();
			    filtro.criterios.Add(ReclamoRadian.nuevoCriterio(ReclamoRadian.Elemento.Id_ReclamoRadian, Criterio.EOperadorBinario.Igual, TReclamoRadian.Id_ReclamoRadian));
			    return ReclamoRadianDALC.deleteS(filtro, conexion, transaccion, out error);
			}


			/// <summary>
			/// Bulk delete: the caller's filter is the only condition, with no id criterion added.
			/// </summary>
			public static long EliminarTodoReclamoRadian(Filtro filtro, NpgsqlConnection conexion, out string error)
			{
			    return ReclamoRadianDALC.deleteS(filtro, conexion, out error);
			}

			public static long EliminarTodoReclamoRadian(Filtro filtro, NpgsqlConnection conexion, NpgsqlTransaction transaccion, out string error)
			{
			    return ReclamoRadianDALC.deleteS(filtro, conexion, transaccion, out error);
			}

			#endregion

			#region "COMBO"

			public static DataTable ObtenerReclamoRadianCombo(Filtro filtro, NpgsqlConnection conexion, out string error)
			{
			    if (filtro == null)
			        filtro = new Filtro();
			    // Appends Estado = 1 to the Filtro passed in, or to a new one if it was null. A
			    // caller reusing the same filter object keeps this criterion for later queries.
			    filtro.criterios.Add(ReclamoRadian.nuevoCriterio(ReclamoRadian.Elemento.Estado, Criterio.EOperadorBinario.Igual, 1));
			    DataTable dt = ReclamoRadianDALC.getListDS(filtro, 0, 0, conexion, null, out error);
			    ReclamoRadian objeto = new ReclamoRadian();
			    List<string> campos = objeto.getCampos();
			    // getCampos on a new instance only tells whether an Orden field exists. When it
			    // does, the table is rebuilt in ascending Orden order. Otherwise the rows keep the
			    // order the DALC returned.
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

			public static List<ReclamoRadian> ObtenerReclamoRadianReporte(Filtro filtro, NpgsqlConnection conexion)
			{
			    // error is collected and then dropped, so report callers learn of a failure only
			    // from the returned value.
			    string error = string.Empty;
			    return ReclamoRadianDALC.getListS(filtro, 0, 0, conexion, null, out error);
			}

			public static DataTable ObtenerReclamoRadianDSReporte(Filtro filtro, NpgsqlConnection conexion)
			{
			    string error = string.Empty;
			    return ReclamoRadianDALC.getListDS(filtro, 0, 0, conexion, null, out error);
			}

			#endregion
	}
}
