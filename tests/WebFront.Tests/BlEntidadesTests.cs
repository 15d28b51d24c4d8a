/*
 * Most Facts seed two rows, the first active and the second left at its default, so each combo
 * method can be checked against the inactive row. Filters come from Donde(field, value), and ids
 * are compared through Ids. Each Fact finishes by deleting everything and checking that the report
 * methods return nothing. Every call overwrites e, so the closing Assert.Equal("", e) only checks
 * the last call that fills it.
 */
using System.Data;
using System.Linq;
using Npgsql;

/// <summary>
/// Una prueba por cada clase Bl de tabla: agrega, lista lo activo en su combo, actualiza, lee,
/// elimina, y usa las sobrecargas con transacción, que se deshacen al no confirmarla.
/// </summary>
public class BlEntidadesTests : PruebaBd
{
    [Fact]
    public void Empresas()
    {
        Assert.Equal(1, EmpresaBl.AgregarEmpresa(new Empresa { Id_Empresa = 1, Activo = true }, c, out e));
        // Activo is left false, so row 2 is the row the combo must leave out.
        Assert.Equal(1, EmpresaBl.AgregarEmpresa(new Empresa { Id_Empresa = 2 }, c, out e));
        // Only row 1 is active, hence the single id.
        Assert.Equal(new long[] { 1 }, Ids(EmpresaBl.ObtenerEmpresaCombo(null, c, out e)));
        // The row is matched by its key, one row changes, and Activo becomes true.
        Assert.Equal(1, EmpresaBl.ActualizarEmpresa(new Empresa { Id_Empresa = 2, Activo = true }, c, out e));
        Assert.True(EmpresaBl.ObtenerEmpresaE(Donde("Id_Empresa", 2L), c, out e).Activo);
        // Row 1 goes, which leaves row 2 as the only committed row.
        Assert.Equal(1, EmpresaBl.EliminarEmpresa(new Empresa { Id_Empresa = 1 }, c, out e));
        using (NpgsqlTransaction t = c.BeginTransaction())
        {
            Assert.Equal(1, EmpresaBl.AgregarEmpresa(new Empresa { Id_Empresa = 3 }, c, t, out e));
            Assert.Equal(1, EmpresaBl.ActualizarEmpresa(new Empresa { Id_Empresa = 3, Activo = true }, c, t, out e));
            // Inside t, rows 2 and 3 are both active, so the filter Activo = true finds 2.
            Assert.Equal(2, EmpresaBl.ObtenerEmpresa(Donde("Activo", true), c, t, out e).Count);
            Assert.Equal(1, EmpresaBl.EliminarEmpresa(new Empresa { Id_Empresa = 2 }, c, t, out e));
            // Row 1 was deleted earlier and row 2 inside t, so row 3 is the only row t can see and
            // a null filter returns it.
            Assert.Equal(3, EmpresaBl.ObtenerEmpresaE(null, c, t, out e).Id_Empresa);
        }
        // After the using block ends without Commit, only row 2 is present: the insert of row 3
        // and the delete of row 2 are both gone.
        Assert.Equal(2, EmpresaBl.ObtenerEmpresaReporte(null, c).Single().Id_Empresa);
        // An empty Filtro adds no condition, so this deletes every row, which here is just row 2.
        Assert.Equal(1, EmpresaBl.EliminarTodoEmpresa(new Filtro(), c, out e));
        Assert.Empty(EmpresaBl.ObtenerEmpresaDSReporte(null, c).Rows);
        Assert.Equal("", e);
    }

    [Fact]
    public void Terceros()
    {
        Assert.Equal(1, TerceroBl.AgregarTercero(new Tercero { Id_Tercero = 1, Estado = 1 }, c, out e));
        // Estado 0 marks the inactive row.
        Assert.Equal(1, TerceroBl.AgregarTercero(new Tercero { Id_Tercero = 2, Estado = 0 }, c, out e));
        Assert.Equal(new long[] { 1 }, Ids(TerceroBl.ObtenerTerceroCombo(null, c, out e)));
        // Setting Estado to 1 makes both rows match the filter checked next.
        Assert.Equal(1, TerceroBl.ActualizarTercero(new Tercero { Id_Tercero = 2, Estado = 1 }, c, out e));
        Assert.Equal(2, TerceroBl.ObtenerTercero(Donde("Estado", 1), c, out e).Count);
        Assert.Equal(1, TerceroBl.EliminarTercero(new Tercero { Id_Tercero = 1 }, c, out e));
        using (NpgsqlTransaction t = c.BeginTransaction())
        {
            // Estado is left at 0 for row 3.
            Assert.Equal(1, TerceroBl.AgregarTercero(new Tercero { Id_Tercero = 3 }, c, t, out e));
            // The ids are sorted before comparing, so the check does not depend on the order of
            // the rows.
            Assert.Equal(new long[] { 2, 3 }, Ids(TerceroBl.ObtenerTerceroDS(null, c, t, out e)).OrderBy(x => x));
            Assert.Equal(1, TerceroBl.ActualizarTercero(new Tercero { Id_Tercero = 3, Estado = 1 }, c, t, out e));
            // Row 3 was just set to Estado 1, so the filter removes both row 2 and row 3.
            Assert.Equal(2, TerceroBl.EliminarTodoTercero(Donde("Estado", 1), c, t, out e));
        }
        // After rollback, row 2 is back and row 3 no longer exists, so the single element read is
        // row 2.
        Assert.Equal(2, TerceroBl.ObtenerTerceroE(null, c, out e).Id_Tercero);
        Assert.Single(TerceroBl.ObtenerTerceroDS(null, c, out e).Rows);
        Assert.Equal(1, TerceroBl.EliminarTodoTercero(new Filtro(), c, out e));
        Assert.Empty(TerceroBl.ObtenerTerceroReporte(null, c));
        Assert.Equal("", e);
    }

