/*
 * Static helpers for the business classes. The next-id methods pass the table name, an optional
 * column and an optional transaction to a new ConsecutivoBl. Redondear rounds decimals, CopiaTabla
 * builds a filtered, column-trimmed, de-duplicated copy of a DataTable, and CalcularDV computes a
 * check digit from an identification number. No state is kept between calls.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Data;
using Npgsql;
using Entidades;

namespace WebFront
{
    public class GeneralBl
    {
        public static long SiguienteIdTabla(string StrTabla, NpgsqlConnection localconexion)
        {
            ConsecutivoBl Consecutivo = new ConsecutivoBl();
            return Consecutivo.SiguienteConsecutivo(StrTabla, localconexion);
        }

        public static long SiguienteIdTabla(string StrTabla, NpgsqlConnection localconexion, NpgsqlTransaction transaction)
        {
            ConsecutivoBl Consecutivo = new ConsecutivoBl();
            return Consecutivo.SiguienteConsecutivo(StrTabla, localconexion, transaction);
        }

        public static long SiguienteIdTabla(string StrTabla, string campo, NpgsqlConnection localconexion)
        {
            ConsecutivoBl Consecutivo = new ConsecutivoBl();
            return Consecutivo.SiguienteConsecutivo(StrTabla, campo, localconexion);
        }

        public static long SiguienteIdTabla(string StrTabla, string campo, NpgsqlConnection localconexion, NpgsqlTransaction transaction)
        {
            ConsecutivoBl Consecutivo = new ConsecutivoBl();
            return Consecutivo.SiguienteConsecutivo(StrTabla, campo, localconexion, transaction);
        }

        public static decimal Redondear(decimal Valor, int digitos)
        {
            decimal Resultado;
            Resultado = 0;
            if (digitos > 0)
            {
                Resultado = Math.Round(Valor, digitos);
            }
            else
            {
                long Potencia;
                // For zero or negative digitos the value is rounded to a multiple of 10^-digitos:
                // 1234.5 at -2 gives 12.345, rounded to 12, times 100 = 1200. Math.Round rounds
                // halves to even, so 1250 at -2 also gives 1200.
                Potencia = (long)Math.Pow(10, 0 - digitos);
                if (Potencia != 0)
                {
                    Resultado = Valor / Potencia;
                    Resultado = Math.Round(Resultado, 0) * Potencia;
                }
            }
            return Resultado;
        }

        public static DataTable CopiaTabla(DataTable Datos, string Campos, string Condicion)
        {
            string[] cmps = Campos.Split(',');
            string xcampos = "";
            DataTable copia = new DataTable();
            try
            {
                DataTable nuevo = Datos.Copy();
                if (!string.IsNullOrEmpty(Condicion))
                    nuevo.DefaultView.RowFilter = Condicion;
                if (!string.IsNullOrEmpty(Campos))
                {
                    // Columns are kept only on an exact match with an entry of Campos, so a space
                    // after a comma drops that column.
                    foreach (DataColumn c in nuevo.Columns)
                    {
                        int i = 0;
                        foreach (string s in cmps)
                        {
                            if (c.ColumnName == s)
                                i = 1;
                        }
                        if (i == 0)
                            xcampos = xcampos + c.ColumnName + ",";
                    }
                    // Names are collected before removal because removing from Columns while
                    // iterating over it would throw. The empty entry after the trailing comma
                    // fails Contains and is skipped.
                    string[] xcmps = xcampos.Split(',');
                    foreach (string s in xcmps)
                    {
                        if (nuevo.Columns.Contains(s))
                            nuevo.Columns.Remove(s);
                    }
                }
                // ToTable(true) applies the row filter and drops duplicate rows. On any exception
                // the empty table created above is returned.
                copia = nuevo.DefaultView.ToTable(true);
            }
            catch (Exception)
            { }
            return copia;
        }


        public static int CalcularDV(long NumeroIdentificacion)
        {
            int digitoDV = 0;
            int[] PrimoMatriz = { 41, 37, 29, 23, 19, 17, 13, 7, 3 };
            string STRident = NumeroIdentificacion.ToString();
            long Valor = 0;
            long.TryParse(STRident.Substring(0, 1), out Valor);
            // A ten-digit number starting with 2 or more loses its last digit. Shorter numbers are
            // left-padded to nine digits, so the rightmost digit always gets weight 3. Ten or more
            // digits otherwise gives -1.
            if (STRident.Length > 8 && Valor > 1)
                if (STRident.Length == 10)
                    STRident = STRident.Substring(0, 9);
            int j = 9 - STRident.Length;
            while (j > 0)
            {
                STRident = string.Format("0{0}", STRident);
                j -= 1;
            }
            int i = 0;
            decimal Contador = 0;
            int numero = 0;
            if (STRident.Length < 10)
            {
                while (i <= STRident.Length - 1)
                {
                    string CARDV = STRident.Substring(i, 1);
                    int.TryParse(CARDV, out numero);
                    Contador = Contador + (numero * PrimoMatriz[i]);
                    i += 1;
                }

                // The fraction times 11 is the sum's remainder modulo 11, and rounding absorbs the
                // inexact decimal division. For example, 123 becomes 000000123, and 1*13 + 2*7 +
                // 3*9... gives 36, remainder 3, check digit 8. Remainders 0 and 1 are returned
                // unchanged.
                decimal Residuo = Contador / 11;
                Residuo = Residuo - (Math.Truncate(Residuo));
                int Num_Residuo = (int)Math.Round(Residuo * 11, 0);
                if (Num_Residuo > 1)
                    digitoDV = 11 - Num_Residuo;
                else
                    digitoDV = Num_Residuo;
            }
            else
                digitoDV = -1;

            return digitoDV;
        }
    }

}
