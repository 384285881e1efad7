using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;

namespace MeldeVel.Infra.Tipos.Extensoes
{
    /// <summary>
    /// Text and date helpers for the fields of remittance and return files. Null text stays null.
    /// </summary>
    public static class ExtensoesDeString
    {
        public const string FormatoPadraoDeData = "ddMMyyyy";
        public const string FormatoPadraoDeDataComBarras = "dd/MM/yyyy";

        /// <summary>Keeps letters, digits and spaces ("123.456.789-01" gives "12345678901").</summary>
        public static string RemovaSimbolos(this string texto) => texto.NoSimbols();

        public static string RemovaAcentos(this string texto) => texto.NoAccents();

        /// <summary>Takes out every blank (spaces, tabs, line breaks), not only the ends.</summary>
        public static string RemovaEspacos(this string texto)
        {
            if (string.IsNullOrEmpty(texto)) return texto;
            return new string(texto.Where(c => !char.IsWhiteSpace(c)).ToArray());
        }

        public static string NoSpaces(this string texto) => texto.RemovaEspacos();

        /// <summary>Line breaks become single spaces.</summary>
        public static string RemovaQuebraDeLinha(this string texto)
        {
            if (string.IsNullOrEmpty(texto)) return texto;
            return texto.Replace("\r\n", " ").Replace('\n', ' ').Replace('\r', ' ');
        }

        public static string EmMaisculo(this string texto) => texto?.ToUpperInvariant();

        /// <summary>Cuts the text to at most <paramref name="tamanho"/> characters.</summary>
        public static string MaxLength(this string texto, int tamanho)
        {
            if (texto == null || texto.Length <= tamanho) return texto;
            return texto.Substring(0, Math.Max(tamanho, 0));
        }

        /// <summary>Takes HTML tags out of a message ("&lt;p&gt;JUROS&lt;/p&gt;" gives "JUROS").</summary>
        public static string RemoverTagHtml(this string texto)
        {
            if (string.IsNullOrEmpty(texto)) return texto;
            return Regex.Replace(texto, "<[^>]*>", string.Empty);
        }

        /// <summary>True when the text is not empty and holds digits only.</summary>
        public static bool EhSomenteNumeros(this string texto)
        {
            return !string.IsNullOrEmpty(texto) && texto.All(c => c >= '0' && c <= '9');
        }

        /// <summary>Keeps only the digits ("-10" gives "10"); empty or null text gives null.</summary>
        public static string SomenteNumeros(this string texto)
        {
            if (string.IsNullOrEmpty(texto)) return null;
            return new string(texto.Where(c => c >= '0' && c <= '9').ToArray());
        }

        public static string RetornaSomenteNumeros(this string texto) => texto.SomenteNumeros();

        /// <summary>Takes the CNPJ mask ("12.345.678/0001-90" gives "12345678000190").</summary>
        public static string LimparCnpj(this string cnpj) => cnpj.RemoveCharacter("./- ").Trim();

        /// <summary>Takes the CPF mask ("123.456.789-01" gives "12345678901").</summary>
        public static string LimparCpf(this string cpf) => cpf.RemoveCharacter(".- ").Trim();

        /// <summary>Takes out every character that is neither a letter nor a digit.</summary>
        public static string RemoverFormatacao(this string texto)
        {
            if (string.IsNullOrEmpty(texto)) return texto;
            return new string(texto.Where(char.IsLetterOrDigit).ToArray());
        }

        /// <summary>Writes 14 digits as "00.000.000/0000-00"; any other text is returned as is.</summary>
        public static string ComoCnpj(this string cnpj)
        {
            var numeros = cnpj.SomenteNumeros();
            if (numeros == null || numeros.Length != 14) return cnpj;
            return Convert.ToUInt64(numeros).ToString(@"00\.000\.000\/0000\-00");
        }

        /// <summary>Writes 11 digits as "000.000.000-00"; any other text is returned as is.</summary>
        public static string ComoCpf(this string cpf)
        {
            var numeros = cpf.SomenteNumeros();
            if (numeros == null || numeros.Length != 11) return cpf;
            return Convert.ToUInt64(numeros).ToString(@"000\.000\.000\-00");
        }

        public static string AddZerosTheLeft(this string texto, int tamanho) => (texto ?? string.Empty).PadLeft(tamanho, '0');

        /// <summary>
        /// Puts <paramref name="valor"/> in the 1-based positions <paramref name="inicio"/> to
        /// <paramref name="fim"/> of a fixed-width line, cut or blank-padded to that width, so the
        /// other fields keep their columns.
        /// </summary>
        public static string InsertWithRemove(this string linha, int inicio, int fim, string valor)
        {
            var tamanho = fim - inicio + 1;
            linha = (linha ?? string.Empty).PadRight(fim, ' ');
            valor = (valor ?? string.Empty).PadRight(tamanho, ' ').Substring(0, tamanho);
            return linha.Remove(inicio - 1, tamanho).Insert(inicio - 1, valor);
        }

        /// <summary>
        /// Splits a field of codes into pieces of <paramref name="tamanho"/> characters:
        /// "0315" by 2 gives "03" and "15". Blank pieces (the field's padding) are left out, so a
        /// blank field gives an empty list.
        /// </summary>
        public static List<string> ListaDeStringsPorGroupDe(this string texto, int tamanho)
        {
            var lista = new List<string>();
            if (string.IsNullOrWhiteSpace(texto) || tamanho <= 0) return lista;
            for (var i = 0; i < texto.Length; i += tamanho)
            {
                var parte = texto.Substring(i, Math.Min(tamanho, texto.Length - i));
                if (!string.IsNullOrWhiteSpace(parte)) lista.Add(parte);
            }
            return lista;
        }

        /// <summary>
        /// Reads a date written in <paramref name="formato"/> (ddMMyyyy unless given). Blank,
        /// zero-filled or invalid text gives DateTime.MinValue.
        /// </summary>
        public static DateTime ConverteStringParaData(this string texto, string formato = FormatoPadraoDeData)
        {
            if (string.IsNullOrWhiteSpace(texto)) return DateTime.MinValue;
            return DateTime.TryParseExact(texto.Trim(), formato, CultureInfo.InvariantCulture, DateTimeStyles.None, out var data)
                ? data
                : DateTime.MinValue;
        }

        /// <summary>Writes a date in <paramref name="formato"/> (dd/MM/yyyy unless given).</summary>
        public static string ConverteDataParaString(this DateTime data, string formato = FormatoPadraoDeDataComBarras)
        {
            return data.ToString(formato, CultureInfo.InvariantCulture);
        }

        /// <summary>An empty date gives an empty text.</summary>
        public static string ConverteDataParaString(this DateTime? data, string formato = FormatoPadraoDeDataComBarras)
        {
            return data.HasValue ? data.Value.ConverteDataParaString(formato) : string.Empty;
        }

        /// <summary>Reads an amount with two implied decimals: "0000012345" gives 123.45.</summary>
        public static decimal ConvertTo2Decimal(this string texto) => ConvertDecimalImplicito.ParaDecimal(texto, 2);
    }
}
