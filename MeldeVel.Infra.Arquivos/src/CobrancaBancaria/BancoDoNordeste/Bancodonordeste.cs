/*
 * Builds Banco do Nordeste boletos: one class supplies the labels, masks and bank code "004", and
 * the processor uses those masks to size each field. CalcularBoleto takes the bank number from the
 * first document and applies it to every document. It fills in a missing nosso número and then
 * derives the barcode and the typed line from a shared free field. The barcode must be set before
 * the typed line, because the typed line copies characters from CodigoDeBarras. The print path
 * recalculates everything, reshapes fields for display and then hands the documents to
 * ImpressaoBoleto.
 */
using System.IO;
using System.Linq;
using System.Collections.Generic;
using MeldeVel.Infra.Tipos.Extensoes;
using MeldeVel.Infra.Arquivos.ModulosDeCalculos;
using MeldeVel.Infra.Arquivos.CobrancaBancaria.BancoDoNordeste.Cnb400;

namespace MeldeVel.Infra.Arquivos.CobrancaBancaria.BancoDoNordeste
{
    public class BancoDoNordesteCobPropriedadeDaLicenca : IPropriedadeDaLicenca
    {
        public BancoDoNordesteCobPropriedadeDaLicenca()
        {
            LayoutsDeBoleto = new List<string>();
            LayoutsDeRemessa = new List<string>();
            LayoutsDeRetorno = new List<string>();
            Documentos = new List<KeyValuePair<string, string>>();
            AcoesDaRemessa = new List<KeyValuePair<string, string>>();
            // ModalidadeDeBoleto has only a getter and is assigned only here, so it always stays
            // NaoDefinido.
            this.ModalidadeDeBoleto = ModalidadeDeBoletoEnum.NaoDefinido;
        }

        public bool TemOutrasInformacoes => true;

        public string OutrasInformacao1Label => "Operação da Carteira";

        public string OutrasInformacao2Label => " ";

        /// <summary>
        /// The two-digit mask matches the PadLeft(2)/Substring(0, 2) applied to the carteira
        /// operation in the processor.
        /// </summary>
        public string OutrasInformacao1Mascara => "00";

        public string OutrasInformacao2Mascara => "";

        public string OutrasInformacao3Label => "";

        public string OutrasInformacao3Mascara => "";

        public List<string> LayoutsDeBoleto { get; set; }

        public List<string> LayoutsDeRemessa { get; set; }

        public List<string> LayoutsDeRetorno { get; set; }

        public List<KeyValuePair<string, string>> Documentos { get; set; }

        public List<KeyValuePair<string, string>> AcoesDaRemessa { get; set; }

        public string AgenciaLabel => "Agência";

        public string ContaLabel => "Conta corrente";

        public string ConvenioLabel => "Código Cedente";

        /// <summary>
        /// These masks set the field widths in the free field: four agency digits, seven account
        /// digits before the '-', and seven nosso-número digits.
        /// </summary>
        public string AgenciaMascara => "0000";

        public string ContaMascara => "0000000-0";

        public string NossoNumeroMascara => "0000000";

        public string ConvenioMascara => "";

        public string DescricaoDoCedente => "Cedente";

        public string BancoCodigo => "004";

        public string BancoNumero => "004";

        public bool TemSacadorAvalista => false;

        public bool AlterarBeneficiario => false;

        public ModalidadeDeBoletoEnum ModalidadeDeBoleto { get; }

        public bool HabilitaChavePix => false;
    }
    public class BancoDoNordesteProcessarBoleto : BaseProcessadorDeBoleto
    {
        private readonly ModuloCalculo _moduloDeCalculo;
        private const int NumeroUm = 1;
        private const int NumeroZero = 0;
        private const int NumeroOnze = 11;
        public BancoDoNordesteProcessarBoleto()
        {
            this.LayoutsBancario = new List<ILayoutDeCobranca>
            {
                new BancoDoNordesteCob400Layout()
            };

            this._moduloDeCalculo = new ModuloCalculo();
        }

