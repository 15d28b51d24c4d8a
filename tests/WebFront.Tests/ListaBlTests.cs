/*
 * Exercises ListaBl's generic reads over seeded Parametro rows. The tests cover filtering with a
 * Filtro, choosing columns, limiting by company and paging in key order. They also cover key plus
 * name or description lists, caller SQL passed through, maximum and minimum of a field, casting a
 * value in the database, quoting reserved words, and the null result for an unknown table.
 */
using System.Data;
using System.Linq;

/// <summary>
/// ListaBl sobre la tabla Parametro: P1..P5, los tres primeros de la empresa E1 y los otros de E2.
/// </summary>
public class ListaBlTests : PruebaBd
{
    /// <summary>
    /// xUnit runs the constructor before each test, so each test starts by adding these five rows.
    /// </summary>
    public ListaBlTests()
    {
        for (long i = 1; i <= 5; i++)
            ParametroBl.AgregarParametro(new Parametro { Id_Parametro = i, CodigoParametro = "P" + i, CodigoEmpresa = i <= 3 ? "E1" : "E2", Valor = "v" + i, Descripcion = "d" + i, Estado = 1 }, c, out e);
    }

    /// <summary>
    /// Returns column names in table order so projections can be compared as arrays.
    /// </summary>
    private static string[] Columnas(DataTable tabla)
    {
        return tabla.Columns.Cast<DataColumn>().Select(columna => columna.ColumnName).ToArray();
    }

    [Fact]
    public void Listas_por_filtro_columnas_y_empresa()
    {
        Assert.Equal(new long[] { 2 }, Ids(ListaBl.ObtenerLista("Parametro", Donde("CodigoParametro", "P2"), c, out e)));
        Assert.Equal(5, ListaBl.ObtenerLista("Parametro", true, null, c, out e).Rows.Count);
        // The full list brings back every column, seven here, although the seed sets only six of
        // them.
        Assert.Equal(7, ListaBl.ObtenerListaCompleta("Parametro", Donde("Id_Parametro", 1L), c, out e).Columns.Count);
        // Columns come back in the order the caller lists them, not table order.
        DataTable valores = ListaBl.ObtenerLista("Parametro", "Valor, Id_Parametro", Donde("Id_Parametro", 4L), c, out e);
        Assert.Equal(new[] { "Valor", "Id_Parametro" }, Columnas(valores));
        Assert.Equal("v4", valores.Rows[0]["Valor"]);
        Assert.Equal(new long[] { 1, 2, 3 }, Ids(ListaBl.ObtenerListaEmpresa("Parametro", "E1", null, c, out e)).OrderBy(x => x));
        Filtro filtro = Donde("Valor", "v2");
        // The company condition is combined with the caller's filter: only P2 has Valor v2, and it
        // belongs to E1.
        Assert.Equal(new[] { "Id_Parametro" }, Columnas(ListaBl.ObtenerListaEmpresa("Parametro", "E1", "Id_Parametro", filtro, c, out e)));
        // The same filter under E2 matches nothing, because P2 is an E1 row.
        Assert.Empty(ListaBl.ObtenerListaEmpresa("Parametro", "E2", "Id_Parametro", filtro, c, out e).Rows);
        // The Filtro still holds one criterion, so company limits are not appended to the caller's
        // object.
        Assert.Single(filtro.criterios);
        Assert.Equal("", e);
    }

    [Fact]
    public void Paginas_en_orden_de_la_clave()
    {
        // With no page arguments, all five rows come back.
        Assert.Equal(5, ListaBl.ObtenerListaPagina("Parametro", null, c, out e).Rows.Count);
        // Pages are numbered from 1: page 2 of size 2 in key order holds ids 3 and 4.
        Assert.Equal(new long[] { 3, 4 }, Ids(ListaBl.ObtenerListaPagina("Parametro", null, c, out e, 2, 2)));
        // Page 3 of size 2 holds only id 5, and the column list trims the result to the key.
        DataTable ultima = ListaBl.ObtenerListaPagina("Parametro", "Id_Parametro", null, c, out e, 3, 2);
        Assert.Equal(new long[] { 5 }, Ids(ultima));
        Assert.Single(ultima.Columns);
        // Here the page pair comes before the remaining arguments: page 2 of size 3 covers ids 4
        // to 6, and only 4 and 5 exist.
        Assert.Equal(new long[] { 4, 5 }, Ids(ListaBl.ObtenerListaCompleta("Parametro", null, 2, 3, c, out e)));
        Assert.Equal("", e);
    }

