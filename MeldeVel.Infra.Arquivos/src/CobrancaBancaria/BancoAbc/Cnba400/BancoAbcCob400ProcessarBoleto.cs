/*
 * Computes the bank-specific fields of each collection document for a 400-position slip layout:
 * the bank number with its check digit, the wallet, the "nosso número" when it is blank, the
 * 44-digit barcode and the typed line. CalcularBoleto runs these steps for each document. The
 * typed line reuses the free field and parts of the barcode, so the barcode must exist first.
 * Field widths come from the license masks, and the account's last issued number advances as new
 * numbers are generated. ObterBoletoParaImpressao calculates everything, then adjusts the printed
 * fields before rendering.
 */
using System.Collections.Generic;
using System.IO;
using System.Linq;
using MeldeVel.Infra.Arquivos.ModulosDeCalculos;
using MeldeVel.Infra.Tipos.Extensoes;

namespace MeldeVel.Infra.Arquivos.CobrancaBancaria.BancoAbc.Cnba400
{
    internal class BancoAbcCob400ProcessarBoleto : BaseProcessadorDeBoleto
    {
        private readonly ModuloCalculo _moduloDeCalculo;
        /// <summary>
        /// Wallet "6" is encoded as "121" in the free field, in the nosso número check digit and on
        /// the printed slip.
        /// </summary>
        private const string carteira6 = "6";
        private const string carteira121 = "121";

        public BancoAbcCob400ProcessarBoleto()
        {
            LayoutsBancario = new List<ILayoutDeCobranca> { new BancoAbcCob400Layout() };
            _moduloDeCalculo = new ModuloCalculo();
        }

        public override void CalcularBoleto(List<DocumentoCobranca> documentosCobranca)
        {
            // The bank number is taken once from the first document and applied to all of them; an
            // empty list gives null and the loop never runs.
            var numeroBanco = CalcularDigitoDoBancoEObterNumero(documentosCobranca.FirstOrDefault()?.NumeroBanco);
            foreach (var documento in documentosCobranca)
            {
                documento.NumeroBanco = numeroBanco;
                documento.Carteira = ContaCorrenteCobranca.Carteira.Codigo;

                if (string.IsNullOrEmpty(documento.NossoNumero?.Trim()))
                {
                    documento.NossoNumero = CalcularNossoNumero(documento);
                    // Stores the number cut to the mask's 10 characters, which drops the check
                    // digit: "0000000123-4" is saved as "0000000123".
                    ContaCorrenteCobranca.UltimoNossoNumero = documento.NossoNumero.Substring(0, LayoutBancario.PropriedadeDaLicenca.NossoNumeroMascara.Length);
                }

                documento.CodigoDeBarras = CalcularCodigoDeBarras(documento);
                documento.LinhaDigitavel = CalcularLinhaDigitavel(documento);
            }
        }

        private string CalcularDigitoDoBancoEObterNumero(string numeroBanco)
        {
            // A null or empty number is returned unchanged. Otherwise the mod-11 digit of the part
            // before any hyphen is appended, so "246" becomes "246-" plus that digit.
            return string.IsNullOrEmpty(numeroBanco) ? numeroBanco : numeroBanco + "-" + _moduloDeCalculo.CalculaDigitoModulo11(numeroBanco.Split('-')[0]).To<string>();
        }

        private string CalcularCodigoDeBarras(DocumentoCobranca documento)
        {
            var bancoSemDigito = documento.NumeroBanco.Split('-')[0];
            var tipoDaMoeda = 9;
            var valor = documento.ValorDocumento;
            var fatorVencimento = _moduloDeCalculo.CalculaFatorVencimento(documento.DataVencimento);
            // The amount has its separators removed and is left-padded to 10 digits, e.g. 1234.56
            // gives "0000123456".
            var valorDoDocumento = valor.ToString("N2").RemoveCharacter(",.").PadLeft(10, '0');

            var campoLivre = ObterCampoLivreDoParaCodigoDeBarras(documento);

            var codigoBarraSemDigito = bancoSemDigito + tipoDaMoeda + fatorVencimento + valorDoDocumento + campoLivre;
            var digitoVerificador = _moduloDeCalculo.CalculaDigitoModulo11(codigoBarraSemDigito);
            // With a four-digit due factor, the 43 digits are bank 3, currency 1, factor 4, amount
            // 10 and free field 25; the mod-11 digit is inserted at index 4 to make 44.
            var codigoDeBarras = codigoBarraSemDigito.Substring(0, 4) + digitoVerificador + codigoBarraSemDigito.Substring(4, 39);
            
            return codigoDeBarras;
        }

