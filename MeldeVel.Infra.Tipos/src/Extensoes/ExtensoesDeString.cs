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

        /// <summary>Keeps ASCII only: accented letters lose the accent ("Ç" gives "C") and other
        /// non-ASCII characters are dropped.</summary>
        public static string ConvertToAscii(this string texto)
        {
            if (string.IsNullOrEmpty(texto)) return texto;
            return new string(texto.NoAccents().Where(c => c < 128).ToArray());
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

        /// <summary>Keeps only the digits ("-10" gives "10"); null stays null.</summary>
        public static string SomenteNumeros(this string texto)
        {
            if (string.IsNullOrEmpty(texto)) return texto;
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
        /// Replaces the 1-based, inclusive positions <paramref name="inicio"/> to
        /// <paramref name="fim"/> of a fixed-width line with <paramref name="valor"/>. The value is
        /// put in as it is: one longer than the range makes the line grow.
        /// </summary>
        public static string InsertWithRemove(this string linha, int inicio, int fim, string valor)
        {
            linha = (linha ?? string.Empty).PadRight(fim, ' ');
            return linha.Remove(inicio - 1, fim - inicio + 1).Insert(inicio - 1, valor ?? string.Empty);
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

        /// <summary>An amount in cents: 15075 gives 150.75.</summary>
        public static decimal ConvertTo2Decimal(this long centavos) => centavos / 100m;

        public static decimal ConvertTo2Decimal(this int centavos) => centavos / 100m;

        public static decimal ConvertTo2Decimal(this short centavos) => centavos / 100m;

        /// <summary>
        /// Reads an amount. Digits alone carry <paramref name="casasDecimais"/> implied decimals
        /// ("12345" gives 123.45); text with a decimal mark is read as written ("123.45" or
        /// "1.234,56") and rounded to that many decimals. Blank text gives 0.
        /// </summary>
        public static decimal ToDecimal(this string texto, int casasDecimais = 2)
        {
            if (string.IsNullOrWhiteSpace(texto)) return 0m;
            var limpo = texto.Trim();
            var marca = limpo.LastIndexOfAny(new[] { '.', ',' });
            if (marca < 0) return ConvertDecimalImplicito.ParaDecimal(limpo, casasDecimais);
            var inteiro = limpo.Substring(0, marca).RemoveCharacter(".,");
            var valor = decimal.Parse(inteiro + "." + limpo.Substring(marca + 1),
                NumberStyles.AllowLeadingSign | NumberStyles.AllowDecimalPoint | NumberStyles.AllowTrailingSign, CultureInfo.InvariantCulture);
            return Math.Round(valor, casasDecimais, MidpointRounding.AwayFromZero);
        }

        /// <summary>The text from the first <paramref name="marcador"/> to the end, marker
        /// included ("user@host:30015" with "@" gives "@host:30015"); without the marker, the
        /// whole text.</summary>
        public static string SubStringAteFinal(this string texto, string marcador)
        {
            if (string.IsNullOrEmpty(texto) || string.IsNullOrEmpty(marcador)) return texto;
            var inicio = texto.IndexOf(marcador, StringComparison.Ordinal);
            return inicio < 0 ? texto : texto.Substring(inicio);
        }

        /// <summary>Substring that never throws: a start past the end gives "", a length past the
        /// end stops at the end.</summary>
        public static string SubStringSeguro(this string texto, int inicio, int tamanho)
        {
            if (texto == null) return null;
            if (inicio < 0) inicio = 0;
            if (inicio >= texto.Length || tamanho <= 0) return string.Empty;
            return texto.Substring(inicio, Math.Min(tamanho, texto.Length - inicio));
        }

        /// <summary>A template field name between braces: "Nome" gives "{Nome}".</summary>
        public static string ObterComChaves(this string campo) => "{" + campo + "}";

        /// <summary>Escapes the XML special characters (&amp;, &lt;, &gt;, quotes).</summary>
        public static string EncodeXml(this string texto) => texto == null ? null : System.Security.SecurityElement.Escape(texto);

        /// <summary>MD5 of the UTF-8 text as 32 lower-case hex digits.</summary>
        public static string ObterCodigoHashMd5(this string texto)
        {
            using (var md5 = System.Security.Cryptography.MD5.Create())
            {
                var hash = md5.ComputeHash(Encoding.UTF8.GetBytes(texto ?? string.Empty));
                return BitConverter.ToString(hash).Replace("-", string.Empty).ToLowerInvariant();
            }
        }

        /// <summary>"S", "Sim", "Y", "Yes", "True" or "1" (any case) give true; anything else false.</summary>
        public static bool ObterValorSimNaoParaBoolean(this string texto)
        {
            switch ((texto ?? string.Empty).Trim().ToUpperInvariant())
            {
                case "S": case "SIM": case "Y": case "YES": case "TRUE": case "1": return true;
                default: return false;
            }
        }

        /// <summary>True when the mask holds regular-expression syntax (classes, groups,
        /// quantifiers, escapes) and parses as one; a simple edit mask such as "00.000-000" gives
        /// false.</summary>
        public static bool EhUmRegex(this string mascara)
        {
            if (string.IsNullOrWhiteSpace(mascara) || mascara.IndexOfAny(@"\[](){}|+*?^$".ToCharArray()) < 0) return false;
            try
            {
                new Regex(mascara);
                return true;
            }
            catch (ArgumentException)
            {
                return false;
            }
        }

        /// <summary>True for a CPF (11 digits) or CNPJ (14 digits) whose check digits are right;
        /// the mask is ignored, and repeated digits ("111.111.111-11") are refused.</summary>
        public static bool ValidarCpfCnpj(this string cpfCnpj)
        {
            var numeros = cpfCnpj.SomenteNumeros();
            if (string.IsNullOrEmpty(numeros) || numeros.Distinct().Count() == 1) return false;
            if (numeros.Length == 11)
                return DigitoModulo11(numeros, 9, 10) == numeros[9] - '0' && DigitoModulo11(numeros, 10, 11) == numeros[10] - '0';
            if (numeros.Length == 14)
                return DigitoModulo11(numeros, 12, 9) == numeros[12] - '0' && DigitoModulo11(numeros, 13, 9) == numeros[13] - '0';
            return false;
        }

        // CPF weights run down from pesoInicial to 2; CNPJ weights run 2..9 from the right.
        private static int DigitoModulo11(string numeros, int quantidade, int pesoInicial)
        {
            var soma = 0;
            for (var i = 0; i < quantidade; i++)
            {
                var peso = numeros.Length == 11 ? pesoInicial - i : 2 + (quantidade - 1 - i) % 8;
                soma += (numeros[i] - '0') * peso;
            }
            var resto = soma % 11;
            return resto < 2 ? 0 : 11 - resto;
        }

        /// <summary>The text's bytes in UTF-8.</summary>
        public static byte[] GetBytes(this string texto) => Encoding.UTF8.GetBytes(texto ?? string.Empty);

        public static string GetNullIfIsEmpty(this string texto) => string.IsNullOrWhiteSpace(texto) ? null : texto;

        public static bool IsVazio(this string texto) => string.IsNullOrEmpty(texto);

        /// <summary>Blank-pads on the right to <paramref name="tamanho"/>.</summary>
        public static string AddSpaceWhite(this string texto, int tamanho) => (texto ?? string.Empty).PadRight(tamanho, ' ');

        public static string ComZerosAEsquerda(this string texto, int tamanho) => texto.AddZerosTheLeft(tamanho);

        public static string SubstituaCaracteres(this string texto, string antigo, string novo) => texto?.Replace(antigo, novo);

        /// <summary>For HANA, SQL Server's ISNULL( and GETDATE() become IFNULL( and
        /// CURRENT_TIMESTAMP; otherwise the SQL is returned unchanged. Parameter marks are left to
        /// the caller.</summary>
        public static string SqlToHana(this string sql, bool ehHana)
        {
            if (!ehHana || string.IsNullOrEmpty(sql)) return sql;
            sql = Regex.Replace(sql, @"\bISNULL\s*\(", "IFNULL(", RegexOptions.IgnoreCase);
            return Regex.Replace(sql, @"\bGETDATE\s*\(\s*\)", "CURRENT_TIMESTAMP", RegexOptions.IgnoreCase);
        }
    }
}
