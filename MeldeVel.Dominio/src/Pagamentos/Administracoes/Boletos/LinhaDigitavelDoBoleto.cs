/*
 * Parses a boleto typed line and, in reverse, builds one from a 44-digit barcode. Assigning
 * LinhaDigitavel runs a fixed chain that sets kind and segment, a digits-only copy, the rebuilt
 * barcode and validity flag, bank code, due date, amount and display mask. Later steps read what
 * earlier ones set, so the order matters. GeraLinhaDigitavel formats a barcode into fields with
 * check digits and assigns the result to LinhaDigitavel. That reruns the chain, so CodigoDeBarras
 * is replaced by the one rebuilt from the line. Lines starting with 8 are handled as arrecadação,
 * others as bank boletos.
 */
using System;
using System.Text.RegularExpressions;
using MeldeVel.Infra.Tipos.Extensoes;

namespace MeldeVel.Dominio.Pagamentos.Administracoes.Boletos
{
    public class LinhaDigitavelDoBoleto
    {
        /// <summary>
        /// Day zero for the due-date factor: DefinirVencimento adds the factor to it as days.
        /// </summary>
        private readonly DateTime _dataVencimentoBaseBacem = new DateTime(1997, 10, 7);
        private String _linhaDigitavel;
        /// <summary>
        /// Four 11-digit blocks each followed by a check digit; shorter arrecadação input is
        /// zero-padded to this length.
        /// </summary>
        private const Int32 TamanhoDoBoletoArrecadacaoEmUmArray = 48;
        private const String IdentificaBoletoArrecadacao = "8";
        private const int TamanhoPadraoCodigoDeBarras = 44;
        /// <summary>
        /// Minimum digit count for the four-digit factor at positions 33 to 36 to exist.
        /// </summary>
        private const Int32 TamanhoPadraoDaLinhaDigitavelParaValidarVencimentoBoleto = 37;
        public TipoSegmentoDeBoletoEnum SegmentoDoBoleto { get; set; }

        public String LinhaDigitavel
        {
            get => _linhaDigitavel;
            set
            {
                // Null or fewer than four characters leaves the kind NaoDefinido, so validity is
                // false and bank code, due date, amount and mask come out empty or zero.
                _linhaDigitavel = value;
                DefinirTipoDeBoleto();
                // Must run before TenteCriarOCodigoDeBarras, which rebuilds the barcode from this
                // copy.
                LinhaDigitavelSemFormato = ObtenhaSomenteOsNumerosDaLinhaDigitavel();
                // Set before the due date and amount steps, which return empty results when it is
                // false.
                LinhaEhValida = TenteCriarOCodigoDeBarras();
                DefinirBancoDoBoleto();
                DefinirVencimento();
                DefinirValorDoBoleto();
                DefinirMascaraDeFormatacao();
            }
        }

        /// <summary>
        /// Does nothing unless the barcode has exactly 44 characters after RemovaSimbolos.
        /// </summary>
        public void GeraLinhaDigitavel()
        {
            var codBarras = CodigoDeBarras.RemovaSimbolos();
            if (String.IsNullOrEmpty(codBarras) || codBarras.Length != TamanhoPadraoCodigoDeBarras) return;

            // Bank layout: three fields each get a modulo-10 check digit, then the barcode's check
            // digit at position 4 and the 14 digits at 5 to 18 follow unchanged.
            if (!codBarras.StartsWith("8"))
            {
                // Barcode positions 0 to 3 plus 19 to 23, with the check digit, make 10 digits
                // shown as 5.5.
                var campo1 = codBarras.Substring(0, 3);
                campo1 += codBarras.Substring(3, 1);
                campo1 += codBarras.Substring(19, 5);

                //Incluimos o DV
                campo1 += CalculaModulo10(campo1).ToString();

                campo1 = campo1.Substring(0, 5) + "." + campo1.Substring(5, 5);

                var campo2 = codBarras.Substring(24, 10);

                //Germos o campo 2
                campo2 += CalculaModulo10(campo2);
                // Ten barcode digits plus the check digit make 11, shown as 5.6.
                campo2 = campo2.Substring(0, 5) + "." + campo2.Substring(5, 6);

                var campo3 = codBarras.Substring(34, 10);

                //Getramos ocampo 3
                campo3 += CalculaModulo10(campo3);
                campo3 = campo3.Substring(0, 5) + "." + campo3.Substring(5, 6);

                var campo4 = codBarras.Substring(4, 1);
                var campo5 = codBarras.Substring(5, 14);

                LinhaDigitavel = campo1 + " " + campo2 + " " + campo3 + " " + campo4 + " " + campo5;
            }
            else
            {
                // Arrecadação layout: four consecutive 11-digit blocks, each followed by its own
                // check digit, joined with dashes.
                var campo1 = codBarras.Substring(0, 11);
                var campo2 = codBarras.Substring(11, 11);
                var campo3 = codBarras.Substring(22, 11);
                var campo4 = codBarras.Substring(33, 11);

                // A barcode starting with 8 followed by the numeric value of OrgaosGovernamentais
                // uses CalculaDacLinhaDigitavelModulo11; all others use modulo 10.
                if (codBarras.StartsWith($"8{Convert.ToInt32(TipoSegmentoDeBoletoEnum.OrgaosGovernamentais)}"))
                {
                    campo1 += CalculaDacLinhaDigitavelModulo11(campo1);
                    campo2 += CalculaDacLinhaDigitavelModulo11(campo2);
                    campo3 += CalculaDacLinhaDigitavelModulo11(campo3);
                    campo4 += CalculaDacLinhaDigitavelModulo11(campo4);
                }
                else
                {
                    campo1 += CalculaModulo10(campo1);
                    campo2 += CalculaModulo10(campo2);
                    campo3 += CalculaModulo10(campo3);
                    campo4 += CalculaModulo10(campo4);
                }

                LinhaDigitavel = campo1 + "-" + campo2 + "-" + campo3 + "-" + campo4;
            }


        }


