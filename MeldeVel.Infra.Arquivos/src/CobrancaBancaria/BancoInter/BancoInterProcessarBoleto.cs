/*
 * Computes Banco Inter boleto data for a batch of collection documents and renders them for
 * printing. CalcularBoleto runs one pass per document: it creates a nosso número only when the
 * field is blank, then builds the barcode, then builds the typeable line. That order matters,
 * because the typeable line copies digits back out of CodigoDeBarras. Both the barcode and the
 * typeable line rebuild the same campo livre, sized by masks from
 * LayoutBancario.PropriedadeDaLicenca. ObterBoletoParaImpressao recalculates everything, adjusts
 * some fields for display, and then hands the batch to ImpressaoBoleto.
 */
using System.Collections.Generic;
using System.IO;
using System.Linq;
using MeldeVel.Infra.Arquivos.CobrancaBancaria.BancoInter.Cnab400;
using MeldeVel.Infra.Arquivos.CobrancaBancaria.BancoInter.Cnab400Garantia;
using MeldeVel.Infra.Arquivos.ModulosDeCalculos;
using MeldeVel.Infra.Tipos.Extensoes;

namespace MeldeVel.Infra.Arquivos.CobrancaBancaria.BancoInter
{
    public class BancoInterProcessarBoleto : BaseProcessadorDeBoleto
    {
        /// <summary>
        /// Módulo com alguns cálculos típicos para funções bancárias
        /// </summary>
        private readonly ModuloCalculo _moduloDeCalculo;

        private const int NumeroUm = 1;

        public BancoInterProcessarBoleto()
        {
            // LayoutsBancario lists the layouts this processor offers: the CNAB 400 layout and its
            // garantia variant.
            LayoutsBancario = new List<ILayoutDeCobranca>
            {
                new BancoInterCob400Layout(),
                new BancoInterCob400GarantiaLayout()
            };

            _moduloDeCalculo = new ModuloCalculo();
        }

        /// <summary>
        /// Calcular o boleto de cobrança
        /// </summary>
        /// <param name="documentosCobranca">Documento sa calcular</param>
        public override void CalcularBoleto(List<DocumentoCobranca> documentosCobranca)
        {
            string numeroBanco;
            // The bank number is taken from the first document only and then written into every
            // document; an empty list gives null here.
            numeroBanco = CalculaDigitoDoBancoEObterNumero(documentosCobranca.FirstOrDefault()?.NumeroBanco);

            foreach (var documento in documentosCobranca)
            {
                documento.NumeroBanco = numeroBanco;
                documento.Carteira = ContaCorrenteCobranca.Carteira.Codigo;
                // Documents that already carry a nosso número keep it, and UltimoNossoNumero is
                // not touched for them.
                if (string.IsNullOrEmpty(documento.NossoNumero?.Trim()))
                {
                    documento.NossoNumero = CalcularNossoNumero(documento);

                    // Keeps only as many leading digits as the mask has non-symbol characters;
                    // this throws if the stripped nosso número is shorter than that.
                    ContaCorrenteCobranca.UltimoNossoNumero = documento.NossoNumero.NoSimbols().Substring(0, LayoutBancario.PropriedadeDaLicenca.NossoNumeroMascara
                    .NoSimbols().Length);
                }

                documento.CodigoDeBarras = CalcularCodigoBarras(documento);
                // Must run after CodigoDeBarras is set, since the typeable line reads its check
                // digit and its factor/value digits from it.
                documento.LinhaDigitavel = CalcularLinhaDigitável(documento);
            }
        }

        private string CalculaDigitoDoBancoEObterNumero(string numeroBanco)
        {
            // Null or empty input is returned unchanged; otherwise any digit after the first
            // hyphen is dropped and recomputed with modulo 11 from the part before it.
            return string.IsNullOrEmpty(numeroBanco)
                ? numeroBanco
                : numeroBanco.Split('-')[0] + "-" + _moduloDeCalculo.CalculaDigitoModulo11(numeroBanco.Split('-')[0]).To<string>();
        }