    [Fact]
    public void Paises_combo_activos_ordenados_por_Orden()
    {
        // Orden is given out of id order (3, 1, 2), so the combo's sort can be told apart from a
        // sort by key.
        Assert.Equal(1, PaisBl.AgregarPais(new Pais { Id_Pais = 1, estado = 1, Orden = 3 }, c, out e));
        Assert.Equal(1, PaisBl.AgregarPais(new Pais { Id_Pais = 2, estado = 1, Orden = 1 }, c, out e));
        Assert.Equal(1, PaisBl.AgregarPais(new Pais { Id_Pais = 3, estado = 0, Orden = 2 }, c, out e));
        // The active rows come sorted by Orden: row 2 (Orden 1) before row 1 (Orden 3). Row 3 is
        // left out because its estado is 0.
        Assert.Equal(new long[] { 2, 1 }, Ids(PaisBl.ObtenerPaisCombo(null, c, out e)));
        // Row 3 becomes active with Orden 0, which moves it ahead of the others.
        Assert.Equal(1, PaisBl.ActualizarPais(new Pais { Id_Pais = 3, estado = 1, Orden = 0 }, c, out e));
        // The order is now by Orden 0, 1, 3. An empty Filtro gives the same result as null.
        Assert.Equal(new long[] { 3, 2, 1 }, Ids(PaisBl.ObtenerPaisCombo(new Filtro(), c, out e)));
        Assert.Equal(1, PaisBl.EliminarPais(new Pais { Id_Pais = 1 }, c, out e));
        using (NpgsqlTransaction t = c.BeginTransaction())
        {
            // estado defaults to 0, and Orden is 9.
            Assert.Equal(1, PaisBl.AgregarPais(new Pais { Id_Pais = 4, Orden = 9 }, c, t, out e));
            Assert.Equal(9, PaisBl.ObtenerPaisE(Donde("Id_Pais", 4L), c, t, out e).Orden);
            Assert.Equal(1, PaisBl.ActualizarPais(new Pais { Id_Pais = 4, Orden = 8 }, c, t, out e));
            // Rows 2, 3 and 4 are visible inside t, since row 1 is already deleted.
            Assert.Equal(3, PaisBl.ObtenerPais(null, c, t, out e).Count);
            Assert.Equal(1, PaisBl.EliminarPais(new Pais { Id_Pais = 2 }, c, t, out e));
            // With row 2 gone, rows 3 and 4 remain.
            Assert.Equal(2, PaisBl.ObtenerPaisDS(null, c, t, out e).Rows.Count);
            // A null filter deletes both remaining rows inside t.
            Assert.Equal(2, PaisBl.EliminarTodoPais(null, c, t, out e));
        }
        // Row 4 existed only inside t, so after rollback nothing matches and the single-row read
        // returns null.
        Assert.Null(PaisBl.ObtenerPaisE(Donde("Id_Pais", 4L), c, out e));
        // Rows 2 and 3 are back after rollback.
        Assert.Equal(2, PaisBl.ObtenerPaisReporte(null, c).Count);
        Assert.Equal(2, PaisBl.EliminarTodoPais(new Filtro(), c, out e));
        Assert.Empty(PaisBl.ObtenerPaisDSReporte(null, c).Rows);
        // On an empty table the test expects empty collections here, not null.
        Assert.Empty(PaisBl.ObtenerPais(null, c, out e));
        Assert.Empty(PaisBl.ObtenerPaisDS(null, c, out e).Rows);
        Assert.Equal("", e);
    }

