/*
 * Tests GeneralBl helpers: the next free value of a column, with and without a transaction; a
 * modulo 11 check digit; rounding to decimals or to powers of ten; and CopiaTabla, which projects,
 * filters and removes duplicate rows into a new table.
 */
using System.Data;
using Npgsql;

public class GeneralBlTests : PruebaBd
{
    [Fact]
    public void SiguienteIdTabla_es_el_mayor_mas_uno()
    {
        // On an empty table the result is 1, so an empty maximum counts as 0.
        Assert.Equal(1, GeneralBl.SiguienteIdTabla("Factura", c));
        FacturaBl.AgregarFactura(new Factura { Id_Factura = 7, Numero = 40 }, c, out e);
        Assert.Equal(8, GeneralBl.SiguienteIdTabla("Factura", c));
        // The column-name overload works on Numero: its maximum is 40, so the result is 41.
        Assert.Equal(41, GeneralBl.SiguienteIdTabla("Factura", "Numero", c));
        // The transaction is disposed without Commit, so row 8 is rolled back, as the final
        // assertion shows.
        using (NpgsqlTransaction t = c.BeginTransaction())
        {
            FacturaBl.AgregarFactura(new Factura { Id_Factura = 8, Numero = 90 }, c, t, out e);
            // Passing the transaction makes the uncommitted row 8 visible, giving 9.
            Assert.Equal(9, GeneralBl.SiguienteIdTabla("Factura", c, t));
            Assert.Equal(91, GeneralBl.SiguienteIdTabla("Factura", "Numero", c, t));
        }
        Assert.Equal(8, GeneralBl.SiguienteIdTabla("Factura", c));
    }

    [Fact]
    public void CalcularDV_modulo_11()
    {
        Assert.Equal(6, GeneralBl.CalcularDV(123456789));
        Assert.Equal(4, GeneralBl.CalcularDV(800197268));
        // A ten-digit input is rejected with -1.
        Assert.Equal(-1, GeneralBl.CalcularDV(1234567890));
    }

    [Fact]
    public void Redondear_a_decimales_o_a_potencias_de_diez()
    {
        // 2.125 gives 2.12, not 2.13, so a tie rounds to the even digit.
        Assert.Equal(2.12m, GeneralBl.Redondear(2.125m, 2));
        // Negative digits round left of the point: 1234.56 to hundreds is 1200.
        Assert.Equal(1200m, GeneralBl.Redondear(1234.56m, -2));
        Assert.Equal(1235m, GeneralBl.Redondear(1234.56m, 0));
    }

    [Fact]
    public void CopiaTabla_columnas_filas_y_sin_repetidas()
    {
        DataTable datos = new DataTable();
        datos.Columns.Add("A", typeof(int));
        datos.Columns.Add("B", typeof(string));
        datos.Rows.Add(1, "x");
        datos.Rows.Add(1, "y");
        datos.Rows.Add(2, "x");
        // Only (1,x) and (2,x) pass the filter, so two rows remain, holding column A alone.
        DataTable copia = GeneralBl.CopiaTabla(datos, "A", "B = 'x'");
        Assert.Single(copia.Columns);
        Assert.Equal(2, copia.Rows.Count);
        // With no filter, A holds 1, 1, 2, and duplicate removal leaves 2 rows.
        Assert.Equal(2, GeneralBl.CopiaTabla(datos, "A", "").Rows.Count);
        Assert.Single(GeneralBl.CopiaTabla(datos, "A, B", "").Columns);
        // The source table keeps both columns, so the copy leaves it unchanged.
        Assert.Equal(2, datos.Columns.Count);
    }
}
