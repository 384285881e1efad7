/*
 * Calculates and prints boletos for the HSBC-correspondent Bradesco layout. CalcularBoleto walks
 * the documents in order. It stamps a fixed bank number, generates a nosso número with check digit
 * when none is loaded and records it on the account, then builds the barcode and from it the typed
 * line. Both derive from the same 25-character free field of agency, convenio and nosso número,
 * and the typed line also copies the barcode's check digit and its positions 6-19.
 * ObterBoletoParaImpressao runs the account's calculation, reformats fields for display and sends
 * the list to carne or regular printing.
 */
using System.Collections.Generic;
using System.Linq;
using System.IO;
using System;
using MeldeVel.Infra.Tipos.Extensoes;
using MeldeVel.Infra.Arquivos.ModulosDeCalculos;

namespace MeldeVel.Infra.Arquivos.CobrancaBancaria.BancoBradesco.Cnab400HSBC
{
    public class BancoBradescoProcessarBoletoHsbc : BaseProcessadorDeBoleto
    {
        private readonly ModuloCalculo _moduloDeCalculo;

        private const string DvNumeroDoBanco = "4";

        public BancoBradescoProcessarBoletoHsbc()
        {
            LayoutsBancario = new List<ILayoutDeCobranca>()
            {
                new BancoBradescoCob400LayoutHsbc(),
            };

            _moduloDeCalculo = new ModuloCalculo();
        }

        public override void CalcularBoleto(List<DocumentoCobranca> documentosCobranca)
        {
            // Written to every document; the part before "-" becomes the first three digits of
            // both barcode and typed line.
            string numeroDoBancoCompleto = "269-4";

            foreach (var documentoCobranca in documentosCobranca)
            {
                documentoCobranca.NumeroBanco = numeroDoBancoCompleto;

                if (string.IsNullOrEmpty(documentoCobranca.NossoNumero?.Trim()))
                {
                    //Caso não carregue o NossoNumero do documento, SEMPRE calcula e atualiza o próximo NossoNumero.
                    documentoCobranca.NossoNumero = this.CalcularNossoNumero();
                    // Stores the number without its check digit by cutting it to the 10-character
                    // mask length; if NoSimbols turns "0000000123-5" into "00000001235",
                    // "0000000123" is stored before the next document is handled.
                    this.ContaCorrenteCobranca.UltimoNossoNumero = documentoCobranca.NossoNumero.NoSimbols().Substring(0, this.LayoutBancario.PropriedadeDaLicenca.NossoNumeroMascara.NoSimbols().Length);
                }
                // Must run before the typed line, which reads CodigoDeBarras.
                documentoCobranca.CodigoDeBarras = CalcularCodigoBarras(documentoCobranca);
                documentoCobranca.LinhaDigitavel = CalcularLinhaDigitável(documentoCobranca);
            }
        }

        /// <summary>
        /// Concatenates bank(3), "9", due-date factor, 10-digit amount and free field; the code
        /// assumes 43 characters and inserts the check digit at index 4. Amount example: 1234.56
        /// under N2 is "1,234.56" or "1.234,56" by culture; removing both separators gives
        /// "123456", padded to "0000123456".
        /// </summary>
        private string CalcularCodigoBarras(DocumentoCobranca documento)
        {
            //postion 1-3
            var moeda = documento.NumeroBanco.Split('-')[0];
            //posicion 4
            var moedaFixo = 9;
            //posicion 06-09
            var fatorVencimento = _moduloDeCalculo.CalculaFatorVencimento(documento.DataVencimento);
            //posicion 10-19
            var valorDocumento = documento.ValorDocumento.ToString("N2").RemoveCharacter(",.", "").PadLeft(10, '0');
            //posicion 20-44
            string campoLivre = ObterCampoLivreDoParaCodigoDeBarras(documento);
            //totallizar passando o modulo 11, validar o digito
            var codigoBarrasTotalizado = moeda + moedaFixo.ToString() + fatorVencimento.ToString() + valorDocumento + campoLivre;
            var digitoDoModulo11 = _moduloDeCalculo.CalculaDigitoModulo11(codigoBarrasTotalizado);
            //composição do código de barras
            var codigoBarras = codigoBarrasTotalizado.Substring(0, 4) + digitoDoModulo11.ToString() + codigoBarrasTotalizado.Substring(4, 39);
            return codigoBarras;
        }

        /// <summary>
        /// Agency "0012-3" splits to "0012", trims to "12" and pads back to "0012"; convenio "123"
        /// becomes "0000000123". To total 25, the nosso número must give 11 characters after
        /// NoSimbols, ten digits plus check digit.
        /// </summary>
        private string ObterCampoLivreDoParaCodigoDeBarras(DocumentoCobranca documento)
        {
            // An exception here ends the CalcularBoleto loop, so documents after this one are left
            // uncalculated.
            if (string.IsNullOrEmpty(documento.CodigoConvenio)) throw new Exception("O campo [Código Cedente] deve ser preenchido para realizar o cálculo do Código De Barras, verifique no contrato!");

            //Tamanho de todos os campos,são as mascaras obtidas na instancia do respectivo banco.
            int convenioMascara = 10;
            //posicion 20-23
            var agencia = documento.ContaCorrenteCedente.NumeroDaAgencia.Split('-')[0].TrimStart('0').PadLeft(4, '0').Substring(0, 4);
            //posicion 34-44
            var nossoNumero = documento.NossoNumero.NoSimbols();
            //posicion 24-33
            var convenio = documento.CodigoConvenio?.Trim().TrimStart('0').PadLeft(convenioMascara, '0').Substring(0, convenioMascara);
            //campo livre de 25 caracteres
            return agencia + convenio + nossoNumero;
        }

