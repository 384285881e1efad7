/*
 * Fills in the computed fields of boletos for this layout and hands them to printing.
 * CalcularBoleto sets one bank number with a modulo-11 digit on every document. It then fills in,
 * document by document, the carteira, a new or recomputed nosso número, the barcode and last the
 * digitable line, which reads positions of the barcode. ObterBoletoParaImpressao runs that
 * calculation, swaps document type codes for siglas, reshapes the nosso número as number-digit and
 * then prints either as a carnê or as single boletos. ContaCorrenteCobranca and LayoutBancario
 * come from the base class, and UltimoNossoNumero on the account is advanced whenever a new number
 * is generated.
 */
using System.Collections.Generic;
using System.IO;
using System.Linq;
using MeldeVel.Infra.Arquivos.CobrancaBancaria.BsFactoring.CNAB444;
using MeldeVel.Infra.Arquivos.ModulosDeCalculos;
using MeldeVel.Infra.Tipos.Extensoes;

namespace MeldeVel.Infra.Arquivos.CobrancaBancaria.BsFactoring
{
    public class BsFactoringProcessarBoleto : BaseProcessadorDeBoleto
    {
        /// <summary>
        /// One calculator per processor, used for every check digit and the due-date factor.
        /// </summary>
        private readonly ModuloCalculo _moduloDeCalculo;

        public BsFactoringProcessarBoleto()
        {
            // Registers the one layout this processor offers.
            LayoutsBancario = new List<ILayoutDeCobranca>() { new BsFactoringCobLayout() };
            _moduloDeCalculo = new ModuloCalculo();
        }

        public override void CalcularBoleto(List<DocumentoCobranca> documentosCobranca)
        {
            // The bank number is taken from the first document only and copied to all of them. On
            // an empty list FirstOrDefault yields null, the method returns null, and the loop body
            // never runs.
            var numeroBancoCalculado = CalculaDigitoDoBancoEObterNumero(documentosCobranca.FirstOrDefault()?.NumeroBanco);

            foreach (var documento in documentosCobranca)
            {
                documento.NumeroBanco = numeroBancoCalculado;
                documento.Carteira = ContaCorrenteCobranca.Carteira.Codigo;

                // A null, empty or blank nosso número gets a fresh number. The account then
                // records the first 11 characters (the mask length after NoSimbols) of the result
                // as its last used number.
                if (string.IsNullOrEmpty(documento.NossoNumero?.Trim()))
                {
                    documento.NossoNumero = CalcularNossoNumero(documento);
                    ContaCorrenteCobranca.UltimoNossoNumero =
                        documento.NossoNumero.NoSimbols().Substring(0,
                            LayoutBancario.PropriedadeDaLicenca.NossoNumeroMascara.NoSimbols().Length);
                }
                else if (documento.RecalcularNossoNumero)
                {
                    // An existing number flagged for recalculation is passed as-is as the base,
                    // and the method appends a new dash and check digit to it.
                    documento.NossoNumero = CalcularNossoNumero(documento, documento.NossoNumero);
                }

                // The barcode must be set before the digitable line, which reads CodigoDeBarras at
                // index 4 and at indexes 5 to 18.
                documento.CodigoDeBarras = CalcularCodigoBarras(documento);
                documento.LinhaDigitavel = CalcularLinhaDigitável(documento);
            }
        }

        private string CalculaDigitoDoBancoEObterNumero(string numeroBanco)
        {
            // Null or empty input comes back unchanged. Otherwise the text before the first '-'
            // gets a modulo-11 digit after a dash, so an input that already carries a digit has
            // that digit replaced.
            return string.IsNullOrEmpty(numeroBanco)
                ? numeroBanco
                : numeroBanco + "-" + _moduloDeCalculo.CalculaDigitoModulo11(numeroBanco.Split('-')[0]).To<string>();
        }

