/*
 * Exercises ParametroBl against a real database whose tables PruebaBd's constructor truncates, so
 * each test starts with no Parametro rows and can pick ids freely. The tests cover three
 * ValorParametro overloads: read-only, creating a default, and taking a connection string. They
 * also cover the plain add, update, read and delete calls, with and without a transaction. Errors
 * come back through the shared field e, which each test expects to end as "".
 */
using System.Linq;
using Npgsql;

public class ParametroBlTests : PruebaBd
{
    [Fact]
    public void ValorParametro_solo_lee()
    {
        // On an empty table the read-only overload returns "" rather than null.
        Assert.Equal("", ParametroBl.ValorParametro("IVA", "E1", null, c, out e));
        // The read-only lookup must not have inserted a row.
        Assert.Empty(ParametroBl.ObtenerParametro(null, c, out e));
        ParametroBl.AgregarParametro(new Parametro { Id_Parametro = 1, CodigoParametro = "IVA", Aplicacion = "GENERAL", CodigoEmpresa = "E1", Valor = "19" }, c, out e);
        // Application "" still finds the row stored under GENERAL.
        Assert.Equal("19", ParametroBl.ValorParametro("IVA", "E1", "", c, out e));
        // The lookup is scoped by company, so E2 does not see E1's row.
        Assert.Equal("", ParametroBl.ValorParametro("IVA", "E2", null, c, out e));
        Assert.Equal("", e);
    }

    [Fact]
    public void ValorParametro_crea_el_defecto_una_vez()
    {
        // When the parameter is missing, this overload stores it and returns the default.
        Assert.Equal("19", ParametroBl.ValorParametro("IVA", "E1", null, "19", c, out e));
        Assert.Equal("", e);
        Parametro creado = ParametroBl.ObtenerParametro(null, c, out e).Single();
        // The created row is expected to have application GENERAL, the default as both value and
        // description, and Estado 1.
        Assert.Equal(("GENERAL", "E1", "19", "19", (short)1), (creado.Aplicacion, creado.CodigoEmpresa, creado.Valor, creado.Descripcion, creado.Estado));
        creado.Valor = "5";
        ParametroBl.ActualizarParametro(creado, c, out e);
        // Once the row exists, the stored value wins over the default "19".
        Assert.Equal("5", ParametroBl.ValorParametro("IVA", "E1", "GENERAL", "19", c, out e));
        Assert.Equal("0", ParametroBl.ValorParametro("RETE", "E1", null, "0", c, out e));
        Assert.Equal("", e);
        // The report read is expected to list both created rows, ids 1 and 2.
        Assert.Equal(new long[] { 1, 2 }, ParametroBl.ObtenerParametroReporte(null, c).Select(p => p.Id_Parametro).OrderBy(x => x));
    }

    [Fact]
    public void ValorParametro_con_cadena_de_conexion()
    {
        Assert.Equal("30", ParametroBl.ValorParametro("DIAS", "E1", "VENTAS", "30", Cadena, out e));
        // The second call returns the stored "30", not its own default "60".
        Assert.Equal("30", ParametroBl.ValorParametro("DIAS", "E1", "VENTAS", "60", Cadena, out e));
        Assert.Equal("8", ParametroBl.ValorParametro("HORAS", "E1", "VENTAS", "8", Cadena, out e));
        Assert.Equal("", e);
        // These rows are visible through c, so the connection-string writes were committed.
        Assert.Equal(2, ParametroBl.ObtenerParametro(null, c, out e).Count);
        Assert.Equal("VENTAS", ParametroBl.ObtenerParametroE(Donde("CodigoParametro", "DIAS"), c, out e).Aplicacion);
    }

    [Fact]
    public void Parametros()
    {
        Assert.Equal(1, ParametroBl.AgregarParametro(new Parametro { Id_Parametro = 1, Estado = 1 }, c, out e));
        Assert.Equal(1, ParametroBl.AgregarParametro(new Parametro { Id_Parametro = 2 }, c, out e));
        // Only the row with Estado 1 is expected in the combo.
        Assert.Equal(new long[] { 1 }, Ids(ParametroBl.ObtenerParametroCombo(null, c, out e)));
        Assert.Equal(1, ParametroBl.EliminarParametro(new Parametro { Id_Parametro = 1 }, c, out e));
        using (NpgsqlTransaction t = c.BeginTransaction())
        {
            Assert.Equal(1, ParametroBl.AgregarParametro(new Parametro { Id_Parametro = 3 }, c, t, out e));
            Assert.Equal(1, ParametroBl.ActualizarParametro(new Parametro { Id_Parametro = 3, Valor = "x" }, c, t, out e));
            Assert.Equal(3, ParametroBl.ObtenerParametroE(Donde("Valor", "x"), c, t, out e).Id_Parametro);
            Assert.Equal(2, ParametroBl.ObtenerParametro(null, c, t, out e).Count);
            Assert.Equal(2, ParametroBl.ObtenerParametroDS(null, c, t, out e).Rows.Count);
            Assert.Equal(1, ParametroBl.EliminarParametro(new Parametro { Id_Parametro = 2 }, c, t, out e));
            // An empty Filtro deletes every row, here just row 3, because row 2 was deleted above.
            Assert.Equal(1, ParametroBl.EliminarTodoParametro(new Filtro(), c, t, out e));
        }
        Assert.Single(ParametroBl.ObtenerParametroDS(null, c, out e).Rows);
        Assert.Equal(1, ParametroBl.EliminarTodoParametro(new Filtro(), c, out e));
        Assert.Empty(ParametroBl.ObtenerParametroDSReporte(null, c).Rows);
        Assert.Equal("", e);
    }
}