        /// <summary>
        /// Calcular o código de barras
        /// </summary>
        /// <param name="documento">Documento de cobrança</param>
        /// <returns></returns>
        private string CalcularCodigoBarras(DocumentoCobranca documento)
        {
            var numeroBanco = documento.NumeroBanco.Split('-')[0];
            const int moeda = 9;
            var valorTotal = documento.ValorDocumento;
            var fatorVencimento = _moduloDeCalculo.CalculaFatorVencimento(documento.DataVencimento);
            // For 1234.56, "N2" gives "1,234.56" or "1.234,56" depending on culture, the
            // separators are removed to give "123456", and padding gives "0000123456"; a value of
            // 100,000,000.00 or more yields more than 10 digits and shifts every later position.
            var valorTotalString = valorTotal.ToString("N2").RemoveCharacter(",.", "").PadLeft(10, '0');
            string campoLivre = ObterCampoLivreDoParaCodigoDeBarras(documento);
            var codigoBarraSemDigitoVerificador = $"{numeroBanco}{moeda}{fatorVencimento}{valorTotalString}{campoLivre}";

            var digitoVerificador = _moduloDeCalculo.CalculaDigitoModulo11(codigoBarraSemDigitoVerificador);

            // The check digit goes in at index 4, right after the bank digits and the currency;
            // Substring(4, 39) needs at least 43 characters before insertion, and any extra
            // characters are dropped.
            var codigoBarraCompleto = $"{codigoBarraSemDigitoVerificador.Substring(0, 4)}{digitoVerificador}{codigoBarraSemDigitoVerificador.Substring(4, 39)}";

            return codigoBarraCompleto;
        }

        private string ObterCampoLivreDoParaCodigoDeBarras(DocumentoCobranca documento)
        {
            var propriedadeDaLicenca = LayoutBancario.PropriedadeDaLicenca;
            // Takes the agency part before the hyphen, left-pads it to the mask's length and keeps
            // the leftmost characters; with mask "9999-9", agency "12-3" becomes "0012".
            var agencia = documento.ContaCorrenteCedente.NumeroDaAgencia.Split('-')[0].PadLeft(propriedadeDaLicenca.AgenciaMascara.Split('-')[0].Length, '0').Substring(0, propriedadeDaLicenca.AgenciaMascara.Split('-')[0].Length);
            // The carteira is padded to 3 characters but never truncated, so a longer code
            // lengthens the campo livre.
            var carteira = documento.Carteira.PadLeft(3, '0');
            // A null OutrasInformacoes1 stays null and adds nothing to the interpolated string
            // below.
            var outrasInformacoes = ContaCorrenteCobranca.OutrasInformacoes1?.NoSimbols().PadLeft(propriedadeDaLicenca.OutrasInformacao1Mascara.Split('-')[0].Length, '0')
                .Substring(0, propriedadeDaLicenca.OutrasInformacao1Mascara.Split('-')[0].Length);
            // Still includes the nosso número's check digit, since only symbols are stripped.
            var nossoNumero = documento.NossoNumero?.NoSimbols();
            var campoLivreCodigoBarra = $"{agencia}{carteira}{outrasInformacoes}{nossoNumero}";

            return campoLivreCodigoBarra;
        }

        /// <summary>
        /// Calcular a linha digitável
        /// </summary>
        /// <param name="documento">Documento de cobrança</param>
        /// <returns></returns>
        private string CalcularLinhaDigitável(DocumentoCobranca documento)
        {
            string campoLivre = ObterCampoLivreDoParaCodigoDeBarras(documento);
            var numeroBanco = documento.NumeroBanco.Split('-')[0];
            // First field: bank digits, currency 9, and campo livre characters 0–4.
            var primeiraLinhaSemDigitavel = $"{numeroBanco}{9}{campoLivre.Substring(0, 5)}";
            var digitoModuloPrimeiraLinha = _moduloDeCalculo.CalculaDigitoModulo10(primeiraLinhaSemDigitavel, true);

            // Second and third fields take campo livre characters 5–14 and 15–24, so the campo
            // livre must have at least 25 characters or Substring throws.
            var campoLivreParaSegundaLinha = campoLivre.Substring(5, 10);
            var digitoModuloSegundaLinha = _moduloDeCalculo.CalculaDigitoModulo10(campoLivreParaSegundaLinha, true);

            var campoLivreParaTerceiraLinha = campoLivre.Substring(15, 10);
            var digitoModuloTerceiraLinha = _moduloDeCalculo.CalculaDigitoModulo10(campoLivreParaTerceiraLinha, true);

            // Barcode position 4 holds the general check digit; positions 5–18 hold the due-date
            // factor and the value.
            var numeroDigitavelDV = documento.CodigoDeBarras.Substring(4, 1);
            var numeroDigitavelVF = documento.CodigoDeBarras.Substring(5, 14);

            // Each field is printed as five characters, a dot, the rest, and then its modulo 10
            // digit.
            var linhaDigitavel = primeiraLinhaSemDigitavel.Substring(0, 5) + "." + primeiraLinhaSemDigitavel.Substring(5, 4) + digitoModuloPrimeiraLinha;
            linhaDigitavel += " " + campoLivreParaSegundaLinha.Substring(0, 5) + "." + campoLivreParaSegundaLinha.Substring(5, 5) + digitoModuloSegundaLinha;
            linhaDigitavel += " " + campoLivreParaTerceiraLinha.Substring(0, 5) + "." + campoLivreParaTerceiraLinha.Substring(5, 5) + digitoModuloTerceiraLinha;
            linhaDigitavel += " " + numeroDigitavelDV;
            linhaDigitavel += " " + numeroDigitavelVF;

            return linhaDigitavel;
        }