        private string CalcularCodigoBarras(DocumentoCobranca documento)
        {
            // Drops any check digit, keeping the text before the first dash.
            var numeroBanco = documento.NumeroBanco.Split('-')[0];
            var codigoDaMoeda = 9;
            var valorTotalDoBoleto = documento.ValorDocumento;
            var fatorDoVencimento = _moduloDeCalculo.CalculaFatorVencimento(documento.DataVencimento);
            // Formatting with N2 and then removing both ',' and '.' turns the value into whole
            // cents whatever the culture. For example, 1234.5 becomes "123450" and then
            // "0000123450" after padding to 10.
            var valorDoBoletoSemVirgulaEPonto = valorTotalDoBoleto.ToString("N2").RemoveCharacter(",.", "")
                .PadLeft(10, '0');
            var campoLivreParaCodBarra = ObterCampoLivreDoParaCodigoDeBarras(documento);

            var codigoDeBarras = numeroBanco + codigoDaMoeda.ToString() + fatorDoVencimento +
                                 valorDoBoletoSemVirgulaEPonto + campoLivreParaCodBarra;

            // The modulo-11 digit is computed over the concatenation before the digit is inserted.
            var digitoCodigoDeBarra = _moduloDeCalculo.CalculaDigitoModulo11(codigoDeBarras);

            // The digit is placed after the first four characters, followed by the 39 characters
            // from index 4, giving 44 characters. The concatenation must be at least 43 characters
            // long or Substring throws.
            var codigoBarraCalculado = codigoDeBarras.Substring(0, 4) + digitoCodigoDeBarra +
                                       codigoDeBarras.Substring(4, 39);

            return codigoBarraCalculado;
        }

        private string ObterCampoLivreDoParaCodigoDeBarras(DocumentoCobranca documento)
        {
            var propriedadeDaLicenca = LayoutBancario.PropriedadeDaLicenca;

            // The agency is the text before '-', left-padded with zeros to the mask length and
            // then cut by one character. With a length of 6, "1234" becomes "001234" and then
            // "00123".
            var numeroAgencia = documento.ContaCorrenteCedente.NumeroDaAgencia
                .Split('-')[0]
                .PadLeft(propriedadeDaLicenca.AgenciaMascara.NoSimbols().Length, '0')
                .Substring(0, propriedadeDaLicenca.AgenciaMascara.NoSimbols().Length - 1);
            // The account number and its digit are joined, padded to the mask length, and cut to
            // it, so longer values keep their leftmost characters.
            var numeroContaCorrente = (documento.ContaCorrenteCedente.NumeroDaConta +
                                       documento.ContaCorrenteCedente.DigitoVerificadorDaConta)
                .PadLeft(propriedadeDaLicenca.ContaMascara.NoSimbols().Length, '0')
                .Substring(0, propriedadeDaLicenca.ContaMascara.NoSimbols().Length);
            var nossoNumero = documento.NossoNumero?.NoSimbols();
            // Order is nosso número, then agency, then account. The digitable line slices this
            // string by position, so changing the order changes both outputs.
            var campoLivreParaCodBarra = nossoNumero + numeroAgencia + numeroContaCorrente;

            return campoLivreParaCodBarra;
        }

        private string CalcularLinhaDigitável(DocumentoCobranca documento)
        {
            var campoLivreParaCodBarra = ObterCampoLivreDoParaCodigoDeBarras(documento);

            var numeroBanco = documento.NumeroBanco.Split('-')[0];
            var codigoMoeda = "9";

            // Campo1 is the bank code, the currency digit and the first five characters of the
            // campo livre. Its check digit is computed over all of campo1, but only its first nine
            // characters are printed.
            var campo1 = numeroBanco + codigoMoeda + campoLivreParaCodBarra.Substring(0, 5);
            var digitoCampo1 = _moduloDeCalculo.CalculaDigitoModulo10(campo1, true);

            // Campo2 and campo3 are the campo livre characters at indexes 5 to 14 and 15 to 24, so
            // the campo livre needs at least 25 characters.
            var campo2 = campoLivreParaCodBarra.Substring(5, 10);
            var digitoCampo2 = _moduloDeCalculo.CalculaDigitoModulo10(campo2, true);

            var campo3 = campoLivreParaCodBarra.Substring(15, 10);
            var digitoCampo3 = _moduloDeCalculo.CalculaDigitoModulo10(campo3, true);

            // Campo4 is the barcode check digit inserted at index 4. Campo5 is the next 14
            // characters, the due-date factor followed by the value.
            var campo4 = documento.CodigoDeBarras.Substring(4, 1);

            var campo5 = documento.CodigoDeBarras.Substring(5, 14);

            // Each of the first three groups prints as five characters, a dot, the rest and then
            // its check digit, and all five groups are separated by spaces.
            var linhaDigitavel = campo1.Substring(0, 5) + "." + campo1.Substring(5, 4) + digitoCampo1;

            linhaDigitavel += " " + campo2.Substring(0, 5) + "." + campo2.Substring(5, 5) + digitoCampo2;

            linhaDigitavel += " " + campo3.Substring(0, 5) + "." + campo3.Substring(5, 5) + digitoCampo3;

            linhaDigitavel += " " + campo4;

            linhaDigitavel += " " + campo5;

            return linhaDigitavel;
        }

