/*
 * Checks that FacturaCustomBl.ConvertirDataSet gathers one invoice and its detail, tax and return
 * rows into a DataSet named FACTURAS. The first test seeds two invoices so that rows tied to
 * invoice 2 must be left out, and it confirms that the CUFE update reaches only invoice 1. The
 * second test shows that an unknown invoice gives a set with no tables, and that the method
 * releases its connection.
 */
using System.Data;
using System.Linq;
using AccesoDatos;
using Npgsql;

public class FacturaCustomBlTests : PruebaBd
{
    [Fact]
    public void ConvertirDataSet_reune_la_factura_y_lo_suyo()
    {
        // Invoice 1 gets details 1 and 2 and tax row 1. Invoice 2 gets detail 3 and the only
        // return row, so the expected set is two details, one tax row and zero returns.
        FacturaBl.AgregarFactura(new Factura { Id_Factura = 1, Tipo = "FV", Numero = 100, CodigoTercero = 9, Activo = true }, c, out e);
        FacturaBl.AgregarFactura(new Factura { Id_Factura = 2, Tipo = "FV", Numero = 101 }, c, out e);
        DetalleFacturaDALC.createS(new DetalleFactura { Id_DetalleFactura = 1, Id_Factura = 1 }, c, out e);
        DetalleFacturaDALC.createS(new DetalleFactura { Id_DetalleFactura = 2, Id_Factura = 1 }, c, out e);
        DetalleFacturaDALC.createS(new DetalleFactura { Id_DetalleFactura = 3, Id_Factura = 2 }, c, out e);
        FacturaImpuestoBl.AgregarFacturaImpuesto(new FacturaImpuesto { Id_FacturaImpuesto = 1, Id_FacturaGenerada = 1 }, c, out e);
        FacturaDevolucionBl.AgregarFacturaDevolucion(new FacturaDevolucion { Id_FacturaDevolucion = 1, Id_FacturaGenerada = 2 }, c, out e);
        // The update reports 1, the single row keyed by Id_Factura 1.
        Assert.Equal(1, FacturaCustomBl.ActualizarFacturaCUFE(new Factura { Id_Factura = 1, CUFE = "abc123" }, c, out e));

        DataSet set = FacturaCustomBl.ConvertirDataSet(1, 0, Cadena, out e, false);
        Assert.Equal("", e);
        Assert.Equal("FACTURAS", set.DataSetName);
        // Table order is part of the contract, and FacturaDevolucion appears even though it has no
        // rows.
        Assert.Equal(new[] { "Factura", "DetalleFactura", "FacturaImpuesto", "FacturaDevolucion" }, set.Tables.Cast<DataTable>().Select(t => t.TableName));
        Assert.Equal("abc123", set.Tables["Factura"].Rows[0]["CUFE"]);
        // Numero comes back boxed as a long, so comparing with the int 100 would fail.
        Assert.Equal(100L, set.Tables["Factura"].Rows[0]["Numero"]);
        Assert.Equal(new long[] { 1, 2 }, Ids(set.Tables["DetalleFactura"]).OrderBy(x => x));
        Assert.Single(set.Tables["FacturaImpuesto"].Rows);
        Assert.Empty(set.Tables["FacturaDevolucion"].Rows);
        // Invoice 2 must keep its Tipo and have no CUFE, proving the update stayed on invoice 1.
        Assert.Equal("FV", FacturaBl.ObtenerFacturaE(Donde("Id_Factura", 2L), c, out e).Tipo);
        Assert.Null(FacturaBl.ObtenerFacturaE(Donde("Id_Factura", 2L), c, out e).CUFE);
    }

    [Fact]
    public void ConvertirDataSet_sin_factura_da_un_set_vacio()
    {
        // With no invoice 99 there are no tables at all, unlike an existing invoice whose empty
        // child tables still appear.
        DataSet set = FacturaCustomBl.ConvertirDataSet(99, 0, Cadena, out e, false);
        Assert.Empty(set.Tables);
        Assert.Equal("", e);

        // Con una sola conexión en el pool, la segunda llamada abre solo si la primera cerró la suya.
        string unaConexion = new NpgsqlConnectionStringBuilder(Cadena) { MaxPoolSize = 1, Timeout = 2 }.ConnectionString;
        // The result is discarded; only whether this call hands its connection back matters.
        FacturaCustomBl.ConvertirDataSet(99, 0, unaConexion, out e, false);
        Assert.Empty(FacturaCustomBl.ConvertirDataSet(99, 0, unaConexion, out e, false).Tables);
    }
}