        /// <summary>
        /// Calcular o nosso número
        /// </summary>
        /// <param name="documento">Documento de cobrança</param>
        /// <returns></returns>
        private string CalcularNossoNumero(DocumentoCobranca documento)
        {
            var nossoNumero = ObterProximoNossoNumero(0);
            var carteira = documento.Carteira.PadLeft(3, '0');

            IPropriedadeDaLicenca propriedadeDaLicenca = LayoutBancario.PropriedadeDaLicenca;
            var agencia = documento.ContaCorrenteCedente.NumeroDaAgencia.Split('-')[0]
                .PadLeft(propriedadeDaLicenca.AgenciaMascara.Split('-')[0].Length, '0')
                .Substring(0, propriedadeDaLicenca.AgenciaMascara.Split('-')[0].Length);

            // The check digit covers agency, carteira and number together, so changing either mask
            // changes the digit for the same number.
            var numeroFormatado = $"{agencia}{carteira}{nossoNumero}";

            var digitoCalculado = _moduloDeCalculo.CalculaDigitoModulo10(numeroFormatado, true);

            return $"{nossoNumero}-{digitoCalculado}";
        }

        /// <summary>
        /// Obter a imagem do boleto de cobrança para ser impresso 
        /// </summary>
        /// <param name="documentosCobranca">Documento de cobrança</param>
        /// <returns></returns>
        public override Dictionary<DocumentoCobranca, MemoryStream> ObterBoletoParaImpressao(List<DocumentoCobranca> documentosCobranca)
        {
            // The ImpressaoBoleto instance is disposed when this block exits, after its result has
            // been returned.
            using (var impressaoBoleto = new ImpressaoBoleto())
            {
                // Recalculating here assigns nosso números to blank documents and advances
                // UltimoNossoNumero, so each print call has that side effect.
                CalcularBoleto(documentosCobranca);
                Dictionary<string, string> siglaEspecieDocumento = LayoutBancario.ObterSiglaEspeciesDeDocumentos();
                string tipoCarteira =
                    !string.IsNullOrEmpty(ContaCorrenteCobranca.OutrasInformacoes1?.Trim()) ?
                        ContaCorrenteCobranca.OutrasInformacoes1?.Trim() : ContaCorrenteCobranca.Carteira.Tipo;
                documentosCobranca.ForEach(d =>
                {
                    // The financial discount replaces ValorDesconto only when it is positive.
                    if (d.DescontoFinanceiro > 0)
                    {
                        d.ValorDesconto = d.DescontoFinanceiro;
                    }
                    // Maps the document type to its sigla; when no key matches, the default pair's
                    // null Value falls back to the original type.
                    d.TipoDocumento = siglaEspecieDocumento.FirstOrDefault(x => x.Key == d.TipoDocumento).Value ?? d.TipoDocumento;

                    // Runs after the barcode was built, so only the printed agency changes:
                    // "00123" becomes "0123", while "12345" stays five digits.
                    d.ContaCorrenteCedente.NumeroDaAgencia = d.ContaCorrenteCedente.NumeroDaAgencia.TrimStart('0').PadLeft(4, '0');

                    // Reinserts a hyphen before the last character of NossoNumero, unless one is
                    // already there, as in the "number-digit" value from CalcularNossoNumero. A null
                    // NossoNumero throws here.
                    if (d.NossoNumero.Length < 2 || d.NossoNumero[d.NossoNumero.Length - 2] != '-')
                        d.NossoNumero = $"{d.NossoNumero.Substring(0, d.NossoNumero.Length - 1)}-{d.NossoNumero.Substring(d.NossoNumero.Length - 1, 1)}";

                });
                
                // Passes the account's boleto layout and its stream along with the adjusted
                // documents.
                return impressaoBoleto.ObterBoletoParaImpressao(documentosCobranca, ContaCorrenteCobranca.LayoutDeBoleto, ContaCorrenteCobranca.LayoutDeBoletoStream);
            }
        }
    }
}
