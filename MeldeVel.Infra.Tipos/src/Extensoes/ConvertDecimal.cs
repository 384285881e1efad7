using System;
using System.Globalization;
using FileHelpers;

namespace MeldeVel.Infra.Tipos.Extensoes
{
    /// <summary>
    /// FileHelpers converter for amounts written with implied decimals, as CNAB and the
    /// acquirers' files write them: with two decimals "0000012345" reads as 123.45 and 123.45 is
    /// written as "12345" (the field's alignment pads it). Blank, "NULL" or zero-filled fields read
    /// as 0; a leading or trailing sign is kept.
    /// </summary>
    public abstract class ConvertDecimalImplicito : ConverterBase
    {
        private readonly int _casasDecimais;

        protected ConvertDecimalImplicito(int casasDecimais)
        {
            _casasDecimais = casasDecimais;
        }

        /// <summary>Blank fields reach StringToField and read as 0 instead of failing.</summary>
        protected override bool CustomNullHandling => true;

        public override object StringToField(string from) => ParaDecimal(from, _casasDecimais);

        public override string FieldToString(object fieldValue) => ParaTexto(fieldValue, _casasDecimais);

        internal static decimal ParaDecimal(string texto, int casasDecimais)
        {
            if (string.IsNullOrWhiteSpace(texto)) return 0m;
            texto = texto.Trim();
            if (texto.Equals("NULL", StringComparison.OrdinalIgnoreCase)) return 0m;
            var negativo = texto.StartsWith("-") || texto.EndsWith("-");
            texto = texto.Trim('-', '+', ' ');
            if (texto.Length == 0) return 0m;
            if (!decimal.TryParse(texto, NumberStyles.None, CultureInfo.InvariantCulture, out var valor))
                throw new ConvertException(texto, typeof(decimal), $"\"{texto}\" is not an amount with {casasDecimais} implied decimals");
            valor /= Potencia(casasDecimais);
            return negativo ? -valor : valor;
        }

        internal static string ParaTexto(object valor, int casasDecimais)
        {
            if (valor == null) return "0";
            var escalado = Math.Round(Convert.ToDecimal(valor, CultureInfo.InvariantCulture) * Potencia(casasDecimais), 0, MidpointRounding.AwayFromZero);
            return escalado.ToString("0", CultureInfo.InvariantCulture);
        }

        private static decimal Potencia(int casasDecimais)
        {
            var potencia = 1m;
            for (var i = 0; i < casasDecimais; i++) potencia *= 10m;
            return potencia;
        }
    }

    public class Convert2Decimal : ConvertDecimalImplicito { public Convert2Decimal() : base(2) { } }

    public class Convert3Decimal : ConvertDecimalImplicito { public Convert3Decimal() : base(3) { } }

    public class Convert4Decimal : ConvertDecimalImplicito { public Convert4Decimal() : base(4) { } }

    public class Convert6Decimal : ConvertDecimalImplicito { public Convert6Decimal() : base(6) { } }

    public class Convert7Decimal : ConvertDecimalImplicito { public Convert7Decimal() : base(7) { } }

    public class Convert9Decimal : ConvertDecimalImplicito { public Convert9Decimal() : base(9) { } }
}
