/*
 * Fills in the bank-329 collection data of each payment document and prepares the documents for
 * printing. CalcularBoleto sets the bank number with its check digit and the wallet, and draws a
 * new nosso número with its digit when a document has none. It then builds the 44-character
 * barcode and, from it, the typed line; the barcode must come first because the typed line copies
 * its check digit and its due-factor-and-value block. Both are built from one 25-character free
 * field made of agency, wallet, nosso número and account, sized by the licence masks.
 * ObterBoletoParaImpressao runs that calculation and adjusts print fields before handing the list
 * to the printer.
 */
using System.Collections.Generic;
using System.IO;
using System.Linq;
using MeldeVel.Infra.Arquivos.CobrancaBancaria.BancoQISociedade.Cnab400;
using MeldeVel.Infra.Arquivos.ModulosDeCalculos;
using MeldeVel.Infra.Tipos.Extensoes;

namespace MeldeVel.Infra.Arquivos.CobrancaBancaria.BancoQISociedade
{
    public class BancoQiSociedadeProcessarBoleto : BaseProcessadorDeBoleto
    {
        private readonly ModuloCalculo _moduloDeCalculo;
        private const int Zero = 0;
        private const int NumeroUm = 1;
        private const int NumeroOnze = 11;

        public BancoQiSociedadeProcessarBoleto()
        {
            // The CNAB400 layout is the only layout this processor offers.
            LayoutsBancario = new List<ILayoutDeCobranca>
            {
                new BancoQiSociedadeCob400Layout()
            };
            _moduloDeCalculo = new ModuloCalculo();
        }

        public override void CalcularBoleto(List<DocumentoCobranca> documentosCobranca)
        {
            // The bank number is taken from the first document only and applied to every document;
            // "329" becomes "329-" plus its modulo-11 digit. A null or empty value is returned
            // unchanged, and an empty list passes null through while the loop does nothing.
            var numeroBanco = CalculaDigitoDoBancoEObterNumero(documentosCobranca.FirstOrDefault()?.NumeroBanco);

            foreach (var documento in documentosCobranca)
            {
                documento.NumeroBanco = numeroBanco;
                documento.Carteira = ContaCorrenteCobranca.Carteira.Codigo;

                // A blank or whitespace-only nosso número causes a new number to be drawn; an
                // existing one is kept as given, digit included.
                if (string.IsNullOrEmpty(documento.NossoNumero?.Trim()))
                {
                    documento.NossoNumero = CalcularNossoNumero();
                    var mascara = LayoutBancario.PropriedadeDaLicenca.NossoNumeroMascara;
                    // Keeps the leftmost 11 characters of the symbol-stripped number (the mask
                    // length) as the account's last used nosso número.
                    ContaCorrenteCobranca.UltimoNossoNumero = documento.NossoNumero.NoSimbols().Substring(0, mascara.NoSimbols().Length);
                }

                // Order matters: the typed line reads character 4 and characters 5–18 of the
                // barcode computed here.
                documento.CodigoDeBarras = CalcularCodigoBarras(documento);
                documento.LinhaDigitavel = CalcularLinhaDigitável(documento);
            }
        }

        private string CalculaDigitoDoBancoEObterNumero(string numeroBanco)
        {
            return string.IsNullOrEmpty(numeroBanco)
                ? numeroBanco
                : numeroBanco + "-" + _moduloDeCalculo.CalculaDigitoModulo11(numeroBanco.Split('-')[0]).To<string>();
        }

