using System;
using System.Data;
using System.Linq;
using Npgsql;

// Todas las pruebas usan la misma base y la vacían al empezar: corren una tras otra.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Base de las pruebas: una conexión abierta a la base de WEBFRONT_BD, con las tablas vacías.
/// </summary>
public abstract class PruebaBd : IDisposable
{
    public static readonly string Cadena = Environment.GetEnvironmentVariable("WEBFRONT_BD")
        ?? "Host=localhost;Port=5432;Username=webfront;Password=webfront;Database=webfront";

    protected readonly NpgsqlConnection c = new NpgsqlConnection(Cadena);
    protected string e;

    protected PruebaBd()
    {
        c.Open();
        using (NpgsqlCommand comando = new NpgsqlCommand("TRUNCATE \"Empresa\", \"Tercero\", \"Pais\", \"TipoDocumento\", \"Parametro\", "
            + "\"ResolucionFacturacion\", \"Factura\", \"DetalleFactura\", \"FacturaImpuesto\", \"FacturaDevolucion\", "
            + "\"FacturaElectronica\", \"FacturaEvento\", \"EventoRadian\", \"ReclamoRadian\"", c))
            comando.ExecuteNonQuery();
    }

    public void Dispose()
    {
        c.Dispose();
    }

    protected static Filtro Donde(string campo, object valor)
    {
        Filtro filtro = new Filtro();
        filtro.criterios.Add(new Criterio(campo, Criterio.EOperadorBinario.Igual, valor));
        return filtro;
    }

    /// <summary>
    /// Los valores de la primera columna, que es la clave en cada tabla.
    /// </summary>
    protected static long[] Ids(DataTable tabla)
    {
        return tabla.Rows.Cast<DataRow>().Select(fila => Convert.ToInt64(fila[0])).ToArray();
    }
}