        /// <summary>
        /// Splits the free field into 5, 10 and 10 characters, each followed by its
        /// CalculaDigitoModulo10 digit, then appends the barcode check digit and positions 6-19,
        /// shaped like "BBB9L.LLLLD LLLLL.LLLLLD LLLLL.LLLLLD K FFFFVVVVVVVVVV".
        /// </summary>
        private string CalcularLinhaDigitável(DocumentoCobranca documento)
        {
            //posicion 20-44 do codigo de barras
            var campoLivre = ObterCampoLivreDoParaCodigoDeBarras(documento);
            //primeiro campo da linha digitável
            var moedaIndistria = documento.NumeroBanco.Split('-')[0];
            var numeroCarteira = "9";
            // 3 dígitos do banco, moeda e 5 primeiros dígitos do campo livre
            var campo1 = moedaIndistria + numeroCarteira.ToString() + campoLivre.Substring(0, 5);
            var digitoDoCampo1 = _moduloDeCalculo.CalculaDigitoModulo10(campo1, true);
            //6 a 15 do campo livre
            var campo2 = campoLivre.Substring(5, 10);
            var digitoDoCampo2 = _moduloDeCalculo.CalculaDigitoModulo10(campo2, true);
            //16 a 25 do campo livre
            var campo3 = campoLivre.Substring(15, 10);
            var digitoDoCampo3 = _moduloDeCalculo.CalculaDigitoModulo10(campo3, true);
            //Pos 5, do campo DV código de barras
            var campo4 = documento.CodigoDeBarras.Substring(4, 1);
            // Pos 6 - 19
            var campo5 = documento.CodigoDeBarras.Substring(5, 14);
            // concatenação com mascara da linha digitável
            var linhaDigitavel = campo1.Substring(0, 5) + "." + campo1.Substring(5, 4) + digitoDoCampo1.ToString();
            linhaDigitavel = linhaDigitavel + " " + campo2.Substring(0, 5) + "." + campo2.Substring(5, 5) + digitoDoCampo2.ToString();
            linhaDigitavel = linhaDigitavel + " " + campo3.Substring(0, 5) + "." + campo3.Substring(5, 5) + digitoDoCampo3.ToString();
            linhaDigitavel = linhaDigitavel + " " + campo4;
            linhaDigitavel = linhaDigitavel + " " + campo5;

            return linhaDigitavel;
        }

        /// <summary>
        /// Uses the base class's next number unless one is passed, and appends "-" plus its
        /// CalculaDigitoModulo11 digit.
        /// </summary>
        private string CalcularNossoNumero(string proxNossoNumero = null)
        {
            var nossoNumero = proxNossoNumero ?? this.ObterProximoNossoNumero();
            var dvNossoNumero = _moduloDeCalculo.CalculaDigitoModulo11(nossoNumero);
            return nossoNumero + "-" + dvNossoNumero.ToString();
        }

        public override Dictionary<DocumentoCobranca, MemoryStream> ObterBoletoParaImpressao(List<DocumentoCobranca> documentosCobranca)
        {
            int mascaraNossoNumero = this.LayoutBancario.PropriedadeDaLicenca.NossoNumeroMascara.Length;
            ContaCorrenteCobranca.AtribuiLogoDoBanco("399");

            using (var impressaoBoleto = new ImpressaoBoleto())
            {
                // The display loop below needs each NossoNumero to have at least 11 characters
                // after NoSimbols, or Substring throws.
                this.ContaCorrenteCobranca.CalcularBoleto(documentosCobranca);
                //Atribui os valores para os dados não impressos do boleto
                var siglaEspecieDocumento = this.LayoutBancario.ObterSiglaEspeciesDeDocumentos();
                documentosCobranca.ForEach(d =>
                {
                    if (d.DescontoFinanceiro > 0)
                    {
                        d.ValorDesconto = d.DescontoFinanceiro;
                    }
                    // A missing key yields a pair with null Value, so unmapped types keep their
                    // text.
                    d.TipoDocumento = siglaEspecieDocumento.FirstOrDefault(x => x.Key == d.TipoDocumento).Value ?? d.TipoDocumento;
                    d.ContaCorrenteCedente.NumeroDaAgencia = d.ContaCorrenteCedente.NumeroDaAgencia.TrimStart('0').PadLeft(4, '0');
                    // Puts the hyphen back before the last digit: "00000001235" becomes
                    // "0000000123-5".
                    var nossoNumero = d.NossoNumero?.NoSimbols()?.Substring(0, mascaraNossoNumero) + "-" + d.NossoNumero?.NoSimbols().Substring(mascaraNossoNumero, 1);
                    d.NossoNumero = nossoNumero;
                });
                //Imprimi o boleto.
                if (this.ContaCorrenteCobranca.EhImpressaoCarne && this.ContaCorrenteCobranca.ModalidadeDeCobranca != ModalidadeDeBoletoEnum.Pix)
                {
                    // Carne printing uses a fixed layout name; Pix accounts take the regular path
                    // even when carne is set.
                    Dictionary<DocumentoCobranca, MemoryStream> retorno = PrepararEImprimirCarnes(documentosCobranca, impressaoBoleto, "237_BoletoCarne3");
                    return retorno;
                }
                else
                {
                    // Either return leaves the using block, disposing impressaoBoleto.
                    return impressaoBoleto.ObterBoletoParaImpressao(documentosCobranca, this.ContaCorrenteCobranca.LayoutDeBoleto,
                        this.ContaCorrenteCobranca.LayoutDeBoletoStream);
                }
            }
        }
    }
}