    [Fact]
    public void TiposDocumento()
    {
        // Row 1 has Combo 1; row 2 leaves it at 0.
        Assert.Equal(1, TipoDocumentoBl.AgregarTipoDocumento(new TipoDocumento { Id_TipoDocumento = 1, Nombre = "Factura", Combo = 1 }, c, out e));
        Assert.Equal(1, TipoDocumentoBl.AgregarTipoDocumento(new TipoDocumento { Id_TipoDocumento = 2, Nombre = "Nota" }, c, out e));
        // This combo returns a DataTable, so the single row is read by its column name.
        Assert.Equal("Factura", TipoDocumentoBl.ObtenerTipoDocumentoCombo(null, c, out e).Rows.Cast<DataRow>().Single()["Nombre"]);
        Assert.Equal(1, TipoDocumentoBl.ActualizarTipoDocumento(new TipoDocumento { Id_TipoDocumento = 2, Nombre = "Nota crédito" }, c, out e));
        // No row has key 9, so 0 rows change.
        Assert.Equal(0, TipoDocumentoBl.ActualizarTipoDocumento(new TipoDocumento { Id_TipoDocumento = 9 }, c, out e));
        // The new Nombre is read back through a filter on the key.
        Assert.Equal("Nota crédito", TipoDocumentoBl.ObtenerTipoDocumentoE(Donde("Id_TipoDocumento", 2L), c, out e).Nombre);
        Assert.Equal(1, TipoDocumentoBl.EliminarTipoDocumento(new TipoDocumento { Id_TipoDocumento = 1 }, c, out e));
        using (NpgsqlTransaction t = c.BeginTransaction())
        {
            // Nombre is left null for row 3.
            Assert.Equal(1, TipoDocumentoBl.AgregarTipoDocumento(new TipoDocumento { Id_TipoDocumento = 3 }, c, t, out e));
            Assert.Equal(1, TipoDocumentoBl.ActualizarTipoDocumento(new TipoDocumento { Id_TipoDocumento = 3, Nombre = "Recibo" }, c, t, out e));
            Assert.Equal("Recibo", TipoDocumentoBl.ObtenerTipoDocumentoE(Donde("Id_TipoDocumento", 3L), c, t, out e).Nombre);
            Assert.Equal(2, TipoDocumentoBl.ObtenerTipoDocumento(null, c, t, out e).Count);
            // Deleting row 2 leaves only row 3 inside t.
            Assert.Equal(1, TipoDocumentoBl.EliminarTipoDocumento(new TipoDocumento { Id_TipoDocumento = 2 }, c, t, out e));
            Assert.Single(TipoDocumentoBl.ObtenerTipoDocumentoDS(null, c, t, out e).Rows);
            // An empty Filtro removes row 3, the last row inside t.
            Assert.Equal(1, TipoDocumentoBl.EliminarTodoTipoDocumento(new Filtro(), c, t, out e));
        }
        // After rollback, row 2 with Nombre "Nota crédito" is again the single row.
        Assert.Single(TipoDocumentoBl.ObtenerTipoDocumento(null, c, out e));
        Assert.Single(TipoDocumentoBl.ObtenerTipoDocumentoReporte(null, c));
        Assert.Single(TipoDocumentoBl.ObtenerTipoDocumentoDS(null, c, out e).Rows);
        Assert.Equal(1, TipoDocumentoBl.EliminarTodoTipoDocumento(new Filtro(), c, out e));
        Assert.Empty(TipoDocumentoBl.ObtenerTipoDocumentoDSReporte(null, c).Rows);
        Assert.Equal("", e);
    }

