/*
 * Business layer for country records that forwards reads, inserts, updates and deletes to PaisDALC
 * over a connection owned by the caller. Most operations come in pairs: one overload passes a null
 * transaction or calls a DALC method without one, and the other forwards the caller's
 * NpgsqlTransaction so that several calls can share it. Single-row updates and deletes build their
 * own Filtro keyed on Id_Pais, while reads and bulk deletes use the caller's filter as given. The
 * combo method adds an active-state criterion and may sort its result. The report methods discard
 * the error message.
 */
using System;
using System.Data;
using System.Collections.Generic;

using Npgsql;

namespace WebFront
{
    //Esta clase provee los metodos estaticos que le permitiran consultar la BD de acuerdo a las reglas del negocio.
    public class PaisBl
    {
        #region Metodos Select 

        public static List<Pais> ObtenerPais(Filtro filtro, NpgsqlConnection conexion, out string error)
        {
          
            // Sends paging arguments 0, 0 and a null transaction; the overload below is identical
            // except that it forwards the caller's transaction.
            return PaisDALC.getListS(filtro, 0, 0, conexion, null, out error);
        }


        public static List<Pais> ObtenerPais(Filtro filtro, NpgsqlConnection conexion, NpgsqlTransaction transaccion, out string error)
        {
          
            return PaisDALC.getListS(filtro, 0, 0, conexion, transaccion, out error);
        }

        /// <summary>
        /// Runs the same filtered read as ObtenerPais, but getListDS returns it as a DataTable
        /// rather than a List&lt;Pais&gt;.
        /// </summary>
        public static DataTable ObtenerPaisDS(Filtro filtro, NpgsqlConnection conexion, out string error)
        {
        
            return PaisDALC.getListDS(filtro, 0, 0, conexion, null, out error);
        }

        public static DataTable ObtenerPaisDS(Filtro filtro, NpgsqlConnection conexion, NpgsqlTransaction transaccion, out string error)
        {
     
            return PaisDALC.getListDS(filtro, 0, 0, conexion, transaccion, out error);
        }

        public static Pais ObtenerPaisE(Filtro filtro, NpgsqlConnection conexion, out string error)
        {

            return PaisDALC.getElementS(filtro, conexion, null, out error);
        }

        public static Pais ObtenerPaisE(Filtro filtro, NpgsqlConnection conexion, NpgsqlTransaction transaccion, out string error)
        {

            return PaisDALC.getElementS(filtro, conexion, transaccion, out error);
        }


        #endregion

        #region Metodos de Insert Selected
        /// <summary>
        /// Returns the long produced by createS, and the out error carries any failure text from
        /// it.
        /// </summary>
        public static long AgregarPais(Pais TPais, NpgsqlConnection conexion, out string error)
        {     
            return PaisDALC.createS(TPais, conexion, out error);
        }

        public static long AgregarPais(Pais TPais, NpgsqlConnection conexion, NpgsqlTransaction transaccion, out string error)
        {
  
            return PaisDALC.createS(TPais, conexion, transaccion, out error);
        }
        #endregion

        #region Metodos de Update Selected
        public static long ActualizarPais(Pais TPais, NpgsqlConnection conexion, out string error)
        {

            // A fresh filter is built so that the update targets only rows whose Id_Pais equals
            // the entity's; for Id_Pais 7 the single criterion is Id_Pais Igual 7.
            Filtro filtro = new Filtro();

            filtro.criterios.Add(Pais.nuevoCriterio(Pais.Elemento.Id_Pais, Criterio.EOperadorBinario.Igual, TPais.Id_Pais));

            return PaisDALC.updateS(TPais, filtro, conexion, out error);
        }

        public static long ActualizarPais(Pais TPais, NpgsqlConnection conexion, NpgsqlTransaction transaccion, out string error)
        {

            Filtro filtro = new Filtro();

            filtro.criterios.Add(Pais.nuevoCriterio(Pais.Elemento.Id_Pais, Criterio.EOperadorBinario.Igual, TPais.Id_Pais));

            return PaisDALC.updateS(TPais, filtro, conexion, transaccion, out error);
        }

        #endregion

        #region Metodos Delete Selected
        public static long EliminarPais(Pais TPais, NpgsqlConnection conexion, out string error)
        {

            // As in ActualizarPais, only TPais.Id_Pais is read to build the key filter, so the
            // entity's other fields play no part in which rows are deleted.
            Filtro filtro = new Filtro();

            filtro.criterios.Add(Pais.nuevoCriterio(Pais.Elemento.Id_Pais, Criterio.EOperadorBinario.Igual, TPais.Id_Pais));

            return PaisDALC.deleteS(filtro, conexion, out error);
        }

        public static long EliminarPais(Pais TPais, NpgsqlConnection conexion, NpgsqlTransaction transaccion, out string error)
        {

            Filtro filtro = new Filtro();

            filtro.criterios.Add(Pais.nuevoCriterio(Pais.Elemento.Id_Pais, Criterio.EOperadorBinario.Igual, TPais.Id_Pais));

            return PaisDALC.deleteS(filtro, conexion, transaccion, out error);
        }

        /// <summary>
        /// No key criterion is added here; the caller's filter goes to deleteS as given and alone
        /// decides which rows are removed.
        /// </summary>
        public static long EliminarTodoPais(Filtro filtro, NpgsqlConnection conexion, out string error)
        {

            
            return PaisDALC.deleteS(filtro, conexion, out error);
        }

        public static long EliminarTodoPais(Filtro filtro, NpgsqlConnection conexion, NpgsqlTransaction transaccion, out string error)
        {

      
            return PaisDALC.deleteS(filtro, conexion, transaccion, out error);
        }

        #endregion

        #region Metodos Web

        public static DataTable ObtenerPaisCombo(Filtro filtro, NpgsqlConnection conexion, out string error)
        {

            // A null filter is replaced so that the state criterion has a list to join. A non-null
            // filter is changed in place, so a Filtro the caller reuses keeps the added criterion.
            if (filtro == null)
                filtro = new Filtro();

            // Limits the combo to rows whose estado equals 1.
            filtro.criterios.Add(Pais.nuevoCriterio(Pais.Elemento.estado, Criterio.EOperadorBinario.Igual, 1));

            
            DataTable resultado = PaisDALC.getListDS(filtro, 0, 0, conexion, null, out error);

        
            // A blank Pais is created only to ask getCampos for its field names.
            Pais item = new Pais();

            List<string> campos = item.getCampos();

            // Sorting happens only when Orden is among those field names; otherwise the rows keep
            // the order that getListDS returned.
            if (campos.Contains(Pais.Elemento.Orden.ToString()))
            {

                DataView dv = resultado.DefaultView;
                dv.Sort = Pais.Elemento.Orden.ToString();
                // ToTable copies the view's rows in sorted order into a new DataTable, which
                // replaces the unsorted result.
                resultado = dv.ToTable();
            

            }

            return resultado;

        }

        #endregion

        #region Metodos Reporte no validan el usuario que los solicito

        public static List<Pais> ObtenerPaisReporte(Filtro filtro, NpgsqlConnection conexion)
        {

            // The error text is written to this local and then ignored, so callers of the report
            // methods receive no failure message.
            string error = string.Empty;

            return PaisDALC.getListS(filtro, 0, 0, conexion, null, out error);

        }

        public static DataTable ObtenerPaisDSReporte(Filtro filtro, NpgsqlConnection conexion)
        {

            string error = string.Empty;

            return PaisDALC.getListDS(filtro, 0, 0, conexion, null, out error);

        }

        #endregion
    }
}
