/// <summary>
/// Las reglas de la capa de datos que todas las clases Bl comparten.
/// </summary>
public class ReglasDatosTests : PruebaBd
{
    /// <summary>
    /// A duplicate key makes the write return 0 with PostgreSQL's unique-violation code 23505 in e.
    /// </summary>
    [Fact]
    public void Escritura_que_la_base_rechaza_da_cero_y_el_mensaje()
    {
        EmpresaBl.AgregarEmpresa(new Empresa { Id_Empresa = 1 }, c, out e);
        Assert.Equal(0, EmpresaBl.AgregarEmpresa(new Empresa { Id_Empresa = 1 }, c, out e));
        Assert.Contains("23505", e);
        // A filter on an unknown column fails, and e names that column.
        Assert.Equal(0, EmpresaBl.EliminarTodoEmpresa(Donde("NoExiste", 1), c, out e));
        Assert.Contains("NoExiste", e);
        // The rejected writes left the first row untouched.
        Assert.Single(EmpresaBl.ObtenerEmpresa(null, c, out e));
    }

    [Fact]
    public void Lectura_fallida_da_null_sin_filas_vacio_y_el_elemento_es_el_de_menor_clave()
    {
        // A failed read returns null, while a read that simply matches no rows returns an empty
        // list.
        Assert.Null(TerceroBl.ObtenerTercero(Donde("NoExiste", 1), c, out e));
        Assert.Contains("NoExiste", e);
        Assert.Null(TerceroBl.ObtenerTerceroE(Donde("NoExiste", 1), c, out e));
        Assert.NotEqual("", e);
        Assert.Empty(TerceroBl.ObtenerTercero(Donde("Estado", 1), c, out e));
        Assert.Null(TerceroBl.ObtenerTerceroE(Donde("Estado", 1), c, out e));
        TerceroBl.AgregarTercero(new Tercero { Id_Tercero = 2 }, c, out e);
        TerceroBl.AgregarTercero(new Tercero { Id_Tercero = 1 }, c, out e);
        // With no filter, the single-element read returns the lowest key, even though id 1 was
        // inserted after id 2.
        Assert.Equal(1, TerceroBl.ObtenerTerceroE(null, c, out e).Id_Tercero);
        Assert.Equal("", e);
    }

    [Fact]
    public void Conexion_cerrada_se_abre()
    {
        // The connection is never opened here, and the Bl calls open it themselves.
        using (Npgsql.NpgsqlConnection cerrada = new Npgsql.NpgsqlConnection(Cadena))
        {
            Assert.Equal(1, PaisBl.AgregarPais(new Pais { Id_Pais = 1 }, cerrada, out e));
            Assert.Single(PaisBl.ObtenerPais(null, cerrada, out e));
        }
    }
}