    [Fact]
    public void ResolucionesFacturacion()
    {
        Assert.Equal(1, ResolucionFacturacionBl.AgregarResolucionFacturacion(new ResolucionFacturacion { Id_ResolucionFacturacion = 1, Estado = 1 }, c, out e));
        // Estado is left at 0, so row 2 is not in the combo.
        Assert.Equal(1, ResolucionFacturacionBl.AgregarResolucionFacturacion(new ResolucionFacturacion { Id_ResolucionFacturacion = 2 }, c, out e));
        Assert.Equal(new long[] { 1 }, Ids(ResolucionFacturacionBl.ObtenerResolucionFacturacionCombo(null, c, out e)));
        // Key 7 does not exist, so nothing changes.
        Assert.Equal(0, ResolucionFacturacionBl.ActualizarResolucionFacturacion(new ResolucionFacturacion { Id_ResolucionFacturacion = 7 }, c, out e));
        Assert.Equal(1, ResolucionFacturacionBl.ActualizarResolucionFacturacion(new ResolucionFacturacion { Id_ResolucionFacturacion = 2, Estado = 1 }, c, out e));
        // Reads back the Estado 1 written by the previous update.
        Assert.Equal(1, ResolucionFacturacionBl.ObtenerResolucionFacturacionE(Donde("Id_ResolucionFacturacion", 2L), c, out e).Estado);
        Assert.Equal(1, ResolucionFacturacionBl.EliminarResolucionFacturacion(new ResolucionFacturacion { Id_ResolucionFacturacion = 1 }, c, out e));
        using (NpgsqlTransaction t = c.BeginTransaction())
        {
            Assert.Equal(1, ResolucionFacturacionBl.AgregarResolucionFacturacion(new ResolucionFacturacion { Id_ResolucionFacturacion = 3 }, c, t, out e));
            Assert.Equal(1, ResolucionFacturacionBl.ActualizarResolucionFacturacion(new ResolucionFacturacion { Id_ResolucionFacturacion = 3, Estado = 2 }, c, t, out e));
            // Only row 3 has Estado 2, so the filter finds that row.
            Assert.Equal(2, ResolucionFacturacionBl.ObtenerResolucionFacturacionE(Donde("Estado", 2), c, t, out e).Estado);
            // Rows 2 and 3 are visible inside t.
            Assert.Equal(2, ResolucionFacturacionBl.ObtenerResolucionFacturacion(null, c, t, out e).Count);
            Assert.Equal(2, ResolucionFacturacionBl.ObtenerResolucionFacturacionDS(null, c, t, out e).Rows.Count);
            Assert.Equal(1, ResolucionFacturacionBl.EliminarResolucionFacturacion(new ResolucionFacturacion { Id_ResolucionFacturacion = 2 }, c, t, out e));
            // Only row 3 remains after deleting row 2, so one row goes.
            Assert.Equal(1, ResolucionFacturacionBl.EliminarTodoResolucionFacturacion(new Filtro(), c, t, out e));
        }
        // Rollback restores row 2 alone.
        Assert.Single(ResolucionFacturacionBl.ObtenerResolucionFacturacion(null, c, out e));
        Assert.Single(ResolucionFacturacionBl.ObtenerResolucionFacturacionReporte(null, c));
        Assert.Single(ResolucionFacturacionBl.ObtenerResolucionFacturacionDS(null, c, out e).Rows);
        Assert.Equal(1, ResolucionFacturacionBl.EliminarTodoResolucionFacturacion(new Filtro(), c, out e));
        Assert.Empty(ResolucionFacturacionBl.ObtenerResolucionFacturacionDSReporte(null, c).Rows);
        Assert.Equal("", e);
    }

    [Fact]
    public void Facturas()
    {
        // This is the only active invoice, with Tipo FV and Numero 100.
        Assert.Equal(1, FacturaBl.AgregarFactura(new Factura { Id_Factura = 1, Tipo = "FV", Numero = 100, Activo = true }, c, out e));
        // Activo defaults to false and Numero to 0.
        Assert.Equal(1, FacturaBl.AgregarFactura(new Factura { Id_Factura = 2, Tipo = "NC" }, c, out e));
        Assert.Equal(new long[] { 1 }, Ids(FacturaBl.ObtenerFacturaCombo(null, c, out e)));
        // Tipo and CodigoTercero change; on the entity, Numero stays 0 and Activo false.
        Assert.Equal(1, FacturaBl.ActualizarFactura(new Factura { Id_Factura = 2, Tipo = "ND", CodigoTercero = 5 }, c, out e));
        // The filter is on a text column, and only row 2 has Tipo ND.
        Assert.Equal(5, FacturaBl.ObtenerFacturaE(Donde("Tipo", "ND"), c, out e).CodigoTercero);
        Assert.Equal(1, FacturaBl.EliminarFactura(new Factura { Id_Factura = 1 }, c, out e));
        using (NpgsqlTransaction t = c.BeginTransaction())
        {
            Assert.Equal(1, FacturaBl.AgregarFactura(new Factura { Id_Factura = 3, Tipo = "FV" }, c, t, out e));
            // Tipo FV is passed again along with Numero 7, because an entity field left unset
            // carries its default, which is null for Tipo.
            Assert.Equal(1, FacturaBl.ActualizarFactura(new Factura { Id_Factura = 3, Tipo = "FV", Numero = 7 }, c, t, out e));
            Assert.Equal(7, FacturaBl.ObtenerFacturaE(Donde("Id_Factura", 3L), c, t, out e).Numero);
            // Rows 2 and 3 are visible inside t.
            Assert.Equal(2, FacturaBl.ObtenerFactura(null, c, t, out e).Count);
            Assert.Equal(2, FacturaBl.ObtenerFacturaDS(null, c, t, out e).Rows.Count);
            Assert.Equal(1, FacturaBl.EliminarFactura(new Factura { Id_Factura = 2 }, c, t, out e));
            // Row 3 is the last row left inside t.
            Assert.Equal(1, FacturaBl.EliminarTodoFactura(new Filtro(), c, t, out e));
        }
        // Rollback leaves only row 2.
        Assert.Single(FacturaBl.ObtenerFactura(null, c, out e));
        Assert.Single(FacturaBl.ObtenerFacturaReporte(null, c));
        Assert.Single(FacturaBl.ObtenerFacturaDS(null, c, out e).Rows);
        Assert.Equal(1, FacturaBl.EliminarTodoFactura(new Filtro(), c, out e));
        Assert.Empty(FacturaBl.ObtenerFacturaDSReporte(null, c).Rows);
        Assert.Equal("", e);
    }