        /// <summary>
        /// Builds the barcode body as bank (3) + currency 9 + due factor + value (10) + free field
        /// (25), which must total 43 characters. It then inserts the check digit at index 4, and
        /// Substring(4, 39) throws if the body is shorter.
        /// </summary>
        private string CalcularCodigoBarras(DocumentoCobranca documento)
        {
            var numeroBanco = documento.NumeroBanco.Split('-')[0];
            var moeda = 9;
            var valorDocumento = documento.ValorDocumento;

            var fatorVencimento = _moduloDeCalculo.CalculaFatorVencimento(documento.DataVencimento);
            // Formats the value with two decimals, strips every comma and dot and left-pads to 10,
            // so 1234.56 gives "1,234.56", then "123456", then "0000123456".
            var valorDocumentoFormatado = $"{valorDocumento:N2}".RemoveCharacter(",.", "").PadLeft(10, '0');
            var campoLivre = ObterCampoLivreDoParaCodigoDeBarras(documento);

            var codigoBarrasSemDigito = numeroBanco + moeda + fatorVencimento + valorDocumentoFormatado + campoLivre;
            var calculo = _moduloDeCalculo.ObterRestoDoCalculoModulo11(codigoBarrasSemDigito, NumeroUm);
            var listaValoresRestosCalculo = new List<string> {"0", "1", "10"};
            // Remainders 0, 1 and 10 give digit 1; any other remainder r gives 11 − r, so r = 3
            // yields 8.
            var digitoCodigoDeBarras = listaValoresRestosCalculo.Contains(calculo.ToString())
                ? NumeroUm.ToString()
                : (NumeroOnze - calculo).ToString();
            var codigoDeBarrasFinal = codigoBarrasSemDigito.Substring(0, 4) + digitoCodigoDeBarras + codigoBarrasSemDigito.Substring(4, 39);

            return codigoDeBarrasFinal;
        }

        /// <summary>
        /// The free field is agency (4), wallet (2), nosso número without its digit (11), account
        /// without its digit (7) and a final 0, 25 characters in all. Each part drops any '-'
        /// suffix, is left-padded with zeros and is cut from the left to its width.
        /// </summary>
        private string ObterCampoLivreDoParaCodigoDeBarras(DocumentoCobranca documento)
        {
            var licenca = LayoutBancario.PropriedadeDaLicenca;
            
            // Agencia cedente
            var tamanhoAgencia = licenca.AgenciaMascara.Split('-')[0].Length;
            var agencia = documento.ContaCorrenteCedente.NumeroDaAgencia.Split('-')[0].PadLeft(tamanhoAgencia, '0').Substring(0, tamanhoAgencia);
            // Leading zeros are trimmed and the agency is re-padded to the same width, so "12-3"
            // ends as "0012".
            agencia = agencia.TrimStart('0').PadLeft(tamanhoAgencia, '0').Substring(0, tamanhoAgencia);

            //carteira
            var carteira = documento.Carteira.PadLeft(2, '0');
            
            //Conta cedente
            var tamanhoConta = licenca.ContaMascara.Split('-')[0].Length;
            // Account "0012345-6" gives "0012345"; a longer account keeps only its leftmost 7
            // digits.
            var conta = documento.ContaCorrenteCedente.NumeroDaConta.Split('-')[0].TrimStart('0').PadLeft(tamanhoConta,'0').Substring(0, tamanhoConta);

            //Nosso numero
            var nossoNumero = documento.NossoNumero.Split('-')[0].PadLeft(licenca.NossoNumeroMascara.NoSimbols().Length, '0').Substring(0, licenca.NossoNumeroMascara.NoSimbols().Length);

            return agencia + carteira + nossoNumero + conta + Zero;
        }