        /// <summary>
        /// From the rightmost digit, weights alternate 2, 1, 2…; a product of 10 or more is
        /// replaced by its digit sum (18 becomes 9). The result is 10 minus the sum's last digit,
        /// with 10 turned into 0. Example: "12" gives 2×2 + 1×1 = 5, digit 5; "123" gives 6+2+2 =
        /// 10, digit 0.
        /// </summary>
        public Int32 CalculaModulo10(String numero)
        {
            numero = numero.RemovaSimbolos();
            Int32 soma = 0, peso = 2;

            for (var i = numero.Length - 1; i >= 0; --i)
            {
                var digito = Convert.ToInt32(numero.Substring(i, 1));
                var digitoPeso = digito * peso;
                if (digitoPeso >= 10)
                {
                    digitoPeso = 1 + digitoPeso - 10;
                }

                soma += digitoPeso;

                if (peso == 2) peso = 1;
                else peso = 2;
            }

            var dv = 10 - (soma % 10);
            if (dv == 10) dv = 0;

            return dv;
        }

        /// <summary>
        /// A line of undefined kind gets an empty mask.
        /// </summary>
        private void DefinirMascaraDeFormatacao()
        {
            String mascaraDeFormatacao = "";
            if (TipoDeBoleto == TiposDeMeioDePagamentoBoleto.BoletoBancario)
            {
                mascaraDeFormatacao = "00000.00000 00000.000000 00000.000000 0 00000000000000";
            }
            if (TipoDeBoleto == TiposDeMeioDePagamentoBoleto.BoletoDeArrecadacao)
            {
                mascaraDeFormatacao = "000000000000 000000000000 000000000000 000000000000";
            }
            MascaraDeFormatacao = mascaraDeFormatacao;
        }


        private void DefinirValorDoBoleto()
        {
            // Resets first so an empty or invalid line never keeps an earlier amount.
            BoletoTemValor = false;
            ValorDoBoleto = 0;
            if (String.IsNullOrWhiteSpace(LinhaDigitavelSemFormato)) return;
            if (!LinhaEhValida) return;

            if (TipoDeBoleto == TiposDeMeioDePagamentoBoleto.BoletoBancario)
            {
                // The last ten digits are the amount in cents: "0000012345" gives 123.45. An
                // amount of 0.01 stays in ValorDoBoleto but is flagged as having no amount.
                var inicio_valor = LinhaDigitavelSemFormato.Length - 10;
                var valorDoBoletoString = LinhaDigitavelSemFormato.Substring(inicio_valor);
                var valorDoBoleto = Convert.ToInt64(valorDoBoletoString);

                BoletoTemValor = valorDoBoleto != 0;
                ValorDoBoleto = Convert.ToDecimal(valorDoBoleto / 100M);
                if (ValorDoBoleto == 0.01M) BoletoTemValor = false;
            }
            else if (TipoDeBoleto == TiposDeMeioDePagamentoBoleto.BoletoDeArrecadacao)
            {
                // Removing index 11, the first block's check digit, aligns the digits with barcode
                // positions, so 5 to 14 hold the amount in cents. The length checks keep Remove
                // and Substring within short input.
                if (LinhaDigitavelSemFormato.Length <= 11) return;

                var apenasNumeros = LinhaDigitavelSemFormato.Remove(11, 1);

                if (apenasNumeros.Length <= 15) return;

                var valorDoBoletoString = apenasNumeros.Substring(5, 10);
                var valorDoBoleto = Convert.ToInt64(valorDoBoletoString);

                BoletoTemValor = valorDoBoleto != 0;
                ValorDoBoleto = Convert.ToDecimal(valorDoBoleto / 100M);
            }
        }