    [Fact]
    public void FacturaImpuestos()
    {
        // Both rows point to Id_FacturaGenerada 10, and only row 1 has Activo 1.
        Assert.Equal(1, FacturaImpuestoBl.AgregarFacturaImpuesto(new FacturaImpuesto { Id_FacturaImpuesto = 1, Id_FacturaGenerada = 10, Activo = 1 }, c, out e));
        Assert.Equal(1, FacturaImpuestoBl.AgregarFacturaImpuesto(new FacturaImpuesto { Id_FacturaImpuesto = 2, Id_FacturaGenerada = 10 }, c, out e));
        Assert.Equal(new long[] { 1 }, Ids(FacturaImpuestoBl.ObtenerFacturaImpuestoCombo(null, c, out e)));
        // Row 2 moves to Id_FacturaGenerada 11, so a filter on 11 finds only that row.
        Assert.Equal(1, FacturaImpuestoBl.ActualizarFacturaImpuesto(new FacturaImpuesto { Id_FacturaImpuesto = 2, Id_FacturaGenerada = 11 }, c, out e));
        Assert.Equal(2, FacturaImpuestoBl.ObtenerFacturaImpuestoE(Donde("Id_FacturaGenerada", 11L), c, out e).Id_FacturaImpuesto);
        Assert.Equal(1, FacturaImpuestoBl.EliminarFacturaImpuesto(new FacturaImpuesto { Id_FacturaImpuesto = 1 }, c, out e));
        using (NpgsqlTransaction t = c.BeginTransaction())
        {
            // Id_FacturaGenerada and Activo both default to 0.
            Assert.Equal(1, FacturaImpuestoBl.AgregarFacturaImpuesto(new FacturaImpuesto { Id_FacturaImpuesto = 3 }, c, t, out e));
            Assert.Equal(1, FacturaImpuestoBl.ActualizarFacturaImpuesto(new FacturaImpuesto { Id_FacturaImpuesto = 3, Activo = 1 }, c, t, out e));
            // Row 1 is deleted and row 2 has Activo 0, so row 3 is the only match for Activo 1.
            Assert.Equal(3, FacturaImpuestoBl.ObtenerFacturaImpuestoE(Donde("Activo", 1), c, t, out e).Id_FacturaImpuesto);
            // Rows 2 and 3 are visible inside t.
            Assert.Equal(2, FacturaImpuestoBl.ObtenerFacturaImpuesto(null, c, t, out e).Count);
            Assert.Equal(2, FacturaImpuestoBl.ObtenerFacturaImpuestoDS(null, c, t, out e).Rows.Count);
            Assert.Equal(1, FacturaImpuestoBl.EliminarFacturaImpuesto(new FacturaImpuesto { Id_FacturaImpuesto = 2 }, c, t, out e));
            Assert.Equal(1, FacturaImpuestoBl.EliminarTodoFacturaImpuesto(new Filtro(), c, t, out e));
        }
        // Rollback leaves only row 2.
        Assert.Single(FacturaImpuestoBl.ObtenerFacturaImpuesto(null, c, out e));
        Assert.Single(FacturaImpuestoBl.ObtenerFacturaImpuestoReporte(null, c));
        Assert.Single(FacturaImpuestoBl.ObtenerFacturaImpuestoDS(null, c, out e).Rows);
        Assert.Equal(1, FacturaImpuestoBl.EliminarTodoFacturaImpuesto(new Filtro(), c, out e));
        Assert.Empty(FacturaImpuestoBl.ObtenerFacturaImpuestoDSReporte(null, c).Rows);
        Assert.Equal("", e);
    }