        public override void CalcularBoleto(List<DocumentoCobranca> documentosCobranca)
        {
            // An empty list gives null here, and null is passed back unchanged, so no document
            // receives a bank number.
            var numeroBanco = this.CalculaDigitoDoBancoEObterNumero(documentosCobranca.FirstOrDefault()?.NumeroBanco);
            foreach (var documento in documentosCobranca)
            {
                documento.NumeroBanco = numeroBanco;
                documento.Carteira = this.ContaCorrenteCobranca.Carteira.Codigo;
                // The nosso número must exist before the barcode is built, because the free field
                // embeds it and its check digit.
                if (string.IsNullOrEmpty(documento.NossoNumero?.Trim()))
                {
                    documento.NossoNumero = this.CalcularNossoNumero();
                    // The last-used number is saved cut to the mask's length, so a value such as
                    // "1234567-8" is stored without its check digit.
                    this.ContaCorrenteCobranca.UltimoNossoNumero = documento.NossoNumero.NoSimbols().Substring(0, this.LayoutBancario.PropriedadeDaLicenca.NossoNumeroMascara.NoSimbols().Length);
                }

                documento.CodigoDeBarras = this.CalcularCodigoBarras(documento);
                documento.LinhaDigitavel = this.CalcularLinhaDigitável(documento);
            }
        }

        private string CalculaDigitoDoBancoEObterNumero(string numeroBanco)
        {
            // The mod-11 digit is computed from the part before any '-', and the result is
            // "number-digit". A null or empty input is returned as it is.
            return string.IsNullOrEmpty(numeroBanco) ? numeroBanco : $"{numeroBanco}-{this._moduloDeCalculo.CalculaDigitoModulo11(numeroBanco.Split('-')[0]).To<string>()}";
        }

        private string CalcularCodigoBarras(DocumentoCobranca documento)
        {
            var numeroDoBanco = documento.NumeroBanco.Split('-')[0];
            const int codigoMoeda = 9;
            var valorDocumento = documento.ValorDocumento;
            var fatorDeVencimento = this._moduloDeCalculo.CalculaFatorVencimento(documento.DataVencimento);
            // The value is formatted with two decimals, its separators are removed and it is
            // padded to ten digits, e.g. 1234.50 gives "1,234.50", then "123450", then
            // "0000123450".
            var valorTransacao = valorDocumento.ToString("N2").RemoveCharacter(",.", "").PadLeft(10, '0');
            var campoLivre = ObterCampoLivreDoParaCodigoDeBarras(documento);

            var barras = $"{numeroDoBanco}{codigoMoeda}{fatorDeVencimento}{valorTransacao}{campoLivre}";

            var numeroDvBarras = this._moduloDeCalculo.ObterRestoDoCalculoModulo11(barras,1);
            var listaComEstesNumeros = new List<string>() { "0", "1", "10" };
            // A remainder of 0, 1 or 10 gives the digit 1, and any other remainder r gives 11 - r,
            // e.g. r = 4 gives 7.
            var numeroComparado = listaComEstesNumeros.Contains(numeroDvBarras.ToString()) ? NumeroUm.ToString() : (NumeroOnze - numeroDvBarras).ToString();
            // The digit goes in after the three-digit bank number and the currency digit.
            // Substring(4, 39) needs at least 43 characters before insertion, which gives a
            // 44-character barcode.
            var pontoVirgula = barras.Substring(0, 4) + numeroComparado + barras.Substring(4, 39);
            return pontoVirgula;
        }

