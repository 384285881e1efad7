/*
 * Builds Citibank boleto data. CalcularBoleto gives each document the bank number with its check
 * digit and the carteira, and generates a nosso número when it is blank. It then builds the
 * 44-character barcode, followed by the typed line, which copies parts of that barcode and so must
 * come second. Both use a 25-character free field made from the convenio's last three characters,
 * the dot-separated Conta Cosmos segments in ContaCorrenteCobranca.OutrasInformacoes1 and a
 * 12-digit nosso número. ObterBoletoParaImpressao runs that calculation, then rewrites the same
 * documents in place into print form before handing them to ImpressaoBoleto.
 */
using MeldeVel.Infra.Arquivos.CobrancaBancaria.BancoCitibank.Cnb400;
using MeldeVel.Infra.Arquivos.ModulosDeCalculos;
using MeldeVel.Infra.Tipos.Extensoes;
using System;
using System.Collections.Generic;
using System.Linq;

namespace MeldeVel.Infra.Arquivos.CobrancaBancaria.BancoCitibank
{
    public class BancoCitibankCobProcessarBoleto : BaseProcessadorDeBoleto
    {
        /// <summary>
        /// Shared by every check-digit and due-factor calculation below and created once in the
        /// constructor.
        /// </summary>
        private readonly ModuloCalculo _moduloDeCalculo;

        public BancoCitibankCobProcessarBoleto()
        {
            // BancoCitibankCob400Layout is the only entry in the bank layout list.
            LayoutsBancario = new List<ILayoutDeCobranca>()
            {
                new BancoCitibankCob400Layout()
            };

            _moduloDeCalculo = new ModuloCalculo();
        }

        public override void CalcularBoleto(List<DocumentoCobranca> documentosCobranca)
        {
            // The bank number is taken from the first document only and applied to all of them; an
            // empty list gives null here and the loop does nothing.
            var numeroCompletoDoBanco = this.CalculaDigitoDoBancoEObterNumero(documentosCobranca.FirstOrDefault()?.NumeroBanco);

            foreach (var documento in documentosCobranca)
            {
                documento.NumeroBanco = numeroCompletoDoBanco;
                documento.Carteira = this.ContaCorrenteCobranca.Carteira.Codigo;

                BloquearConvonioVazioSeNecessario();

                // Only blank or whitespace nosso números are generated; any value already present
                // is kept as given.
                if (string.IsNullOrEmpty(documento.NossoNumero?.Trim()))
                {
                    documento.NossoNumero = CalcularNossoNumero();
                    // The stored last number is the generated value cut to the mask length (11),
                    // which drops the check digit that CalcularNossoNumero appended.
                    this.ContaCorrenteCobranca.UltimoNossoNumero = documento.NossoNumero.Substring(0, LayoutBancario.PropriedadeDaLicenca.NossoNumeroMascara.Length);
                }

                documento.CodigoDeBarras = CalcularCodigoBarras(documento);
                documento.LinhaDigitavel = CalcularLinhaDigitável(documento);
            }
        }

        private string CalculaDigitoDoBancoEObterNumero(string numeroBanco)
        {
            // Keeps the part before any '-' and appends its modulo 11 digit, so "745" and "745-x"
            // both become "745-" plus that digit; null or empty is returned unchanged.
            return string.IsNullOrEmpty(numeroBanco) ? numeroBanco : $"{numeroBanco.Split('-')[0]}-{_moduloDeCalculo.CalculaDigitoModulo11(numeroBanco.Split('-')[0]).To<string>()}";
        }