    [Fact]
    public void FacturaDevoluciones()
    {
        // Only row 1 has Activo true, and both rows share Id_FacturaGenerada 10.
        Assert.Equal(1, FacturaDevolucionBl.AgregarFacturaDevolucion(new FacturaDevolucion { Id_FacturaDevolucion = 1, Id_FacturaGenerada = 10, Activo = true }, c, out e));
        Assert.Equal(1, FacturaDevolucionBl.AgregarFacturaDevolucion(new FacturaDevolucion { Id_FacturaDevolucion = 2, Id_FacturaGenerada = 10 }, c, out e));
        Assert.Equal(new long[] { 1 }, Ids(FacturaDevolucionBl.ObtenerFacturaDevolucionCombo(null, c, out e)));
        // Row 2 moves to Id_FacturaGenerada 11 and stays inactive.
        Assert.Equal(1, FacturaDevolucionBl.ActualizarFacturaDevolucion(new FacturaDevolucion { Id_FacturaDevolucion = 2, Id_FacturaGenerada = 11 }, c, out e));
        Assert.Equal(2, FacturaDevolucionBl.ObtenerFacturaDevolucionE(Donde("Id_FacturaGenerada", 11L), c, out e).Id_FacturaDevolucion);
        Assert.Equal(1, FacturaDevolucionBl.EliminarFacturaDevolucion(new FacturaDevolucion { Id_FacturaDevolucion = 1 }, c, out e));
        using (NpgsqlTransaction t = c.BeginTransaction())
        {
            Assert.Equal(1, FacturaDevolucionBl.AgregarFacturaDevolucion(new FacturaDevolucion { Id_FacturaDevolucion = 3 }, c, t, out e));
            // Row 3 is made active inside t and then read back by its key.
            Assert.Equal(1, FacturaDevolucionBl.ActualizarFacturaDevolucion(new FacturaDevolucion { Id_FacturaDevolucion = 3, Activo = true }, c, t, out e));
            Assert.True(FacturaDevolucionBl.ObtenerFacturaDevolucionE(Donde("Id_FacturaDevolucion", 3L), c, t, out e).Activo);
            // Rows 2 and 3 are visible inside t.
            Assert.Equal(2, FacturaDevolucionBl.ObtenerFacturaDevolucion(null, c, t, out e).Count);
            Assert.Equal(2, FacturaDevolucionBl.ObtenerFacturaDevolucionDS(null, c, t, out e).Rows.Count);
            Assert.Equal(1, FacturaDevolucionBl.EliminarFacturaDevolucion(new FacturaDevolucion { Id_FacturaDevolucion = 2 }, c, t, out e));
            Assert.Equal(1, FacturaDevolucionBl.EliminarTodoFacturaDevolucion(new Filtro(), c, t, out e));
        }
        // Rollback restores row 2 alone.
        Assert.Single(FacturaDevolucionBl.ObtenerFacturaDevolucion(null, c, out e));
        Assert.Single(FacturaDevolucionBl.ObtenerFacturaDevolucionReporte(null, c));
        Assert.Single(FacturaDevolucionBl.ObtenerFacturaDevolucionDS(null, c, out e).Rows);
        Assert.Equal(1, FacturaDevolucionBl.EliminarTodoFacturaDevolucion(new Filtro(), c, out e));
        Assert.Empty(FacturaDevolucionBl.ObtenerFacturaDevolucionDSReporte(null, c).Rows);
        Assert.Equal("", e);
    }

    [Fact]
    public void FacturasElectronicas()
    {
        // Activo is an int here, and row 2 keeps 0.
        Assert.Equal(1, FacturaElectronicaBl.AgregarFacturaElectronica(new FacturaElectronica { Id_FacturaElectronica = 1, Activo = 1 }, c, out e));
        Assert.Equal(1, FacturaElectronicaBl.AgregarFacturaElectronica(new FacturaElectronica { Id_FacturaElectronica = 2 }, c, out e));
        Assert.Equal(new long[] { 1 }, Ids(FacturaElectronicaBl.ObtenerFacturaElectronicaCombo(null, c, out e)));
        // Activo 2 is a value no other row holds, and the filter on the next line relies on that.
        Assert.Equal(1, FacturaElectronicaBl.ActualizarFacturaElectronica(new FacturaElectronica { Id_FacturaElectronica = 2, Activo = 2 }, c, out e));
        Assert.Equal(2, FacturaElectronicaBl.ObtenerFacturaElectronicaE(Donde("Activo", 2), c, out e).Id_FacturaElectronica);
        Assert.Equal(1, FacturaElectronicaBl.EliminarFacturaElectronica(new FacturaElectronica { Id_FacturaElectronica = 1 }, c, out e));
        using (NpgsqlTransaction t = c.BeginTransaction())
        {
            Assert.Equal(1, FacturaElectronicaBl.AgregarFacturaElectronica(new FacturaElectronica { Id_FacturaElectronica = 3 }, c, t, out e));
            Assert.Equal(1, FacturaElectronicaBl.ActualizarFacturaElectronica(new FacturaElectronica { Id_FacturaElectronica = 3, Activo = 1 }, c, t, out e));
            // With row 1 deleted, row 3 is the only row with Activo 1.
            Assert.Equal(3, FacturaElectronicaBl.ObtenerFacturaElectronicaE(Donde("Activo", 1), c, t, out e).Id_FacturaElectronica);
            Assert.Equal(2, FacturaElectronicaBl.ObtenerFacturaElectronica(null, c, t, out e).Count);
            Assert.Equal(2, FacturaElectronicaBl.ObtenerFacturaElectronicaDS(null, c, t, out e).Rows.Count);
            Assert.Equal(1, FacturaElectronicaBl.EliminarFacturaElectronica(new FacturaElectronica { Id_FacturaElectronica = 2 }, c, t, out e));
            Assert.Equal(1, FacturaElectronicaBl.EliminarTodoFacturaElectronica(new Filtro(), c, t, out e));
        }
        // After rollback, row 2 with Activo 2 is the only row.
        Assert.Single(FacturaElectronicaBl.ObtenerFacturaElectronica(null, c, out e));
        Assert.Single(FacturaElectronicaBl.ObtenerFacturaElectronicaReporte(null, c));
        Assert.Single(FacturaElectronicaBl.ObtenerFacturaElectronicaDS(null, c, out e).Rows);
        Assert.Equal(1, FacturaElectronicaBl.EliminarTodoFacturaElectronica(new Filtro(), c, out e));
        Assert.Empty(FacturaElectronicaBl.ObtenerFacturaElectronicaDSReporte(null, c).Rows);
        Assert.Equal("", e);
    }

