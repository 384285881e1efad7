/*
 * Fills in each collection document's bank number with its check digit, the carteira, a nosso
 * número when it is blank, the 44-character barcode and the formatted typeable line.
 * CalcularBoleto runs these steps in a fixed order per document. The barcode needs the final nosso
 * número, and the typeable line copies characters 4 to 18 of the barcode, so it must be built
 * after it. A 25-character free field (agency, account with digit, nosso número, and "8") feeds
 * both the barcode and the typeable line. ObterBoletoParaImpressao runs this calculation first,
 * then adjusts discount and document type before handing the documents to ImpressaoBoleto.
 */
namespace MeldeVel.Infra.Arquivos.CobrancaBancaria.BancoBS2
{
    using MeldeVel.Infra.Arquivos.ModulosDeCalculos;
    using MeldeVel.Infra.Tipos.Extensoes;
    using System.Collections.Generic;
    using System.IO;
    using System.Linq;

    public class BancoBS2ProcessarBoleto : BaseProcessadorDeBoleto
    {
        /// <summary>
        /// One shared calculator for all modulo 10 and 11 check digits and the due-date factor.
        /// </summary>
        private readonly ModuloCalculo _moduloDeCalculo;
        private const int Zero = 0;
        private const int NumeroUm = 1;
        private const int NumeroDez = 10;
        private const int NumeroOnze = 11;

        public BancoBS2ProcessarBoleto()
        {
            this.LayoutsBancario = new List<ILayoutDeCobranca> { new Cnab400.BancoBS2Cob400Layout() };
            this._moduloDeCalculo = new ModuloCalculo();
        }

        public override void CalcularBoleto(List<DocumentoCobranca> documentosCobranca)
        {
            // The bank number comes from the first document only and is written to every document.
            // An empty list or a blank number leaves it null or empty.
            var numeroBanco = CalculaDigitoDoBancoEObterNumero(documentosCobranca.FirstOrDefault()?.NumeroBanco);

            foreach (var documento in documentosCobranca)
            {
                documento.NumeroBanco = numeroBanco;
                documento.Carteira = this.ContaCorrenteCobranca.Carteira.Codigo;
                BloquearConvonioVazioSeNecessario();

                if (string.IsNullOrEmpty(documento.NossoNumero?.Trim()))
                {
                    documento.NossoNumero = this.CalcularNossoNumero();
                    // Records the generated number as the account's latest. It keeps as many
                    // leading characters as the nosso número mask has once NoSimbols is applied
                    // (10 here). With a ten-digit base, that drops the check digit that
                    // CalcularNossoNumero appends.
                    this.ContaCorrenteCobranca.UltimoNossoNumero = documento.NossoNumero.NoSimbols().Substring(0, this.LayoutBancario.PropriedadeDaLicenca.NossoNumeroMascara.NoSimbols().Length);
                }

                // The barcode must be set before the typeable line, because CalcularLinhaDigitável
                // reads its check digit and its factor-plus-value block.
                documento.CodigoDeBarras = this.CalcularCodigoBarras(documento);
                documento.LinhaDigitavel = this.CalcularLinhaDigitável(documento);
            }
        }

        private string CalculaDigitoDoBancoEObterNumero(string numeroBanco)
        {
            // Null or empty input comes back unchanged. Otherwise the modulo 11 digit of the part
            // before any '-' is appended: "218" becomes "218-" plus that digit.
            return string.IsNullOrEmpty(numeroBanco) ? numeroBanco : numeroBanco + "-" + _moduloDeCalculo.CalculaDigitoModulo11(numeroBanco.Split('-')[0]).To<string>();
        }

        private string CalcularCodigoBarras(DocumentoCobranca documento)
        {
            var numeroDoBanco = documento.NumeroBanco.Split('-')[0];
            var codigoDaMoeda = 9;
            var valor = documento.ValorDocumento;
            var fatorDeVencimento = this._moduloDeCalculo.CalculaFatorVencimento(documento.DataVencimento);
            // The amount goes into a 10-digit field without separators. For example, 1234.56
            // formats as "1,234.56" or "1.234,56", depending on culture, becomes "123456" and then
            // "0000123456".
            var numeroValor = valor.ToString("N2").RemoveCharacter(",.", "").PadLeft(NumeroDez, '0');
            var campoLivre = this.ObterCampoLivreDoParaCodigoDeBarras(documento);

            var codigoSemDigito = $"{numeroDoBanco}{codigoDaMoeda}{fatorDeVencimento}{numeroValor}{campoLivre}";

            var digitoVerificador = this._moduloDeCalculo.CalculaDigitoModulo11(codigoSemDigito);

            // The unverified code is 43 characters: bank 3 + currency 1 + factor 4 + value 10 +
            // free field 25. The check digit is inserted at index 4, giving the 44-character
            // barcode. A free field shorter than 25 makes Substring(4, 39) throw.
            var codigoComDigito = $"{codigoSemDigito.Substring(0, 4)}{digitoVerificador}{codigoSemDigito.Substring(4, 39)}";

            return codigoComDigito;
        }