        private string ObterCampoLivreDoParaCodigoDeBarras(DocumentoCobranca documento)
        {
            // The operation from OutrasInformacoes1 takes precedence, and Carteira.Tipo is used
            // only when that field is blank.
            var tipoOperacaoCarteira = !string.IsNullOrEmpty(this.ContaCorrenteCobranca.OutrasInformacoes1?.Trim()) ? this.ContaCorrenteCobranca.OutrasInformacoes1?.Trim() : this.ContaCorrenteCobranca.Carteira.Tipo;

            // Short values are zero-padded and long ones are truncated, e.g. "3" gives "03" and
            // "123" gives "12".
            tipoOperacaoCarteira = tipoOperacaoCarteira.PadLeft(2, '0').Substring(0, 2);

            var layoutBancario = this.LayoutBancario.PropriedadeDaLicenca;
            var numeroDaAgenciaMaxima = layoutBancario.AgenciaMascara.NoSimbols().Length;
            var numeroDeDigitoDaAgencia = documento.ContaCorrenteCedente.NumeroDaAgencia.Split('-')[0].PadLeft(numeroDaAgenciaMaxima, '0').Substring(0, numeroDaAgenciaMaxima);
            // The agency is first fitted to the mask width and then normalised to four digits,
            // e.g. "12-3" gives "0012".
            numeroDeDigitoDaAgencia = numeroDeDigitoDaAgencia.TrimStart('0').PadLeft(4, '0').Substring(0, 4);

            var numeroDigitoDaContaMaxima = layoutBancario.ContaMascara.Split('-')[0].Length;
            // The account number before the '-' is fitted to seven digits, e.g. "12345-6" gives
            // "0012345".
            var numeroDigitoDaConta = documento.ContaCorrenteCedente.NumeroDaConta.Split('-')[0].TrimStart('0').PadLeft(numeroDigitoDaContaMaxima, '0').Substring(0, numeroDigitoDaContaMaxima);

            // The account digit comes from the text after the '-' when there is one, and from
            // DigitoVerificadorDaConta otherwise.
            var digitoDaConta = documento.ContaCorrenteCedente.NumeroDaConta.Contains("-") ? documento.ContaCorrenteCedente.NumeroDaConta.Split('-')[1] : documento.ContaCorrenteCedente.DigitoVerificadorDaConta;

            var numeroNossoNumero = documento.NossoNumero.RemovaSimbolos().PadLeft(layoutBancario.NossoNumeroMascara.NoSimbols().Length, '0').Substring(0, layoutBancario.NossoNumeroMascara.NoSimbols().Length);
            // With a '-' the digit is whatever follows it, e.g. "1234567-8" gives "8". Without a
            // '-' the last character is used.
            var digitoDoNossoNumero = documento.NossoNumero.Contains("-") ? documento.NossoNumero.Split('-')[1] : documento.NossoNumero.Substring(documento.NossoNumero.NoSimbols().Length - 1, 1);
            var nossoNumero = numeroNossoNumero + digitoDoNossoNumero;

            var tipoOperacao = string.Empty.PadLeft(3, '0');
            // With a one-character account digit the free field is 4 + 7 + 1 + 8 + 2 + 3 = 25
            // characters, which the typed-line slices at 0, 5 and 15 depend on.
            var campoLivre = $"{numeroDeDigitoDaAgencia}"
                             + $"{numeroDigitoDaConta}"
                             + $"{digitoDaConta}"
                             + $"{nossoNumero}"
                             + $"{tipoOperacaoCarteira}"
                             + $"{tipoOperacao}";
            return campoLivre;
        }

        private string CalcularLinhaDigitável(DocumentoCobranca documento)
        {
            // The free field is rebuilt here rather than read back from the barcode. It is the
            // same because CalcularBoleto has already fixed the nosso número.
            var camposLivres = this.ObterCampoLivreDoParaCodigoDeBarras(documento);
            var numeroBanco = documento.NumeroBanco.Split('-')[0];

            // Field 1 is nine characters: the bank number, currency 9 and the first five
            // free-field characters, printed as 5.4 followed by its mod-10 digit.
            var opcao1 = $"{numeroBanco}" //banco sem digito
                         + $"{9}" // moedas
                         + camposLivres.Substring(0, 5);

            var dv1 = this._moduloDeCalculo.CalculaDigitoModulo10(opcao1, true);

            // Fields 2 and 3 each take ten free-field characters, from positions 5 and 15.
            var opcao2 = camposLivres.Substring(5, 10);
            var dv2 = this._moduloDeCalculo.CalculaDigitoModulo10(opcao2, true);

            var opcao3 = camposLivres.Substring(15, 10);
            var dv3 = this._moduloDeCalculo.CalculaDigitoModulo10(opcao3, true);
            // dv4 is the barcode check digit at index 4, and dv5 is the fourteen characters after
            // it.
            var dv4 = documento.CodigoDeBarras.Substring(4, 1);
            var dv5 = documento.CodigoDeBarras.Substring(5, 14);

            var linhaDigitavel = $"{opcao1.Substring(0, 5)}" + '.' + $"{opcao1.Substring(5, 4)}" + $"{dv1}";
            linhaDigitavel += $" {opcao2.Substring(0, 5)}" + '.' + $"{opcao2.Substring(5, 5)}" + $"{dv2}";
            linhaDigitavel += $" {opcao3.Substring(0, 5)}" + '.' + $"{opcao3.Substring(5, 5)}" + $"{dv3}";
            linhaDigitavel += $" {dv4}";
            linhaDigitavel += $" {dv5}";

            return linhaDigitavel;
        }