        private string CalcularCodigoBarras(DocumentoCobranca documento)
        {
            var noSymbolsNumeroBanco = documento.NumeroBanco.Split('-')[0];
            var codigoDaMoeda = 9;
            var valorDocumento = documento.ValorDocumento;
            var fatorVencimento = _moduloDeCalculo.CalculaFatorVencimento(documento.DataVencimento);
            // The value in cents as 10 digits: 1234.56 formats as "1,234.56" under a
            // comma-grouping culture, and removing ',' and '.' then padding on the left gives
            // "0000123456".
            var valorConvertidoParaCalculo = valorDocumento.ToString("N2").RemoveCharacter(",.", "").PadLeft(10, '0');
            var campoLivre = ObterCampoLivreDoParaCodigoDeBarras(documento);

            // Bank (3), currency 9, due factor, 10-digit value and the 25-character free field,
            // still without the general check digit.
            var codigoDeBarras = $"{noSymbolsNumeroBanco}{codigoDaMoeda.ToString()}{fatorVencimento.ToString()}{valorConvertidoParaCalculo}{campoLivre}";
            var digitoDoCodigoDeBarras = _moduloDeCalculo.CalculaDigitoModulo11(codigoDeBarras);

            // The modulo 11 digit goes at position 4, after bank and currency; Substring(4, 39)
            // needs a body of at least 43 characters and yields exactly 44.
            var codigoDeBarrasAposInsercaoDigitoVerificador = $"{codigoDeBarras.Substring(0, 4)}{digitoDoCodigoDeBarras.ToString()}{codigoDeBarras.Substring(4, 39)}";

            return codigoDeBarrasAposInsercaoDigitoVerificador;
        }

        private string ObterCampoLivreDoParaCodigoDeBarras(DocumentoCobranca documento)
        {
            var propriedadeDaLicenca = LayoutBancario.PropriedadeDaLicenca;
            var onlyCodigoDoConvenio = documento.CodigoConvenio.RemovaSimbolos();
            // This carteira is the last three characters of the symbol-free convenio, not
            // documento.Carteira; a convenio shorter than three characters throws.
            var carteira = onlyCodigoDoConvenio.Substring(onlyCodigoDoConvenio.Length - 3, 3);
            // Segment 0 is skipped and segments 1 to 3 are used (6, 2 and 1 digits under the
            // license mask), so fewer than four segments throw.
            var outrasInformacoes1 = this.ContaCorrenteCobranca.OutrasInformacoes1.Split('.');
            var contaCosmos = outrasInformacoes1[1];
            var digitoVerificador = outrasInformacoes1[2];
            var codigoMeio = outrasInformacoes1[3];
            // Forced to mask length plus one (12) digits, padded with zeros on the left or cut
            // from the right when longer; null stays null.
            var nossoNumero = documento.NossoNumero?.NoSimbols().PadLeft(propriedadeDaLicenca.NossoNumeroMascara.Length + 1, '0').Substring(0, propriedadeDaLicenca.NossoNumeroMascara.Length + 1);

            // Under the mask lengths, 1 + 3 + 6 + 2 + 1 + 12 gives the 25 characters that the
            // typed line splits into 5, 10 and 10.
            return $"3{carteira}{contaCosmos}{digitoVerificador}{codigoMeio}{nossoNumero}";
        }

        private string CalcularLinhaDigitável(DocumentoCobranca documento)
        {
            var campoLivre = ObterCampoLivreDoParaCodigoDeBarras(documento);
            var noSymbolsNumeroBanco = documento.NumeroBanco.Split('-')[0];
            var codigoDaMoeda = 9;
            // Field 1 is bank, currency and the first five free-field characters, nine digits
            // before its modulo 10 digit.
            var bloco1 = noSymbolsNumeroBanco + codigoDaMoeda.ToString() + campoLivre.Substring(0, 5);
            var bloco1DigitoVerificador = _moduloDeCalculo.CalculaDigitoModulo10(bloco1, true);

            var bloco2 = campoLivre.Substring(5, 10);
            var bloco2DigitoVerificador = _moduloDeCalculo.CalculaDigitoModulo10(bloco2, true);

            var bloco3 = campoLivre.Substring(15, 10);
            var bloco3DigitoVerificador = _moduloDeCalculo.CalculaDigitoModulo10(bloco3, true);

            // Fields 4 and 5 are copied from the finished barcode: its check digit and the 14
            // characters after it.
            var bloco4DigitoVerificador = documento.CodigoDeBarras.Substring(4, 1);

            var bloco5 = documento.CodigoDeBarras.Substring(5, 14);

            // Fields 1 to 3 each get a dot after their fifth character, with their check digit
            // appended at the end.
            var linhaDigitavel = $"{bloco1.Substring(0, 5)}.{bloco1.Substring(5, 4)}{bloco1DigitoVerificador.ToString()}";
            linhaDigitavel += $" {bloco2.Substring(0, 5)}.{bloco2.Substring(5, 5)}{bloco2DigitoVerificador.ToString()}";
            linhaDigitavel += $" {bloco3.Substring(0, 5)}.{bloco3.Substring(5, 5)}{bloco3DigitoVerificador.ToString()}";
            linhaDigitavel += $" {bloco4DigitoVerificador}";
            linhaDigitavel += $" {bloco5}";

            return linhaDigitavel;
        }