    [Fact]
    public void FacturaEventos()
    {
        // Activo is 1 on row 1 and 0 on row 2.
        Assert.Equal(1, FacturaEventoBl.AgregarFacturaEvento(new FacturaEvento { Id_FacturaEvento = 1, Activo = 1 }, c, out e));
        Assert.Equal(1, FacturaEventoBl.AgregarFacturaEvento(new FacturaEvento { Id_FacturaEvento = 2 }, c, out e));
        Assert.Equal(new long[] { 1 }, Ids(FacturaEventoBl.ObtenerFacturaEventoCombo(null, c, out e)));
        // Activo 2 marks row 2 as the only such row.
        Assert.Equal(1, FacturaEventoBl.ActualizarFacturaEvento(new FacturaEvento { Id_FacturaEvento = 2, Activo = 2 }, c, out e));
        Assert.Equal(2, FacturaEventoBl.ObtenerFacturaEventoE(Donde("Activo", 2), c, out e).Id_FacturaEvento);
        Assert.Equal(1, FacturaEventoBl.EliminarFacturaEvento(new FacturaEvento { Id_FacturaEvento = 1 }, c, out e));
        using (NpgsqlTransaction t = c.BeginTransaction())
        {
            Assert.Equal(1, FacturaEventoBl.AgregarFacturaEvento(new FacturaEvento { Id_FacturaEvento = 3 }, c, t, out e));
            Assert.Equal(1, FacturaEventoBl.ActualizarFacturaEvento(new FacturaEvento { Id_FacturaEvento = 3, Activo = 1 }, c, t, out e));
            // Row 1 is deleted, so Activo 1 now matches only row 3.
            Assert.Equal(3, FacturaEventoBl.ObtenerFacturaEventoE(Donde("Activo", 1), c, t, out e).Id_FacturaEvento);
            Assert.Equal(2, FacturaEventoBl.ObtenerFacturaEvento(null, c, t, out e).Count);
            Assert.Equal(2, FacturaEventoBl.ObtenerFacturaEventoDS(null, c, t, out e).Rows.Count);
            Assert.Equal(1, FacturaEventoBl.EliminarFacturaEvento(new FacturaEvento { Id_FacturaEvento = 2 }, c, t, out e));
            Assert.Equal(1, FacturaEventoBl.EliminarTodoFacturaEvento(new Filtro(), c, t, out e));
        }
        // Rollback leaves row 2 alone.
        Assert.Single(FacturaEventoBl.ObtenerFacturaEvento(null, c, out e));
        Assert.Single(FacturaEventoBl.ObtenerFacturaEventoReporte(null, c));
        Assert.Single(FacturaEventoBl.ObtenerFacturaEventoDS(null, c, out e).Rows);
        Assert.Equal(1, FacturaEventoBl.EliminarTodoFacturaEvento(new Filtro(), c, out e));
        Assert.Empty(FacturaEventoBl.ObtenerFacturaEventoDSReporte(null, c).Rows);
        Assert.Equal("", e);
    }

