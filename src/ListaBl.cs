/*
 * Static pass-through layer that forwards list and aggregate queries to ListaDALC, using a table
 * name, a Filtro and an open NpgsqlConnection supplied by the caller. Each method returns the
 * data-layer result unchanged and reports problems only through the out error string, with no
 * checks of its own. Unpaged calls pass 0 for both page and page size. The paged variants forward
 * the caller's page number and row count, which default to page 1 and 50 rows.
 */
using System.Data;
using Npgsql;


namespace WebFront
{
    //Esta clase provee los metodos estaticos que le permitiran consultar la BD de acuerdo a las reglas del negocio.
    public class ListaBl
    {
        #region "Obtener"

        /// <summary>
        /// Passes 0 for page and page size, the pair that every unpaged overload in this class
        /// sends to the data layer.
        /// </summary>
        public static DataTable ObtenerLista(string Tabla, Filtro filtro, NpgsqlConnection conexion, out string error)
        {
          
            return ListaDALC.getListDS(Tabla, filtro, 0, 0, conexion, out error);
        }

        /// <summary>
        /// The optional parameters follow out error, so callers name them or place them after it;
        /// leaving both out requests page 1 with 50 rows per page.
        /// </summary>
        public static DataTable ObtenerListaPagina(string Tabla, Filtro filtro, NpgsqlConnection conexion, out string error, int pagina=1, int registrosPagina = 50)
        {
      
            return ListaDALC.getListDS(Tabla, filtro, pagina, registrosPagina, conexion, out error);
        }
        /// <summary>
        /// The company code goes to a separate data-layer method, getListEmpresaDS, together with
        /// the unchanged filter and no paging (0, 0).
        /// </summary>
        public static DataTable ObtenerListaEmpresa(string Tabla,string CodigoEmpresa, Filtro filtro, NpgsqlConnection conexion, out string error)
        {
           
            return ListaDALC.getListEmpresaDS(Tabla, CodigoEmpresa, filtro, 0, 0, conexion, out error);
        }

        public static DataTable ObtenerLista(string Tabla, bool ValidaEmpresa, Filtro filtro, NpgsqlConnection conexion, out string error)
        {
           
            return ListaDALC.getListDS(Tabla, filtro, 0, 0 ,conexion, out error);
        }



        /// <summary>
        /// Routes to getListDSC instead of getListDS; the overload below makes the same call but
        /// forwards the caller's page and row count.
        /// </summary>
        public static DataTable ObtenerListaCompleta(string Tabla, Filtro filtro , NpgsqlConnection conexion, out string error)
        {
           
            return ListaDALC.getListDSC(Tabla, filtro, 0, 0, conexion, out error);
        }
        public static DataTable ObtenerListaCompleta(string Tabla, Filtro filtro, int pagina, int Registros, NpgsqlConnection conexion, out string error)
        {

            return ListaDALC.getListDSC(Tabla, filtro, pagina, Registros, conexion, out error);
        }
        //este metodo solo se pone para comprobar si un valor esta o no en la DB, el listado solo se llena con los datos principales, como el id, nombre, etc.
        public static DataTable ObtenerListaC(string Tabla, Filtro filtro, NpgsqlConnection conexion, out string error)
        {

            // Forwards to getListCDS with page and page size 0, like the other unpaged lookups.
            return ListaDALC.getListCDS(Tabla, filtro, 0, 0, conexion, out error);
        }
        public static DataTable ObtenerListaCEmpresa(string Tabla, string CodigoEmpresa , Filtro filtro, NpgsqlConnection conexion, out string error)
        {

            return ListaDALC.getListCDSEmpresa(Tabla, CodigoEmpresa, filtro, 0, 0, conexion, out error);

        }

        /// <summary>
        /// The campos string reaches the data layer as-is, next to the filter; this is the only
        /// difference from the first ObtenerLista.
        /// </summary>
        public static DataTable ObtenerLista(string Tabla, string campos, Filtro filtro, NpgsqlConnection conexion, out string error)
        {

            return ListaDALC.getListDS(Tabla, campos, filtro, 0, 0, conexion, out error);
        }

        public static DataTable ObtenerListaPagina(string Tabla, string campos, Filtro filtro, NpgsqlConnection conexion, out string error, int pagina = 1, int registrosPagina = 50)
        {

            return ListaDALC.getListDS(Tabla, campos, filtro, pagina, registrosPagina, conexion, out error);
        }

        public static DataTable ObtenerListaEmpresa(string Tabla, string CodigoEmpresa, string campos, Filtro filtro, NpgsqlConnection conexion, out string error)
        {

            return ListaDALC.getListEmpresaDS(Tabla, CodigoEmpresa, campos, filtro, 0, 0, conexion, out error);
        }

        public static DataTable ObtenerListaCriterio(string Tabla, Filtro filtro, NpgsqlConnection conexion, string sql, out string error)
        {
      
            return ListaDALC.getListSTablaCriterio(Tabla, conexion, sql, out error);
        }

        /// <summary>
        /// The caller's sql text is handed unchanged to getListDSCustom, with 0 for page and page
        /// size and no Filtro involved.
        /// </summary>
        public static DataTable ObtenerListaCustom(string sql,  NpgsqlConnection conexion, out string error)
        {

            return ListaDALC.getListDSCustom(sql, 0, 0, conexion, out error);
        }

        /// <summary>
        /// Unlike MinCampo and MaxCampoString, this overload takes no Filtro, so only the table and
        /// column names reach the data layer.
        /// </summary>
        public static long MaxCampo(string Tabla,string Campo, NpgsqlConnection conexion, out string error)
        {

            return ListaDALC.GetMaxCampo(Tabla,  Campo, conexion, out error);
        }

        public static string MaxCampoString(string Tabla, string Campo,Filtro filtro, NpgsqlConnection conexion, out string error)
        {

            
            return ListaDALC.GetMaxCampoString(Tabla, Campo, filtro, conexion, out error);
        }

        public static long MinCampo(string Tabla,string Campo,Filtro filtro, NpgsqlConnection conexion, out string error)
        {

            return ListaDALC.GetMinCampo(Tabla, Campo, filtro, conexion, out error);
        }

        /// <summary>
        /// Takes the connection together with the value and type name, and returns whatever string
        /// GetCasteoSQL produces.
        /// </summary>
        public static string CasteoSQL(string Dato, string TipoDato, NpgsqlConnection conexion, out string error)
        {

            return ListaDALC.GetCasteoSQL(Dato, TipoDato, conexion, out error);
        }

        public static string PalabraReservadaFormato(string Tabla, string Campo, Filtro filtro, NpgsqlConnection conexion, out string error)
        {

            return ListaDALC.GetPalabraReservadaFormato(Tabla, Campo, filtro, conexion, out error);
        }

        #endregion

    }
}