        public String LinhaDigitavelSemFormato { get; private set; }

        /// <summary>
        /// Only valid bank lines get a due date. The four digits at 33 to 36 are days added to the
        /// base date. A factor of 0000, or fewer than 37 digits, leaves DataDeVencimento at
        /// DateTime.MinValue. Example: factor 1000 gives the base date plus 1000 days.
        /// </summary>
        private void DefinirVencimento()
        {
            DataDeVencimento = DateTime.MinValue;
            BoletoTemVencimento = false;

            if (!LinhaEhValida || TipoDeBoleto != TiposDeMeioDePagamentoBoleto.BoletoBancario) return;

            Int32 fatorDeVencimento = 0;

            if (LinhaDigitavelSemFormato.Length >= TamanhoPadraoDaLinhaDigitavelParaValidarVencimentoBoleto)
            {
                var vencimento = LinhaDigitavelSemFormato.Substring(33, 4);
                fatorDeVencimento = Convert.ToInt32(vencimento);
            }

            BoletoTemVencimento = fatorDeVencimento != 0;

            if (!BoletoTemVencimento) return;

            DataDeVencimento = _dataVencimentoBaseBacem.AddDays(fatorDeVencimento);

        }

        /// <summary>
        /// Splitting on each non-digit and joining the pieces drops every non-digit: "12.3 4"
        /// becomes "1234".
        /// </summary>
        private String ObtenhaSomenteOsNumerosDaLinhaDigitavel()
        {
            return String.IsNullOrWhiteSpace(LinhaDigitavel)
                ? String.Empty
                : String.Join("", Regex.Split(LinhaDigitavel, @"[^\d]"));
        }

        /// <summary>
        /// Reads the line as typed, not the digits-only copy, so "00190.…" gives "001"; arrecadação
        /// and undefined lines get an empty code.
        /// </summary>
        private void DefinirBancoDoBoleto()
        {
            CodigoDoBanco = String.Empty;

            if (TipoDeBoleto == TiposDeMeioDePagamentoBoleto.BoletoBancario
            && LinhaDigitavel.Length >= 3)
            {
                CodigoDoBanco = LinhaDigitavel.Substring(0, 3);
            }
        }

        /// <summary>
        /// Only the first character decides the kind; the cast relies on the arrecadação and bank
        /// members being 2 and 1. For arrecadação the second character must be a digit, else
        /// Convert throws FormatException.
        /// </summary>
        private void DefinirTipoDeBoleto()
        {
            TipoDeBoleto = TiposDeMeioDePagamentoBoleto.NaoDefinido;
            SegmentoDoBoleto = TipoSegmentoDeBoletoEnum.NaoDefinido;

            if (String.IsNullOrWhiteSpace(LinhaDigitavel) || LinhaDigitavel.Length < 4) return;

            var inicio = LinhaDigitavel.Substring(0, 4);
            TipoDeBoleto = (TiposDeMeioDePagamentoBoleto)(inicio[0] == Convert.ToChar(IdentificaBoletoArrecadacao) ? 2 : 1);

            if (TipoDeBoleto != TiposDeMeioDePagamentoBoleto.BoletoDeArrecadacao) return;

            SegmentoDoBoleto = (TipoSegmentoDeBoletoEnum)Convert.ToInt32(LinhaDigitavel.Substring(1, 1));
        }

        public TiposDeMeioDePagamentoBoleto TipoDeBoleto { get; private set; }
        public Boolean LinhaEhValida { get; private set; }
        public String CodigoDoBanco { get; private set; }
        public Int32 CodigoDoContrato { get; set; }
        public DateTime DataDeVencimento { get; private set; }
        public Decimal ValorDoBoleto { get; set; }
        public Boolean BoletoTemValor { get; set; }
        public Boolean BoletoTemVencimento { get; set; }
        public String CodigoDeBarras { get; set; }
        public String MascaraDeFormatacao { get; set; }

        /// <summary>
        /// Dispatches on the kind set by DefinirTipoDeBoleto; an undefined kind gives false, an
        /// out-of-range enum value throws.
        /// </summary>
        public Boolean TenteCriarOCodigoDeBarras()
        {
            switch (TipoDeBoleto)
            {
                case TiposDeMeioDePagamentoBoleto.NaoDefinido:
                    return false;
                case TiposDeMeioDePagamentoBoleto.BoletoBancario:
                    return TenteCriarOCodigoDeBarrasParaBoletoBancario();
                case TiposDeMeioDePagamentoBoleto.BoletoDeArrecadacao:
                    return TenteCriarOCodigoDeBarrasParaBoletoArrecadacao();
                default:
                    throw new ArgumentOutOfRangeException();
            }
        }