    [Fact]
    public void EventosRadian()
    {
        Assert.Equal(1, EventoRadianBl.AgregarEventoRadian(new EventoRadian { Id_EventoRadian = 1, Activo = true }, c, out e));
        Assert.Equal(1, EventoRadianBl.AgregarEventoRadian(new EventoRadian { Id_EventoRadian = 2 }, c, out e));
        Assert.Equal(new long[] { 1 }, Ids(EventoRadianBl.ObtenerEventoRadianCombo(null, c, out e)));
        // Row 2 becomes active.
        Assert.Equal(1, EventoRadianBl.ActualizarEventoRadian(new EventoRadian { Id_EventoRadian = 2, Activo = true }, c, out e));
        Assert.True(EventoRadianBl.ObtenerEventoRadianE(Donde("Id_EventoRadian", 2L), c, out e).Activo);
        Assert.Equal(1, EventoRadianBl.EliminarEventoRadian(new EventoRadian { Id_EventoRadian = 1 }, c, out e));
        using (NpgsqlTransaction t = c.BeginTransaction())
        {
            Assert.Equal(1, EventoRadianBl.AgregarEventoRadian(new EventoRadian { Id_EventoRadian = 3 }, c, t, out e));
            // Activo is left false, so row 2 goes back to inactive inside t.
            Assert.Equal(1, EventoRadianBl.ActualizarEventoRadian(new EventoRadian { Id_EventoRadian = 2 }, c, t, out e));
            // Rows 2 and 3 both have Activo false here, so the expected 2 rests on the single-row
            // read returning the first row in key order.
            Assert.Equal(2, EventoRadianBl.ObtenerEventoRadianE(Donde("Activo", false), c, t, out e).Id_EventoRadian);
            Assert.Equal(2, EventoRadianBl.ObtenerEventoRadian(null, c, t, out e).Count);
            Assert.Equal(2, EventoRadianBl.ObtenerEventoRadianDS(null, c, t, out e).Rows.Count);
            Assert.Equal(1, EventoRadianBl.EliminarEventoRadian(new EventoRadian { Id_EventoRadian = 2 }, c, t, out e));
            Assert.Equal(1, EventoRadianBl.EliminarTodoEventoRadian(new Filtro(), c, t, out e));
        }
        // Rollback restores row 2, active again.
        Assert.Single(EventoRadianBl.ObtenerEventoRadian(null, c, out e));
        Assert.Single(EventoRadianBl.ObtenerEventoRadianReporte(null, c));
        Assert.Single(EventoRadianBl.ObtenerEventoRadianDS(null, c, out e).Rows);
        Assert.Equal(1, EventoRadianBl.EliminarTodoEventoRadian(new Filtro(), c, out e));
        Assert.Empty(EventoRadianBl.ObtenerEventoRadianDSReporte(null, c).Rows);
        Assert.Equal("", e);
    }

    [Fact]
    public void ReclamosRadian()
    {
        Assert.Equal(1, ReclamoRadianBl.AgregarReclamoRadian(new ReclamoRadian { Id_ReclamoRadian = 1, Estado = 1 }, c, out e));
        // Estado is left at 0, which keeps row 2 out of the combo.
        Assert.Equal(1, ReclamoRadianBl.AgregarReclamoRadian(new ReclamoRadian { Id_ReclamoRadian = 2 }, c, out e));
        Assert.Equal(new long[] { 1 }, Ids(ReclamoRadianBl.ObtenerReclamoRadianCombo(null, c, out e)));
        // Estado 3 appears on row 2 only.
        Assert.Equal(1, ReclamoRadianBl.ActualizarReclamoRadian(new ReclamoRadian { Id_ReclamoRadian = 2, Estado = 3 }, c, out e));
        Assert.Equal(2, ReclamoRadianBl.ObtenerReclamoRadianE(Donde("Estado", 3), c, out e).Id_ReclamoRadian);
        Assert.Equal(1, ReclamoRadianBl.EliminarReclamoRadian(new ReclamoRadian { Id_ReclamoRadian = 1 }, c, out e));
        using (NpgsqlTransaction t = c.BeginTransaction())
        {
            Assert.Equal(1, ReclamoRadianBl.AgregarReclamoRadian(new ReclamoRadian { Id_ReclamoRadian = 3 }, c, t, out e));
            // Row 3 gets Estado 1, the only row with that value once row 1 is deleted.
            Assert.Equal(1, ReclamoRadianBl.ActualizarReclamoRadian(new ReclamoRadian { Id_ReclamoRadian = 3, Estado = 1 }, c, t, out e));
            Assert.Equal(3, ReclamoRadianBl.ObtenerReclamoRadianE(Donde("Estado", 1), c, t, out e).Id_ReclamoRadian);
            Assert.Equal(2, ReclamoRadianBl.ObtenerReclamoRadian(null, c, t, out e).Count);
            Assert.Equal(2, ReclamoRadianBl.ObtenerReclamoRadianDS(null, c, t, out e).Rows.Count);
            Assert.Equal(1, ReclamoRadianBl.EliminarReclamoRadian(new ReclamoRadian { Id_ReclamoRadian = 2 }, c, t, out e));
            Assert.Equal(1, ReclamoRadianBl.EliminarTodoReclamoRadian(new Filtro(), c, t, out e));
        }
        // Rollback leaves only row 2.
        Assert.Single(ReclamoRadianBl.ObtenerReclamoRadian(null, c, out e));
        Assert.Single(ReclamoRadianBl.ObtenerReclamoRadianReporte(null, c));
        Assert.Single(ReclamoRadianBl.ObtenerReclamoRadianDS(null, c, out e).Rows);
        Assert.Equal(1, ReclamoRadianBl.EliminarTodoReclamoRadian(new Filtro(), c, out e));
        Assert.Empty(ReclamoRadianBl.ObtenerReclamoRadianDSReporte(null, c).Rows);
        Assert.Equal("", e);
    }
}
