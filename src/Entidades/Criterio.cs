namespace Entidades
{
    /// <summary>
    /// Una condición del Filtro: el campo, el operador y el valor, que va a la base como parámetro.
    /// </summary>
    public class Criterio
    {
        /// <summary>
        /// Los llamadores escriben el mismo operador de tres formas; las tres son un solo valor.
        /// </summary>
        public enum EOperadorBinario { Igual, IGUAL = Igual, igual = Igual }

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