    [Fact]
    public void ListaC_trae_solo_la_clave_y_nombre_o_descripcion()
    {
        // For Parametro the list is the key plus Descripcion.
        DataTable uno = ListaBl.ObtenerListaC("Parametro", Donde("CodigoParametro", "P1"), c, out e);
        Assert.Equal(new[] { "Id_Parametro", "Descripcion" }, Columnas(uno));
        Assert.Equal("d1", uno.Rows[0]["Descripcion"]);
        Assert.Equal(new long[] { 4, 5 }, Ids(ListaBl.ObtenerListaCEmpresa("Parametro", "E2", null, c, out e)).OrderBy(x => x));
        TipoDocumentoBl.AgregarTipoDocumento(new TipoDocumento { Id_TipoDocumento = 1, Nombre = "Factura" }, c, out e);
        // For TipoDocumento the list is the key plus Nombre, so the second column depends on the
        // table.
        Assert.Equal(new[] { "Id_TipoDocumento", "Nombre" }, Columnas(ListaBl.ObtenerListaC("TipoDocumento", null, c, out e)));
        Assert.Equal("", e);
    }

    [Fact]
    public void Sql_del_llamador_tal_como_llega()
    {
        // The criterion string goes into the query as written, so identifiers need their own
        // double quotes.
        Assert.Equal(new long[] { 4, 5 }, Ids(ListaBl.ObtenerListaCriterio("Parametro", null, c, "\"Id_Parametro\" > 3", out e)).OrderBy(x => x));
        // count(*) comes back as a long, hence 5L.
        Assert.Equal(5L, ListaBl.ObtenerListaCustom("SELECT count(*) FROM \"Parametro\"", c, out e).Rows[0][0]);
        Assert.Equal("", e);
    }

    [Fact]
    public void Maximo_y_minimo_de_un_campo()
    {
        Assert.Equal(5, ListaBl.MaxCampo("Parametro", "Id_Parametro", c, out e));
        // Pais has no rows in these tests, and the maximum of an empty table is 0.
        Assert.Equal(0, ListaBl.MaxCampo("Pais", "Id_Pais", c, out e));
        // Among E1 values v1 to v3, the string maximum is v3.
        Assert.Equal("v3", ListaBl.MaxCampoString("Parametro", "Valor", Donde("CodigoEmpresa", "E1"), c, out e));
        // E2 holds ids 4 and 5, so the minimum is 4.
        Assert.Equal(4, ListaBl.MinCampo("Parametro", "Id_Parametro", Donde("CodigoEmpresa", "E2"), c, out e));
        Assert.Equal("", e);
    }

    [Fact]
    public void Casteo_por_la_base_y_su_rechazo()
    {
        // The database does the cast and the result comes back as text: " 42" becomes "42", and
        // 12.345 to two decimals becomes "12.35".
        Assert.Equal("42", ListaBl.CasteoSQL(" 42", "integer", c, out e));
        Assert.Equal("12.35", ListaBl.CasteoSQL("12.345", "numeric(10,2)", c, out e));
        Assert.Equal("", e);
        // A failed cast leaves a message naming the target type.
        ListaBl.CasteoSQL("abc", "integer", c, out e);
        Assert.Contains("integer", e);
        // A type text that would close the cast and add statements is refused. The next assertion
        // confirms all five rows are still there.
        ListaBl.CasteoSQL("1", "integer) AS x; DELETE FROM \"Parametro\"; SELECT (1", c, out e);
        Assert.NotEqual("", e);
        Assert.Equal(5, ListaBl.MaxCampo("Parametro", "Id_Parametro", c, out e));
    }

    [Fact]
    public void Palabra_reservada_entre_comillas()
    {
        // Reserved words come back in double quotes with their case kept, while ordinary names
        // such as Orden and name are returned as given.
        Assert.Equal("\"user\"", ListaBl.PalabraReservadaFormato("Pais", "user", null, c, out e));
        Assert.Equal("\"Order\"", ListaBl.PalabraReservadaFormato("Pais", "Order", null, c, out e));
        Assert.Equal("Orden", ListaBl.PalabraReservadaFormato("Pais", "Orden", null, c, out e));
        Assert.Equal("name", ListaBl.PalabraReservadaFormato("Pais", "name", null, c, out e));
        Assert.Equal("", e);
    }

    [Fact]
    public void Tabla_que_no_existe_da_null_y_el_mensaje()
    {
        // An unknown table gives null rather than an empty table, and the message names the table.
        Assert.Null(ListaBl.ObtenerLista("NoExiste", null, c, out e));
        Assert.Contains("NoExiste", e);
        Assert.Null(ListaBl.ObtenerListaC("NoExiste", null, c, out e));
        Assert.Contains("NoExiste", e);
    }
}