        private string ObterCampoLivreDoParaCodigoDeBarras(DocumentoCobranca documento)
        {
            var tipoId8 = "8";
            var propriedade = this.LayoutBancario.PropriedadeDaLicenca;
            var agencia = documento.ContaCorrenteCedente.NumeroDaAgencia.PadLeft(propriedade.AgenciaMascara.Length, '0');
            var tamanhoConta = propriedade.ContaMascara.Split('-')[0].Length;
            // A null account becomes "". A negative Substring length is impossible here because
            // PadLeft always reaches tamanhoConta first.
            var conta = (documento.ContaCorrenteCedente.NumeroDaConta?.Split('-')[0] ?? "").PadLeft(tamanhoConta, '0').Substring(0, tamanhoConta);
            var contaDigito = conta + documento.ContaCorrenteCedente.DigitoVerificadorDaConta;
            var nossoNumero = documento.NossoNumero.NoSimbols();
            // With a 3-digit agency, a 9-digit account, a one-character account digit and an
            // 11-character nosso número (10 digits plus check digit), the length is 3+9+1+11+1 =
            // 25.
            var campoLivre = agencia + contaDigito + nossoNumero + tipoId8;
            return campoLivre;
        }

        private string CalcularLinhaDigitável(DocumentoCobranca documento)
        {
            var campoLivre = ObterCampoLivreDoParaCodigoDeBarras(documento);
            var campoLivrePosicao = campoLivre.Substring(0, 5);
            var numeroDoBanco = documento.NumeroBanco.Split('-')[0];
            // Adding the int 9 to a string appends the digit "9", so bank "218" and free field
            // "12345..." give "218912345".
            var numeroLinhaSemDigito = numeroDoBanco + 9 + campoLivrePosicao.Substring(0, 5);
            var digitoVerificador = this._moduloDeCalculo.CalculaDigitoModulo10(numeroLinhaSemDigito, true);

            var segundoCampoPosModulo = campoLivre.Substring(5, 10);
            var segundoCampoDigitoVerificador = this._moduloDeCalculo.CalculaDigitoModulo10(segundoCampoPosModulo, true);

            var terceiroCampoPosModulo = campoLivre.Substring(15, 10);
            var terceiroCampoDigitoVerificador = this._moduloDeCalculo.CalculaDigitoModulo10(terceiroCampoPosModulo, true);

            // The barcode's general check digit, at index 4, becomes the fourth group of the line
            // on its own.
            var campoLivreDv = documento.CodigoDeBarras.Substring(4, 1);

            // Characters 5 to 18 of the barcode, which are the due-date factor and the 10-digit
            // value, make up the last group.
            var valorDoTitulo = documento.CodigoDeBarras.Substring(5, 14);

            // Each of the first three groups is split five characters then a dot, with its modulo
            // 10 digit at the end: "21891.2345D".
            var linhaDigitavel = $"{numeroLinhaSemDigito.Substring(0, 5)}.{numeroLinhaSemDigito.Substring(5, 4)}{digitoVerificador}";
            linhaDigitavel += $" {segundoCampoPosModulo.Substring(0, 5)}.{segundoCampoPosModulo.Substring(5, 5)}{segundoCampoDigitoVerificador}";
            linhaDigitavel += $" {terceiroCampoPosModulo.Substring(0, 5)}.{terceiroCampoPosModulo.Substring(5, 5)}{terceiroCampoDigitoVerificador}";
            linhaDigitavel += $" {campoLivreDv}";
            linhaDigitavel += $" {valorDoTitulo}";

            return linhaDigitavel;
        }

        private string CalcularNossoNumero()
        {
            var nossoNumeroBase = this.ObterProximoNossoNumero(Zero);
            // The digit is 11 minus the remainder, and results of 10 or 11 become 0. Remainder 5
            // gives 6, and remainder 0 or 1 gives 0. The base "0000000123" would then yield
            // "0000000123-6" when the remainder is 5.
            var restoTemp = this._moduloDeCalculo.ObterRestoDoCalculoModulo11(nossoNumeroBase, NumeroUm);
            var digitoCalculado = NumeroOnze - restoTemp;

            if (digitoCalculado >= NumeroDez)
                digitoCalculado = Zero;

            var nossoNumeroCompleto = nossoNumeroBase + "-" + digitoCalculado;

            return nossoNumeroCompleto;
        }

        public override Dictionary<DocumentoCobranca, MemoryStream> ObterBoletoParaImpressao(List<DocumentoCobranca> documentosCobranca)
        {
            using (var impressoraDeBoleto = new ImpressaoBoleto())
            {
                // Fills barcodes and lines on the same document objects before printing, so the
                // input list is changed in place.
                this.CalcularBoleto(documentosCobranca);
                var siglaEspecieDocumento = this.LayoutBancario.ObterSiglaEspeciesDeDocumentos();
                var propriedadeDaLicenca = this.LayoutBancario.PropriedadeDaLicenca;
                documentosCobranca.ForEach(d =>
                {
                    if (d.DescontoFinanceiro > 0)
                    {
                        // A positive financial discount overwrites ValorDesconto. Zero or negative
                        // leaves the existing value.
                        d.ValorDesconto = d.DescontoFinanceiro;
                    }

                    // Swaps the document type for its abbreviation when the lookup finds a
                    // matching key. When the lookup yields a null Value, the current type is kept.
                    d.TipoDocumento = siglaEspecieDocumento.FirstOrDefault(x => x.Key == d.TipoDocumento).Value ?? d.TipoDocumento;
                });

                var boleto = impressoraDeBoleto.ObterBoletoParaImpressao(documentosCobranca, this.ContaCorrenteCobranca.LayoutDeBoleto, this.ContaCorrenteCobranca.LayoutDeBoletoStream);
                return boleto;
            }
        }
    }
}