        /// <summary>
        /// Builds five groups: bank + 9 + free field 0–4, then free field 5–14, then 15–24, each
        /// followed by its modulo-10 digit; then the barcode check digit; then the barcode's 14
        /// due-factor-and-value characters. The free field is recomputed here, not read from the
        /// barcode, so the document must not change between the two calls.
        /// </summary>
        private string CalcularLinhaDigitável(DocumentoCobranca documento)
        {
            var campoLivreSemDigito = ObterCampoLivreDoParaCodigoDeBarras(documento);
            var numeroBanco = documento.NumeroBanco.Split('-')[0];
            const int moeda = 9;

            // campo 1
            var campo1SemDigito = numeroBanco + moeda + campoLivreSemDigito.Substring(0, 5);
            var campo1Calculo = _moduloDeCalculo.CalculaDigitoModulo10(campo1SemDigito, true);

            // campo 2
            var campo2SemDigito = campoLivreSemDigito.Substring(5, 10);
            var campo2Calculo = _moduloDeCalculo.CalculaDigitoModulo10(campo2SemDigito, true);

            // campo 3
            var campo3SemDigito = campoLivreSemDigito.Substring(15, 10);
            var campo3Calculo = _moduloDeCalculo.CalculaDigitoModulo10(campo3SemDigito, true);

            // campo 4 (digito verificador)
            var campo4 = documento.CodigoDeBarras.Substring(4, 1);

            // campo 5 (fator de vencimento + valor)
            var campo5 = documento.CodigoDeBarras.Substring(5, 14);

            // montagem da linha com máscara e digitos verificadores dos campos
            var linhaDigitavel = campo1SemDigito.Substring(0, 5) + "." + campo1SemDigito.Substring(5, 4) + campo1Calculo.ToString();
            linhaDigitavel += " " + campo2SemDigito.Substring(0, 5) + "." + campo2SemDigito.Substring(5, 5) + campo2Calculo.ToString();
            linhaDigitavel += " " + campo3SemDigito.Substring(0, 5) + "." + campo3SemDigito.Substring(5, 5) + campo3Calculo.ToString();
            linhaDigitavel += " " + campo4;
            linhaDigitavel += " " + campo5;

            return linhaDigitavel;
        }

        /// <summary>
        /// The wallet code, padded to two digits, is prefixed to the next number only for the
        /// modulo-11 base-7 calculation; the result carries just the number, '-' and the digit.
        /// Remainder 0 gives "0", 1 gives "P", otherwise 11 − r, so r = 4 gives "7".
        /// </summary>
        private string CalcularNossoNumero()
        {
            var numero = ObterProximoNossoNumero();
            var carteira = ContaCorrenteCobranca.Carteira.Codigo.PadLeft(2, '0');
            var nossoNumeroFinal = carteira + numero;
            var resto = _moduloDeCalculo.ObterRestoDoCalculoModulo11Base7(nossoNumeroFinal, NumeroUm);
            string digitoNossoNumero;
            switch (resto)
                {
                    case 0: digitoNossoNumero = resto.ToString(); break;
                    case 1: digitoNossoNumero = "P"; break;
                    default: digitoNossoNumero = (NumeroOnze - resto).ToString(); break;
                }

            return numero + "-" + digitoNossoNumero;
        }

        /// <summary>
        /// Documents are changed in place. Codes are computed first, and only then are discount,
        /// document type and agency adjusted for printing.
        /// </summary>
        public override Dictionary<DocumentoCobranca, MemoryStream> ObterBoletoParaImpressao(List<DocumentoCobranca> documentosCobranca)
        {
            using (var impressuaoBoleto = new ImpressaoBoleto())
            {
                CalcularBoleto(documentosCobranca);
                var siglaEspecieDocumento = LayoutBancario.ObterSiglaEspeciesDeDocumentos();

                documentosCobranca.ForEach(d =>
                {
                    if (d.DescontoFinanceiro > 0)
                    {
                        // A positive financial discount overwrites ValorDesconto; zero or negative
                        // leaves it as it was.
                        d.ValorDesconto = d.DescontoFinanceiro;
                    }

                    // The type is replaced by its abbreviation when the table has that key;
                    // otherwise the default pair's null Value keeps the original type.
                    d.TipoDocumento = siglaEspecieDocumento.FirstOrDefault(x => x.Key == d.TipoDocumento).Value ?? d.TipoDocumento;
                    // The agency is re-padded to four digits after trimming zeros; this runs after
                    // the codes were built, so it changes only what is printed.
                    d.ContaCorrenteCedente.NumeroDaAgencia = d.ContaCorrenteCedente.NumeroDaAgencia.TrimStart('0').PadLeft(4, '0');
                });
                // The printer object is disposed when the using block ends, after the streams are
                // returned.
                return impressuaoBoleto.ObterBoletoParaImpressao(documentosCobranca, ContaCorrenteCobranca.LayoutDeBoleto, ContaCorrenteCobranca.LayoutDeBoletoStream);
            }
        }
    }
}
