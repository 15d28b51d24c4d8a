// Ejemplo: lleva una factura por las clases Bl, contra la base que prepara preparar_bd.sh, e
// imprime lo que devuelve cada paso. Los ids salen de GeneralBl.SiguienteIdTabla, así que se
// puede correr una y otra vez.
using System;
using System.Data;
using System.Security.Cryptography;
using System.Text;
using AccesoDatos;
using Entidades;
using Npgsql;
using WebFront;

string cadena = Environment.GetEnvironmentVariable("WEBFRONT_BD")
    ?? "Host=localhost;Port=5432;Username=webfront;Password=webfront;Database=webfront";
using NpgsqlConnection conexion = new NpgsqlConnection(cadena);
conexion.Open();
string error;

void Mostrar(string paso, object resultado)
{
    Console.WriteLine(paso + ": " + resultado + (error == "" ? "" : " (error: " + error + ")"));
}

long idEmpresa = GeneralBl.SiguienteIdTabla("Empresa", conexion);
Mostrar("Empresa " + idEmpresa + ", filas agregadas", EmpresaBl.AgregarEmpresa(new Empresa { Id_Empresa = idEmpresa, Activo = true }, conexion, out error));

long idTercero = GeneralBl.SiguienteIdTabla("Tercero", conexion);
long nit = 800197268;
Mostrar("Tercero " + idTercero + " con NIT " + nit + "-" + GeneralBl.CalcularDV(nit) + ", filas agregadas",
    TerceroBl.AgregarTercero(new Tercero { Id_Tercero = idTercero, Estado = 1 }, conexion, out error));

Factura factura = new Factura
{
    Id_Factura = GeneralBl.SiguienteIdTabla("Factura", conexion),
    Numero = GeneralBl.SiguienteIdTabla("Factura", "Numero", conexion),
    Tipo = "FV",
    CodigoTercero = idTercero,
    Activo = true
};
Mostrar("Factura " + factura.Id_Factura + " número " + factura.Numero + ", filas agregadas", FacturaBl.AgregarFactura(factura, conexion, out error));

Mostrar("Detalle, filas agregadas", DetalleFacturaDALC.createS(new DetalleFactura
    { Id_DetalleFactura = GeneralBl.SiguienteIdTabla("DetalleFactura", conexion), Id_Factura = factura.Id_Factura }, conexion, out error));
Mostrar("Impuesto, filas agregadas", FacturaImpuestoBl.AgregarFacturaImpuesto(new FacturaImpuesto
    { Id_FacturaImpuesto = GeneralBl.SiguienteIdTabla("FacturaImpuesto", conexion), Id_FacturaGenerada = factura.Id_Factura, Activo = 1 }, conexion, out error));
Mostrar("Devolución, filas agregadas", FacturaDevolucionBl.AgregarFacturaDevolucion(new FacturaDevolucion
    { Id_FacturaDevolucion = GeneralBl.SiguienteIdTabla("FacturaDevolucion", conexion), Id_FacturaGenerada = factura.Id_Factura, Activo = true }, conexion, out error));

// La empresa es nueva en cada corrida: la primera llamada crea el parámetro con su valor por defecto.
Mostrar("Parámetro PREFIJO creado con el defecto", ParametroBl.ValorParametro("PREFIJO", idEmpresa.ToString(), null, "SETP", conexion, out error));
Mostrar("Parámetro PREFIJO leído", ParametroBl.ValorParametro("PREFIJO", idEmpresa.ToString(), null, conexion, out error));

// Un CUFE solo de ejemplo: un SHA-384 de algunos datos de la factura.
factura.CUFE = Convert.ToHexString(SHA384.HashData(Encoding.UTF8.GetBytes(factura.Tipo + factura.Numero + nit))).ToLowerInvariant();
Mostrar("CUFE guardado, filas", FacturaCustomBl.ActualizarFacturaCUFE(factura, conexion, out error));

DataSet facturas = FacturaCustomBl.ConvertirDataSet(factura.Id_Factura, 0, cadena, out error, false);
Mostrar("Set " + facturas.DataSetName + ", tablas", facturas.Tables.Count);
Console.WriteLine(facturas.GetXml());
