/*
 * Wraps ParametroDALC for Parametro records and adds a lookup of a setting's value. Each query and
 * write method forwards a Filtro, a connection and an optional transaction to the DALC, and
 * returns its result with any error text through an out string. The ValorParametro overloads
 * search by parameter code, application code and company code, and use "GENERAL" when no
 * application code is given. Two of them insert the supplied default as a new active row when no
 * matching row comes back, taking its id from GeneralBl.SiguienteIdTabla.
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
	public class ParametroBl
	{
		#region "GET"

			/// <summary>
			/// Passes the fixed arguments 0 and 0 and a null transaction to getListS. The list and
			/// the error text are whatever ParametroDALC produces.
			/// </summary>
			public static List<Parametro> ObtenerParametro(Filtro filtro, NpgsqlConnection conexion, out string error)
			{
			    return ParametroDALC.getListS(filtro, 0, 0, conexion, null, out error);
			}

			public static List<Parametro> ObtenerParametro(Filtro filtro, NpgsqlConnection conexion, NpgsqlTransaction transaccion, out string error)
			{
			    return ParametroDALC.getListS(filtro, 0, 0, conexion, transaccion, out error);
			}

			public  static DataTable ObtenerParametroDS(Filtro filtro, NpgsqlConnection conexion, out string error)
			{
			    return ParametroDALC.getListDS(filtro, 0, 0, conexion, null, out error);
			}

			public static DataTable ObtenerParametroDS(Filtro filtro, NpgsqlConnection conexion, NpgsqlTransaction transaccion, out string error)
			{
			    return ParametroDALC.getListDS(filtro, 0, 0, conexion, transaccion, out error);
			}

			/// <summary>
			/// Asks getElementS for a single Parametro. The first ValorParametro overload treats a
			/// null result from this call as no match.
			/// </summary>
			public static Parametro ObtenerParametroE(Filtro filtro, NpgsqlConnection conexion, out string error)
			{
			    return ParametroDALC.getElementS(filtro, conexion, null, out error);
			}

			public static Parametro ObtenerParametroE(Filtro filtro, NpgsqlConnection conexion, NpgsqlTransaction transaccion, out string error)
			{
			    return ParametroDALC.getElementS(filtro, conexion, transaccion, out error);
			}

			#endregion

			#region "CRUD"

			public static long AgregarParametro(Parametro TParametro, NpgsqlConnection conexion, out string error)
			{
			    return ParametroDALC.createS(TParametro, conexion, out error);
			}

			public static long AgregarParametro(Parametro TParametro, NpgsqlConnection conexion, NpgsqlTransaction transaccion, out string error)
			{
			    return ParametroDALC.createS(TParametro, conexion, transaccion, out error);
			}

			public static long ActualizarParametro(Parametro TParametro, NpgsqlConnection conexion, out string error)
			{
			    // The filter holds one criterion: Id_Parametro equals the entity's own id. For
			    // example, an entity with id 7 is sent with Id_Parametro = 7 as the only
			    // condition.
			    Filtro filtro = new Filtro();
			    filtro.criterios.Add(Parametro.nuevoCriterio(Parametro.Elemento.Id_Parametro, Criterio.EOperadorBinario.Igual, TParametro.Id_Parametro));
			    return ParametroDALC.updateS(TParametro, filtro, conexion, out error);
			}

			public static long ActualizarParametro(Parametro TParametro, NpgsqlConnection conexion, NpgsqlTransaction transaccion, out string error)
			{
			    Filtro filtro = new Filtro();
			    filtro.criterios.Add(Parametro.nuevoCriterio(Parametro.Elemento.Id_Parametro, Criterio.EOperadorBinario.Igual, TParametro.Id_Parametro));
			    return ParametroDALC.updateS(TParametro, filtro, conexion, transaccion, out error);
			}

			public static long EliminarParametro(Parametro TParametro, NpgsqlConnection conexion, out string error)
			{
			    Filtro filtro = new Filtro();
			    filtro.criterios.Add(Parametro.nuevoCriterio(Parametro.Elemento.Id_Parametro, Criterio.EOperadorBinario.Igual, TParametro.Id_Parametro));
			    return ParametroDALC.deleteS(filtro, conexion, out error);
			}

			public static long EliminarParametro(Parametro TParametro, NpgsqlConnection conexion, NpgsqlTransaction transaccion, out string error)
			{
			    Filtro filtro = new Filtro();
			    filtro.criterios.Add(Parametro.nuevoCriterio(Parametro.Elemento.Id_Parametro, Criterio.EOperadorBinario.Igual, TParametro.Id_Parametro));
			    return ParametroDALC.deleteS(filtro, conexion, transaccion, out error);
			}


			/// <summary>
			/// Unlike EliminarParametro, the caller's filter goes through unchanged, so its
			/// criteria alone decide which rows deleteS targets.
			/// </summary>
			public static long EliminarTodoParametro(Filtro filtro, NpgsqlConnection conexion, out string error)
			{
			    return ParametroDALC.deleteS(filtro, conexion, out error);
			}

			public static long EliminarTodoParametro(Filtro filtro, NpgsqlConnection conexion, NpgsqlTransaction transaccion, out string error)
			{
			    return ParametroDALC.deleteS(filtro, conexion, transaccion, out error);
			}

			#endregion

			#region "COMBO"

			public static DataTable ObtenerParametroCombo(Filtro filtro, NpgsqlConnection conexion, out string error)
			{
			    // A null filter is replaced with an empty one so the state criterion below has a
			    // criteria list to join.
			    if (filtro == null)
			        filtro = new Filtro();
			    // The criterion is added to the caller's Filtro object itself, not to a copy. A
			    // filter reused for later calls keeps Estado = 1 and gains another copy of it on
			    // each call.
			    filtro.criterios.Add(Parametro.nuevoCriterio(Parametro.Elemento.Estado, Criterio.EOperadorBinario.Igual, 1));
			    DataTable dt = ParametroDALC.getListDS(filtro, 0, 0, conexion, null, out error);
			    Parametro objeto = new Parametro();
			    List<string> campos = objeto.getCampos();
			    // A new Parametro is created only to ask getCampos whether an Orden field exists.
			    // If it does, the DataView sorts by Orden ascending and ToTable copies the rows
			    // out in that order.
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

			public static List<Parametro> ObtenerParametroReporte(Filtro filtro, NpgsqlConnection conexion)
			{
			    // The report variants throw the error text away: the DALC writes to the local
			    // error, which is then discarded.
			    string error = string.Empty;
			    return ParametroDALC.getListS(filtro, 0, 0, conexion, null, out error);
			}

			public static DataTable ObtenerParametroDSReporte(Filtro filtro, NpgsqlConnection conexion)
			{
			    string error = string.Empty;
			    return ParametroDALC.getListDS(filtro, 0, 0, conexion, null, out error);
			}

			#endregion

		/// <summary>
		/// Read-only lookup that matches code, application and company together. It returns the
		/// row's Valor, or an empty string when no row is found or its Valor is null or empty, and
		/// it never inserts.
		/// </summary>
		public static string ValorParametro(string CodigoParametro, string CodigoEmpresa, string CodigoAplicacion, NpgsqlConnection conexion, out string strerror)
		{
			string valor = "";
			if (string.IsNullOrEmpty(CodigoAplicacion)) CodigoAplicacion = "GENERAL";
			Filtro filtroxp = new Filtro();
		       filtroxp.criterios.Add(Parametro.nuevoCriterio(Parametro.Elemento.CodigoParametro, Criterio.EOperadorBinario.Igual, CodigoParametro));
		       filtroxp.criterios.Add(Parametro.nuevoCriterio(Parametro.Elemento.Aplicacion, Criterio.EOperadorBinario.Igual, CodigoAplicacion));
				filtroxp.criterios.Add(Parametro.nuevoCriterio(Parametro.Elemento.CodigoEmpresa, Criterio.EOperadorBinario.Igual, CodigoEmpresa));
		
                Parametro regX = ObtenerParametroE(filtroxp, conexion, out strerror);
				if (regX != null)
				{
					if (!string.IsNullOrEmpty(regX.Valor)) valor = regX.Valor;
				}
			return valor;		
		}
		/// <summary>
		/// Reads a value and seeds it if missing. It returns the first non-empty Valor among the
		/// matching rows, or strValorDefecto on a connection or select error. When no row matches,
		/// it inserts the default and returns it. The caller's connection is left open afterwards.
		/// </summary>
		public static string ValorParametro(string CodigoParametro, string CodigoEmpresa, string CodigoAplicacion, string strValorDefecto, NpgsqlConnection conexion, out string strerror)
		{
			try
            {
                // Any state other than Open is closed and then reopened. Calling Close first lets
                // Open succeed on a connection left Broken.
                if (conexion.State != ConnectionState.Open)
                {
                    conexion.Close();
                    conexion.Open();
                }
            }
            catch (Exception ex)
            {
                // If the connection cannot be opened, the message and stack trace go to strerror
                // and the default is returned without a query.
                strerror = ex.Message + "\n" + ex.StackTrace;
                return strValorDefecto;
            }
			

			string valor = "";
			if (string.IsNullOrEmpty(CodigoAplicacion)) CodigoAplicacion = "GENERAL";

			bool Agregar = false;
			Filtro filtroxp = new Filtro();
		       filtroxp.criterios.Add(Parametro.nuevoCriterio(Parametro.Elemento.CodigoParametro, Criterio.EOperadorBinario.Igual, CodigoParametro));
		       filtroxp.criterios.Add(Parametro.nuevoCriterio(Parametro.Elemento.Aplicacion, Criterio.EOperadorBinario.Igual, CodigoAplicacion));
				filtroxp.criterios.Add(Parametro.nuevoCriterio(Parametro.Elemento.CodigoEmpresa, Criterio.EOperadorBinario.Igual, CodigoEmpresa));
		
			List<Parametro> Lista = ObtenerParametro(filtroxp, conexion, out strerror);
				if (Lista != null)
				{
					// Only an empty or null list leads to an insert. If rows exist but every Valor
					// is empty, Agregar stays false and the method returns "" instead of the
					// default.
					Agregar = (Lista.Count == 0);
					foreach (Parametro regX in Lista)
				{
					if (regX != null)
					{
						if (!string.IsNullOrEmpty(regX.Valor))
						{
							valor = regX.Valor;
							break;
						}	
					}
				}
				}
				else
				{
					Agregar = true;
				}
				
				// Any strerror other than the empty string, null included, counts as a failed
				// select. The default is returned and no insert happens.
				if (strerror != "")
				{
					strerror = strerror + "Error en Select";
					return strValorDefecto;
				}
				
				if (Agregar)
				{
					Parametro nuevo = new Parametro();
					nuevo.Id_Parametro = GeneralBl.SiguienteIdTabla("Parametro", conexion);
					nuevo.Aplicacion = CodigoAplicacion;
					nuevo.CodigoEmpresa = CodigoEmpresa;
					nuevo.CodigoParametro = CodigoParametro;
					nuevo.Valor = strValorDefecto;
				    nuevo.Descripcion = strValorDefecto;
				    nuevo.Estado = 1;
			   
					// The insert's result is not checked. strerror carries any insert error, but
					// valor becomes the default either way.
					AgregarParametro(nuevo, conexion, out strerror);

					valor = strValorDefecto;
				}

               	return valor;
		
			
		
		}
		/// <summary>
		/// Same lookup-or-seed logic on a connection built here from strCadenaConexion. The finally
		/// block closes and disposes it, so it never outlives the call.
		/// </summary>
		public static string ValorParametro(string CodigoParametro, string CodigoEmpresa, string CodigoAplicacion, string strValorDefecto, string strCadenaConexion, out string strerror)
		{
			string valor = "";
			// strerror must be assigned before the try block because the catch block appends to
			// it.
			strerror = "";

			if (string.IsNullOrEmpty(CodigoAplicacion)) CodigoAplicacion = "GENERAL";

			NpgsqlConnection conexion = new NpgsqlConnection(strCadenaConexion);
				try
				{
					bool Agregar = false;
					Filtro filtroxp = new Filtro();
					filtroxp.criterios.Add(Parametro.nuevoCriterio(Parametro.Elemento.CodigoParametro, Criterio.EOperadorBinario.Igual, CodigoParametro));
					filtroxp.criterios.Add(Parametro.nuevoCriterio(Parametro.Elemento.Aplicacion, Criterio.EOperadorBinario.Igual, CodigoAplicacion));
					filtroxp.criterios.Add(Parametro.nuevoCriterio(Parametro.Elemento.CodigoEmpresa, Criterio.EOperadorBinario.Igual, CodigoEmpresa));

		
					// Unlike the overload above, a select error does not return early. A null list
					// sets Agregar, and an insert is still attempted.
					List<Parametro> Lista = ObtenerParametro(filtroxp, conexion, out strerror);
					if (Lista != null)
					{
						Agregar = (Lista.Count == 0);
						foreach (Parametro regX in Lista)
						{
							if (regX != null)
							{
								if (!string.IsNullOrEmpty(regX.Valor))
								{
									valor = regX.Valor;
									break;
								}	
							}
						}
					}
					else
					{
						Agregar = true;
					}
					
		
					
					if (Agregar)
					{
						Parametro nuevo = new Parametro();
						nuevo.Id_Parametro = GeneralBl.SiguienteIdTabla("Parametro", conexion);
						nuevo.Aplicacion = CodigoAplicacion;
						nuevo.CodigoEmpresa = CodigoEmpresa;
						nuevo.CodigoParametro = CodigoParametro;
						nuevo.Valor = strValorDefecto;
						nuevo.Descripcion = strValorDefecto;
                        nuevo.Estado = 1;
						
						AgregarParametro(nuevo, conexion, out strerror);


                        valor = strValorDefecto;
					}
				}
			catch (Exception ex)
			{
				// Only the stack trace is appended, after any text the DALC calls already left in
				// strerror. valor keeps whatever it held when the exception was thrown.
				strerror = strerror + ex.StackTrace;
			}
			finally
			{
				// Cierra la conexión
				conexion.Close();
				conexion.Dispose();
			}

			return valor;
		}
	}
}