        /// <summary>
        /// Zero-pads to 47 digits so the fixed Substrings cannot overrun. It then reorders into 44
        /// digits: 0–3, 32–46, then the field bodies, skipping the field check digits at 9, 20 and
        /// 31.
        /// </summary>
        private Boolean TenteCriarOCodigoDeBarrasParaBoletoBancario()
        {
            CodigoDeBarras = String.Empty;

            if (TipoDeBoleto != TiposDeMeioDePagamentoBoleto.BoletoBancario) return false;

            var linhaDigitavelAux = LinhaDigitavelSemFormato;

            if (LinhaDigitavelSemFormato.Length < 47)
            {
                linhaDigitavelAux += new String('0', 47 - linhaDigitavelAux.Length);
            }

            linhaDigitavelAux =
                linhaDigitavelAux.Substring(0, 4) +
                linhaDigitavelAux.Substring(32, 15) +
                linhaDigitavelAux.Substring(4, 5) +
                linhaDigitavelAux.Substring(10, 10) +
                linhaDigitavelAux.Substring(21, 10);

            // Modulo 11 over the 43 digits other than position 4 must equal the digit at position
            // 4, otherwise the barcode stays empty and the line is invalid.
            var calculoDv = CalcularDigitoModulo11(linhaDigitavelAux.Substring(0, 4) + linhaDigitavelAux.Substring(5, 39));

            if (calculoDv.ToString() != linhaDigitavelAux.Substring(4, 1))
            {
                return false;
            }

            CodigoDeBarras = linhaDigitavelAux;
            return true;
        }

        /// <summary>
        /// Zero-pads to 48 digits, keeps the four 11-digit blocks and drops the digits at 11, 23,
        /// 35 and 47. It returns true for any arrecadação input.
        /// </summary>
        private Boolean TenteCriarOCodigoDeBarrasParaBoletoArrecadacao()
        {
            CodigoDeBarras = String.Empty;

            if (TipoDeBoleto != TiposDeMeioDePagamentoBoleto.BoletoDeArrecadacao) return false;

            var linhaDigitavelAux = LinhaDigitavelSemFormato;

            if (LinhaDigitavelSemFormato.Length < TamanhoDoBoletoArrecadacaoEmUmArray)
            {
                linhaDigitavelAux += new String('0', TamanhoDoBoletoArrecadacaoEmUmArray - linhaDigitavelAux.Length);
            }

            linhaDigitavelAux =
                linhaDigitavelAux.Substring(0, 11) +
                linhaDigitavelAux.Substring(12, 11) +
                linhaDigitavelAux.Substring(24, 11) +
                linhaDigitavelAux.Substring(36, 11);

            CodigoDeBarras = linhaDigitavelAux;

            return true;
        }

        /// <summary>
        /// Weights run 2 to 9 from the rightmost digit, then restart at 2. The result is 11 minus
        /// the sum modulo 11, with 10 and 11 becoming 1, so it is 1 to 9. Example: "123" gives 3×2
        /// + 2×3 + 1×4 = 16, 16 mod 11 = 5, digit 6.
        /// </summary>
        public Int32 CalcularDigitoModulo11(String numero)
        {
            Int32 soma = 0;
            Int32 peso = 2;
            for (Int32 n = numero.Length - 1; n >= 0; n += -1)
            {
                soma += Convert.ToInt32(numero.Substring(n, 1)) * peso;
                if (peso < 9)
                {
                    peso += 1;
                }
                else
                {
                    peso = 2;
                }
            }

            var fator = 11 - (soma % 11);

            if (fator > 9)
            {
                fator = 0;
            }

            if (fator == 0)
            {
                fator = 1;
            };

            return fator;
        }

        /// <summary>
        /// Same weighted sum as CalcularDigitoModulo11, but remainders 0 and 1 give 0, so the digit
        /// ranges 0 to 9; "123" still gives 6.
        /// </summary>
        public Int32 CalculaDacLinhaDigitavelModulo11(String numero)
        {

            Int32 soma = 0;
            Int32 peso = 2;
            for (Int32 n = numero.Length - 1; n >= 0; n += -1)
            {
                soma += Convert.ToInt32(numero.Substring(n, 1)) * peso;
                if (peso < 9)
                {
                    peso += 1;
                }
                else
                {
                    peso = 2;
                }
            }

            var resto = soma % 11;

            if (resto == 0 || resto == 1) return 0;

            return (11 - resto);
        }
    }

}