        /// <summary>
        /// The carteira code, left-padded to three characters ("01" becomes "001"), is prefixed to
        /// the number only when computing the digit. The returned text is "number-digit".
        /// </summary>
        private string CalcularNossoNumero(DocumentoCobranca documento, string nossoNumeroParaCalcular = null)
        {
            var nossoNumero = nossoNumeroParaCalcular ?? ObterProximoNossoNumero();

            var carteira = ContaCorrenteCobranca.Carteira.Codigo.PadLeft(3, '0');

            var numeroBaser11 = carteira + nossoNumero;

            var digitoNossoNumero = _moduloDeCalculo.ObterRestoDoCalculoModulo11Base7(numeroBaser11);

            return nossoNumero + "-" + digitoNossoNumero;
        }

        public override Dictionary<DocumentoCobranca, MemoryStream> ObterBoletoParaImpressao(
            List<DocumentoCobranca> documentosCobranca)
        {
            Dictionary<DocumentoCobranca, MemoryStream> boletos;
            // Results are stored in boletos inside the using block, so the printer is disposed
            // only after every stream has been produced.
            using (var impressao = new ImpressaoBoleto())
            {
                // Runs the full calculation first, so every document has a nosso número and
                // barcode before it is reshaped for print.
                CalcularBoleto(documentosCobranca);

                var siglaEspecieDocumento = LayoutBancario.ObterSiglaEspeciesDeDocumentos();
                documentosCobranca.ForEach(d =>
                {
                    // A positive financial discount overrides ValorDesconto. A zero or negative
                    // discount leaves it as it was.
                    if (d.DescontoFinanceiro > 0)
                    {
                        d.ValorDesconto = d.DescontoFinanceiro;
                    }

                    // Known type codes become their sigla, trailing spaces included. For an
                    // unknown code FirstOrDefault returns a pair whose Value is null, so the
                    // original code is kept.
                    d.TipoDocumento = siglaEspecieDocumento.FirstOrDefault(x => x.Key == d.TipoDocumento).Value ??
                                      d.TipoDocumento;
                    // Rebuilds the number as the first 11 characters after NoSimbols, a dash, and
                    // the 12th character. Fewer than 12 characters makes Substring throw.
                    d.NossoNumero = d.NossoNumero.NoSimbols().Substring(0,
                                        LayoutBancario.PropriedadeDaLicenca.NossoNumeroMascara.NoSimbols().Length) +
                                    "-" +
                                    d.NossoNumero.NoSimbols().Substring(
                                        LayoutBancario.PropriedadeDaLicenca.NossoNumeroMascara.NoSimbols().Length, 1);
                });

                // Carnê printing is used only when the account asks for it and its collection
                // modality is not Pix.
                if (ContaCorrenteCobranca.EhImpressaoCarne &&
                    ContaCorrenteCobranca.ModalidadeDeCobranca != ModalidadeDeBoletoEnum.Pix)
                    boletos = PrepararEImprimirCarnes(documentosCobranca, impressao);
                else
                    boletos = impressao.ObterBoletoParaImpressao(documentosCobranca,
                        ContaCorrenteCobranca.LayoutDeBoleto, ContaCorrenteCobranca.LayoutDeBoletoStream);
            }

            return boletos;
        }
    }
}