        private string CalcularNossoNumero()
        {
            var proximoNossoNumero = ObterProximoNossoNumero();
            var restoDoCalculoModulo11 = _moduloDeCalculo.ObterRestoDoCalculoModulo11(proximoNossoNumero);

            // A remainder of 0 or 1 gives digit 0; otherwise the digit is 11 minus the remainder,
            // so a remainder of 7 appends 4.
            if (!(restoDoCalculoModulo11 > 1))
            {
                return $"{proximoNossoNumero}{"0"}";
            }

            var codigoDV = 11 - restoDoCalculoModulo11;

            return $"{proximoNossoNumero}{codigoDV}";
        }

        public override Dictionary<DocumentoCobranca, System.IO.MemoryStream> ObterBoletoParaImpressao(List<DocumentoCobranca> documentosCobranca)
        {
            // For printing, segments 1 to 3 are joined without dots, so "0.123456.78.9" gives
            // "123456789".
            var outrasInformacoes1 = this.ContaCorrenteCobranca.OutrasInformacoes1.Split('.');
            var codigoDaOperacao = outrasInformacoes1[1];
            var codigoDaCedente = outrasInformacoes1[2];
            var codigoMeio = outrasInformacoes1[3];
            var contaCosmos = $"{codigoDaOperacao}{codigoDaCedente}{codigoMeio}";

            using (var impressao = new ImpressaoBoleto())
            {
                // Calculation runs before the reformatting below, because those steps overwrite
                // CodigoConvenio and put a dot into NossoNumero, both of which the barcode code
                // reads.
                CalcularBoleto(documentosCobranca);
                documentosCobranca.ForEach(d =>
                {
                    if (d.DescontoFinanceiro > 0)
                    {
                        d.ValorDesconto = d.DescontoFinanceiro;
                    }

                    d.TipoDocumento = "DMI";
                    // Keeps the part before '-', drops leading zeros and pads to 3, so "0012-3"
                    // becomes "012" and an all-zero agency gives "000".
                    d.ContaCorrenteCedente.NumeroDaAgencia = d.ContaCorrenteCedente.NumeroDaAgencia.Split('-')[0].TrimStart('0').PadLeft(3, '0');
                    // The carteira must be read before the next line replaces CodigoConvenio with
                    // the joined Conta Cosmos digits.
                    d.Carteira = d.CodigoConvenio.Substring(d.CodigoConvenio.Length - 3, 3);

                    d.CodigoConvenio = contaCosmos;
                    // Separates the check digit with a dot, so "123456789012" becomes
                    // "12345678901.2"; an empty nosso número throws.
                    d.NossoNumero = d.NossoNumero.Substring(0, d.NossoNumero.Length - 1) + "." + d.NossoNumero.Substring(d.NossoNumero.Length - 1, 1);

                    d.UsoDoBanco = "CLIENTE RCO";
                });

                return impressao.ObterBoletoParaImpressao(documentosCobranca, this.ContaCorrenteCobranca.LayoutDeBoleto, this.ContaCorrenteCobranca.LayoutDeBoletoStream);
            }
        }
    }
}
