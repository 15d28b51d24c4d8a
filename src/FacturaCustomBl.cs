/*
 * Gathers one invoice and its related rows into a DataSet named FACTURAS, and separately updates
 * an invoice through FacturaCustomDALC.updateCUFES. ConvertirDataSet opens its own connection from
 * the given string and reads the Factura row via FacturaBl. It then uses that row's Id_Factura to
 * query detail, tax and return rows through their Bl classes. Each result is copied with
 * GeneralBl.CopiaTabla and stored under a fixed table name. Once the connection is open, errors
 * are collected into strError rather than thrown.
 */
using System;
using System.Data;
using AccesoDatos;
using Npgsql;
using Entidades;

namespace WebFront
{
    public class FacturaCustomBl
    {
        /// <summary>
        /// Static connection created when the type is first used; ConvertirDataSet declares a local
        /// of the same name, so that method does not touch this field.
        /// </summary>
        protected static NpgsqlConnection Conexion = new NpgsqlConnection();




        public static DataSet ConvertirDataSet(long NumeroFactura, long CodigoPedido, string stringConexion, out string strError, bool EsAnulacion)
        {
            using NpgsqlConnection Conexion = new NpgsqlConnection();
            // A fresh connection is never open, so the string is always assigned and a new
            // connection opened on each call. It is closed when the method returns.
            if (Conexion.State != ConnectionState.Open)
            {
                if (string.IsNullOrEmpty(Conexion.ConnectionString))
                    Conexion.ConnectionString = stringConexion;
                // Open runs before the try, so a bad connection string or an unreachable server
                // surfaces as an exception to the caller, not in strError.
                Conexion.Open();
            }
            string Tipo = "";
            long Numero = 0;
            long Id_Factura = 0;
            long IdTercero = 0;
            string errorPaso;
            // If no Factura row matches, this set is returned with no tables.
            DataSet dts = new DataSet("FACTURAS");
            try
            {
                Filtro filtro = new Filtro();
                // NumeroFactura is compared with the Id_Factura column, not with Numero.
                filtro.criterios.Add(Factura.nuevoCriterio(Factura.Elemento.Id_Factura, Criterio.EOperadorBinario.Igual, NumeroFactura));
                DataTable dt = FacturaBl.ObtenerFacturaDS(filtro, Conexion, out strError);
                if (dt != null)
                {
                    if (dt.Rows.Count > 0)
                    {
                        Tipo = dt.Rows[0]["Tipo"].ToString();
                        // Convert.ToInt32 on the ToString text throws for a DBNull value (empty
                        // text) or a number beyond the int range; the catch then sets strError and
                        // the set is returned with no tables.
                        Numero = Convert.ToInt32(dt.Rows[0]["Numero"].ToString());
                        Id_Factura = Convert.ToInt32(dt.Rows[0]["Id_Factura"].ToString());
                        IdTercero = Convert.ToInt64(dt.Rows[0]["CodigoTercero"].ToString());
                        //obtenemos varios datos enl a tabla factura
                        DataTable DT = GeneralBl.CopiaTabla(dt, "", "");
                        foreach (DataColumn columna in DT.Columns)
                        {
                            if (columna.DataType == typeof(DateTime))
                            {
                                // Unspecified mode makes these DateTime values serialize without a
                                // time-zone offset.
                                columna.DateTimeMode = DataSetDateTime.Unspecified;
                            }
                        }
                        // Consumers find tables by these names: Factura first, then
                        // DetalleFactura, FacturaImpuesto and FacturaDevolucion when present.
                        DT.TableName = "Factura";
                        dts.Tables.Add(DT);

                        // The related tables are looked up by the Id_Factura read from the found
                        // row. Each one is added only when its query returns a table, so some may
                        // be absent; strError keeps the first lookup's error.
                        filtro = new Filtro();
                        filtro.criterios.Add(DetalleFactura.nuevoCriterio(DetalleFactura.Elemento.Id_Factura, Criterio.EOperadorBinario.Igual, Id_Factura));
                        // This lookup writes straight into strError, replacing any error left by
                        // the Factura query; the two lookups below go through errorPaso and only
                        // fill strError while it is empty.
                        dt = DetalleFacturaBl.ObtenerDetalleFacturaDS(filtro, Conexion, out strError);
                        if (dt != null)
                        {
                            //obtenemos detalle factura                    
                            DT = GeneralBl.CopiaTabla(dt, "", "");
                            DT.TableName = "DetalleFactura";
                            dts.Tables.Add(DT);
                        }

                        filtro = new Filtro();
                        filtro.criterios.Add(FacturaImpuesto.nuevoCriterio(FacturaImpuesto.Elemento.Id_FacturaGenerada, Criterio.EOperadorBinario.Igual, Id_Factura));
                        dt = FacturaImpuestoBl.ObtenerFacturaImpuestoDS(filtro, Conexion, out errorPaso);
                        // E.g. if the detail error is empty and the tax error is "x", strError
                        // becomes "x"; if the detail lookup had set "a", "x" is dropped.
                        if (string.IsNullOrEmpty(strError)) strError = errorPaso;
                        if (dt != null)
                        {
                            DT = GeneralBl.CopiaTabla(dt, "", "");
                            DT.TableName = "FacturaImpuesto";
                            dts.Tables.Add(DT);
                        }
                        filtro = new Filtro();
                        filtro.criterios.Add(FacturaDevolucion.nuevoCriterio(FacturaDevolucion.Elemento.Id_FacturaGenerada, Criterio.EOperadorBinario.Igual, Id_Factura));
                        dt = FacturaDevolucionBl.ObtenerFacturaDevolucionDS(filtro, Conexion, out errorPaso);
                        if (string.IsNullOrEmpty(strError)) strError = errorPaso;
                        if (dt != null)
                        {
                            DT = GeneralBl.CopiaTabla(dt, "", "");
                            DT.TableName = "FacturaDevolucion";
                            dts.Tables.Add(DT);
                        }
                    }
                }
            }
            catch (Exception e)
            {
                // The exception message replaces a strError left by an earlier lookup; the partly
                // filled set is still returned.
                strError = e.Message;
            }
            return dts;
        }

        /// <summary>
        /// Keyed on TFactura.Id_Factura like FacturaBl.ActualizarFactura, but calls
        /// FacturaCustomDALC.updateCUFES and has no transaction overload.
        /// </summary>
        public static long ActualizarFacturaCUFE(Factura TFactura, NpgsqlConnection conexion, out string error)
        {
            Filtro filtro = new Filtro();
            filtro.criterios.Add(Factura.nuevoCriterio(Factura.Elemento.Id_Factura, Criterio.EOperadorBinario.Igual, TFactura.Id_Factura));
            return FacturaCustomDALC.updateCUFES(TFactura, filtro, conexion, out error);
        }
    }
}