        private string CalcularNossoNumero()
        {
            var proximoNossoNumero = this.ObterProximoNossoNumero(0);
            var numeroComDigitoSemVazoValidar = proximoNossoNumero;

            // The mod-11 check uses weights up to 8. A remainder of 0 or 1 gives the digit 0, and
            // any other remainder r gives 11 - r, e.g. r = 5 gives "number-6".
            var resto = this._moduloDeCalculo.ObterRestoDoCalculoModulo11Peso8(numeroComDigitoSemVazoValidar, 1);

            var digitoCalculado = NumeroOnze - resto;

            if (resto <= NumeroUm)
            {
                digitoCalculado = NumeroZero;
            }

            var nossoNumeroFinal = $"{proximoNossoNumero}-{digitoCalculado}";

            return nossoNumeroFinal;

        }

        /// <inheritdoc />
        public override Dictionary<DocumentoCobranca, MemoryStream> ObterBoletoParaImpressao(List<DocumentoCobranca> documentosCobranca)
        {
            using (var impressaoBoleto = new ImpressaoBoleto())
            {
                // The codes are calculated before the display edits below, so reformatting the
                // agency or nosso número cannot change the barcode.
                this.CalcularBoleto(documentosCobranca);

                var siglaEspecieDocumento = this.LayoutBancario.ObterSiglaEspeciesDeDocumentos();
                var tipoOperacaoCarteira = !string.IsNullOrEmpty(this.ContaCorrenteCobranca.OutrasInformacoes1?.Trim()) ? this.ContaCorrenteCobranca.OutrasInformacoes1?.Trim() : this.ContaCorrenteCobranca.Carteira.Tipo;

                tipoOperacaoCarteira = tipoOperacaoCarteira.PadLeft(2, '0').Substring(0, 2);

                documentosCobranca.ForEach(d =>
                {
                    // The discount is copied only when it is positive, so any existing
                    // ValorDesconto is kept otherwise.
                    if (d.DescontoFinanceiro > 0)
                    {
                        d.ValorDesconto = d.DescontoFinanceiro;
                    }

                    // A matching key replaces TipoDocumento with its sigla. When the lookup yields
                    // null, the current value is kept.
                    d.TipoDocumento = siglaEspecieDocumento.FirstOrDefault(x => x.Key == d.TipoDocumento).Value ?? d.TipoDocumento;
                    // For printing the agency is shown as four digits, e.g. "123" gives "0123".
                    d.ContaCorrenteCedente.NumeroDaAgencia = d.ContaCorrenteCedente.NumeroDaAgencia.TrimStart('0').PadLeft(4, '0');
                    if (!d.NossoNumero.Contains("-"))
                    {
                        // A nosso número without a '-' gets one before its last character, e.g.
                        // "12345678" gives "1234567-8".
                        d.NossoNumero = d.NossoNumero.Substring(0, d.NossoNumero.Length - 1) + "-" + d.NossoNumero.Substring(d.NossoNumero.Length - 1, 1);
                    }
                    // This overwrites the carteira code set in CalcularBoleto with the two-digit
                    // operation.
                    d.Carteira = tipoOperacaoCarteira;
                });

                // The layout is taken from the account. ImpressaoBoleto is disposed after
                // producing one stream per document.
                return impressaoBoleto.ObterBoletoParaImpressao(documentosCobranca, this.ContaCorrenteCobranca.LayoutDeBoleto, this.ContaCorrenteCobranca.LayoutDeBoletoStream);
            }
        }
    }
}