        private string ObterCampoLivreDoParaCodigoDeBarras(DocumentoCobranca documento)
        {
            var propriedadeDaLicenca = LayoutBancario.PropriedadeDaLicenca;
            // Keeps the agency digits before the hyphen, fitted to exactly the 4 digits of mask
            // "0000-0".
            var agencia = documento.ContaCorrenteCedente.NumeroDaAgencia.Split('-')[0].PadLeft(propriedadeDaLicenca.AgenciaMascara.Split('-')[0].Length, '0').Substring(0, propriedadeDaLicenca.AgenciaMascara.Split('-')[0].Length);
            var carteira = documento.Carteira != carteira6 ? documento.Carteira.PadLeft(3, '0') : carteira121;
            var operacao = ContaCorrenteCobranca.OutrasInformacoes1?.NoSimbols().PadLeft(propriedadeDaLicenca.OutrasInformacao1Mascara.NoSimbols().Length, '0').Substring(0, propriedadeDaLicenca.OutrasInformacao1Mascara.NoSimbols().Length);
            var nossoNumero = documento.NossoNumero?.NoSimbols();

            // Agency 4 + wallet 3 + operation 7 + number with digit 11 gives 25 characters, the
            // width that the typed line slices.
            var campoLivre = agencia + carteira + operacao + nossoNumero;

            return campoLivre;
        }

        private string CalcularLinhaDigitavel(DocumentoCobranca documento)
        {
            string campoLivre = ObterCampoLivreDoParaCodigoDeBarras(documento);
            var bancoSemDigito = documento.NumeroBanco.Split('-')[0];
            var tipoDaMoeda = 9;
            // The three blocks take free-field positions 0–4 (after the bank and currency), 5–14
            // and 15–24, and each is followed by its own mod-10 digit.
            var primeiroCampo = bancoSemDigito + tipoDaMoeda + campoLivre.Substring(0, 5);
            var primeiroDigitoModulo10 = _moduloDeCalculo.CalculaDigitoModulo10(primeiroCampo, true);

            var segundoCampo = campoLivre.Substring(5, 10);
            var segundoDigitoModulo10 = _moduloDeCalculo.CalculaDigitoModulo10(segundoCampo, true);

            var terceiroCampo = campoLivre.Substring(15, 10);
            var terceiroDigitoModulo10 = _moduloDeCalculo.CalculaDigitoModulo10(terceiroCampo, true);

            // Barcode index 4 is its check digit, and indices 5–18 hold the due factor and amount,
            // which form the last group.
            var digitoVerificador = documento.CodigoDeBarras.Substring(4, 1);
            var quartoCampoDigitoVerificador = documento.CodigoDeBarras.Substring(5, 14);

            var linhaDigitavel = primeiroCampo.Substring(0, 5) + "." + primeiroCampo.Substring(5, 4) + primeiroDigitoModulo10;
            linhaDigitavel = linhaDigitavel + " " + segundoCampo.Substring(0, 5) + "." + segundoCampo.Substring(5, 5) + segundoDigitoModulo10;
            linhaDigitavel = linhaDigitavel + " " + terceiroCampo.Substring(0, 5) + "." + terceiroCampo.Substring(5, 5) + terceiroDigitoModulo10;
            linhaDigitavel = linhaDigitavel + " " + digitoVerificador;
            linhaDigitavel = linhaDigitavel + " " + quartoCampoDigitoVerificador;
            return linhaDigitavel;
        }

        private string CalcularNossoNumero(DocumentoCobranca documento)
        {
            var nossoNumero = ObterProximoNossoNumero();

            var propriedadeDaLicenca = LayoutBancario.PropriedadeDaLicenca;
            // Here the agency is padded but not truncated, unlike in the free field. The wallet
            // comes from the account, which CalcularBoleto has already copied to the document.
            var agencia = documento.ContaCorrenteCedente.NumeroDaAgencia.Split('-')[0];
            agencia = agencia.PadLeft(propriedadeDaLicenca.AgenciaMascara.Split('-')[0].Length, '0');

            var carteira = ContaCorrenteCobranca.Carteira.Codigo != carteira6 ? ContaCorrenteCobranca.Carteira.Codigo.PadLeft(3, '0') : carteira121;

            var calculoNossoNumero = agencia + carteira + nossoNumero;
            var digitoVerificadorNossoNumero = _moduloDeCalculo.CalculaDigitoModulo10(calculoNossoNumero, true);

            // Only the number and its digit are returned, as "nnnnnnnnnn-d", although the digit
            // also covers the agency and wallet.
            var nossoNumeroComDigitoVerificador = nossoNumero + "-" + digitoVerificadorNossoNumero;

            return nossoNumeroComDigitoVerificador;
        }

        public override Dictionary<DocumentoCobranca, MemoryStream> ObterBoletoParaImpressao(List<DocumentoCobranca> documentosCobranca)
        {
            using var impressaoBoleto = new ImpressaoBoleto();
            // The slip is calculated first, so the wallet swap below only changes the printed
            // value; the barcode has already used "121".
            CalcularBoleto(documentosCobranca);
            var siglaEspecieDocumento = LayoutBancario.ObterSiglaEspeciesDeDocumentos();

            documentosCobranca.ForEach(d =>
            {
                if (d.DescontoFinanceiro > 0)
                {
                    d.ValorDesconto = d.DescontoFinanceiro;
                }

                if (d.Carteira == carteira6) d.Carteira = carteira121;

                // A type code with no matching key keeps its original value through the null
                // fallback.
                d.TipoDocumento = siglaEspecieDocumento.FirstOrDefault(x => x.Key == d.TipoDocumento).Value ?? d.TipoDocumento;
            });

            return impressaoBoleto.ObterBoletoParaImpressao(documentosCobranca, ContaCorrenteCobranca.LayoutDeBoleto, ContaCorrenteCobranca.LayoutDeBoletoStream);
        }
    }
}
