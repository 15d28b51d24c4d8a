namespace Entidades
{
    /// <summary>
    /// Una condición del Filtro: el campo, el operador y el valor, que va a la base como parámetro.
    /// </summary>
    public class Criterio
    {
        public enum EOperadorBinario { Igual }

        public string Campo { get; }
        public EOperadorBinario Operador { get; }
        public object Valor { get; }

        public Criterio(string campo, EOperadorBinario operador, object valor)
        {
            Campo = campo;
            Operador = operador;
            Valor = valor;
        }
    }
}
