using System;
using System.Globalization;

namespace MeldeVel.Infra.Tipos.Extensoes
{
    /// <summary>
    /// Amounts written for the banks' APIs and checked on the screens.
    /// </summary>
    public static class ExtensoesDeNumero
    {
        /// <summary>Plain dot-decimal amount without grouping: 1234.5 with 2 decimals gives "1234.50".</summary>
        public static string FormatarValor(this decimal valor, int casasDecimais = 2)
        {
            return valor.ToString("F" + casasDecimais, CultureInfo.InvariantCulture);
        }

        public static int ToInt(this decimal valor) => Convert.ToInt32(valor);

        /// <summary>Throws unless the percentage is between 0 and 100.</summary>
        public static void ValidaSeEhPercentualValido(this decimal percentual)
        {
            if (percentual < 0m || percentual > 100m)
                throw new Exception($"Percentual inválido: {percentual}. Informe um valor entre 0 e 100.");
        }
    }
}
