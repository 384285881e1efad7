/*
 * Fills the computed fields of bank 752 boletos and prepares them for printing. CalcularBoleto
 * gives each document the bank number with a modulo 11 digit and the account's wallet. It also
 * creates a nosso número when none is set, then builds the barcode and finally the digitable line.
 * The digitable line reads characters back from the barcode, so that order matters. Both draw on
 * the same 25-character free field made of agency, agreement code and nosso número.
 * ObterBoletoParaImpressao recalculates through the account, reformats the documents for display
 * and hands them to ImpressaoBoleto with the account's boleto layout.
 */
using MeldeVel.Infra.Arquivos.ModulosDeCalculos;
using MeldeVel.Infra.Tipos.Extensoes;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace MeldeVel.Infra.Arquivos.CobrancaBancaria.BancoBpnParibas.Cnab400
{
    public class BancoBpnParibasProcessarBoleto : BaseProcessadorDeBoleto
    {
        private readonly ModuloCalculo _moduloDeCalculo;

        private const int Zero = 0;
        private const int NumeroUm = 1;
        private const int NumeroOnze = 11;

        public BancoBpnParibasProcessarBoleto()
        {
            this.LayoutsBancario = new List<ILayoutDeCobranca>() { new BancoBpnParibasCob400Layout() };
            _moduloDeCalculo = new ModuloCalculo();
        }

        /// <summary>
        /// Calcula os dados do boleto.
        /// </summary>
        public override void CalcularBoleto(List<DocumentoCobranca> documentosCobranca)
        {
            // Computed once from the first document and given to every document; an empty list
            // yields null and the loop does nothing.
            var numeroBanco = CalculaDigitoDoBancoEObterNumero(documentosCobranca.FirstOrDefault()?.NumeroBanco);

            foreach (var documento in documentosCobranca)
            {
                documento.NumeroBanco = numeroBanco;
                documento.Carteira = this.ContaCorrenteCobranca.Carteira.Codigo;
                BloquearConvonioVazioSeNecessario();

                // Only null, empty or whitespace values get a new number; a supplied nosso número
                // is kept as is.
                if (string.IsNullOrEmpty(documento.NossoNumero?.Trim()))
                {
                    documento.NossoNumero = CalcularNossoNumero();
                    // Stores the digits without the check digit: "00000000123-4" becomes
                    // "000000001234" and its first 11 characters (the mask length), "00000000123",
                    // are kept.
                    this.ContaCorrenteCobranca.UltimoNossoNumero = documento.NossoNumero.NoSimbols()
                                                                          .Substring(0, this.LayoutBancario.PropriedadeDaLicenca.NossoNumeroMascara.NoSimbols().Length);
                }

                // Must run before the digitable line, which reads its fifth character and
                // characters 6 to 19 from CodigoDeBarras.
                documento.CodigoDeBarras = CalcularCodigoBarras(documento);
                documento.LinhaDigitavel = CalcularLinhaDigitável(documento);
            }
        }

        /// <summary>
        /// Null or empty input is returned unchanged; otherwise any "-digit" suffix is dropped
        /// before the modulo 11 digit is appended, so "752" and an already-suffixed "752-n" give
        /// the same result.
        /// </summary>
        private string CalculaDigitoDoBancoEObterNumero(string numeroBanco)
        {
            return string.IsNullOrEmpty(numeroBanco) ? numeroBanco
                                                     : $"{numeroBanco}-{_moduloDeCalculo.CalculaDigitoModulo11(numeroBanco.Split('-')[0]).To<string>()}";
        }


        private string CalcularCodigoBarras(DocumentoCobranca documento)
        {
            var codigoDoBanco = documento.NumeroBanco.Split('-')[0];
            int codigoDaMoeda = 9;
            decimal valorNominal = documento.ValorDocumento;

            int fatorVencimento = _moduloDeCalculo.CalculaFatorVencimento(documento.DataVencimento);

            // Strips whichever separators N2 formatting inserts and left-pads to 10 digits:
            // 1234.56 gives "1.234,56" or "1,234.56", then "123456", then "0000123456".
            string valorDocumento = valorNominal.ToString("N2").RemoveCharacter(",.", "").PadLeft(10, '0');

            string campoLivre = ObterCampoLivreDoParaCodigoDeBarras(documento);

            // Bank (3) + currency (1) + due factor + value (10) + free field (25); the Substring
            // below expects 43 characters, so the factor must have 4 digits.
            string codigoDeBarraSemDigito = codigoDoBanco + codigoDaMoeda + fatorVencimento + valorDocumento + campoLivre;

            int restoDivisao = _moduloDeCalculo.ObterRestoDoCalculoModulo11(codigoDeBarraSemDigito, NumeroUm);
            var listaValoesDigitoIgual1 = new List<string>() { "0", "1", "10" };
            // Remainders 0, 1 and 10 map to digit 1; any other remainder r gives 11 - r, e.g.
            // remainder 3 gives 8.
            string digitoCodigoBarras = listaValoesDigitoIgual1.Contains(restoDivisao.ToString())
                                            ? NumeroUm.ToString() : (NumeroOnze - restoDivisao).ToString();

            // The digit goes in at index 4, right after bank and currency.
            string result = codigoDeBarraSemDigito.Substring(0, 4) + digitoCodigoBarras + codigoDeBarraSemDigito.Substring(4, 39);

            return result;
        }

        private string ObterCampoLivreDoParaCodigoDeBarras(DocumentoCobranca documento)
        {
            var propriedadeDaLicenca = this.LayoutBancario.PropriedadeDaLicenca;
            int mascaraAgencia = propriedadeDaLicenca.AgenciaMascara.NoSimbols().Length;
            // Only the part before a '-' is used, padded and cut to the mask's digit count.
            var numeroAgencia = documento.ContaCorrenteCedente.NumeroDaAgencia.Split('-')[0].PadLeft(mascaraAgencia,'0').Substring(0, mascaraAgencia);
            numeroAgencia = numeroAgencia.TrimStart('0').PadLeft(4, '0').Substring(0, 4);

            var codigoConvenio = documento.CodigoConvenio.TrimStart('0').PadLeft(10, '0').Substring(0, 10);
            // The digits-only value, check digit included, is fitted to 11: "00000000123-4" gives
            // "000000001234", then "1234", then "00000001234".
            var nossoNumero = documento.NossoNumero.NoSimbols().TrimStart('0').PadLeft(NumeroOnze,'0').Substring(0,NumeroOnze);

            // 4 + 10 + 11 = 25 characters, which the digitable line splits as 5, 10 and 10.
            return numeroAgencia + codigoConvenio + nossoNumero;
        }

        private string CalcularLinhaDigitável(DocumentoCobranca documento)
        {
            var campoLivre = ObterCampoLivreDoParaCodigoDeBarras(documento);
            var codigoBanco = documento.NumeroBanco.Split('-')[0];
            int codigoDaMoeda = 9;

            // Field 1 is bank, currency and the first 5 free-field characters (9 in all); fields 1
            // to 3 each get a modulo 10 digit.
            string campo1 = codigoBanco + codigoDaMoeda + campoLivre.Substring(0, 5);
            int digitoCampo1 = _moduloDeCalculo.CalculaDigitoModulo10(campo1, true);

            string campo2 = campoLivre.Substring(5, 10);
            int digitoCampo2 = _moduloDeCalculo.CalculaDigitoModulo10(campo2, true);

            string campo3 = campoLivre.Substring(15, 10);
            int digitoCampo3 = _moduloDeCalculo.CalculaDigitoModulo10(campo3, true);

            // Fields 4 and 5 come straight from the barcode: its check digit, then the 14
            // characters of due factor and value.
            string campo4 = documento.CodigoDeBarras.Substring(4, 1);
            string campo5 = documento.CodigoDeBarras.Substring(5, 14);

            //Monta linha digitável
            var linhaDigitavel = campo1.Substring(0, 5) + "." + campo1.Substring(5, 4) + digitoCampo1.ToString();
            linhaDigitavel += " " + campo2.Substring(0, 5) + "." + campo2.Substring(5, 5) + digitoCampo2.ToString();
            linhaDigitavel += " " + campo3.Substring(0, 5) + "." + campo3.Substring(5, 5) + digitoCampo3.ToString();
            linhaDigitavel += " " + campo4;
            linhaDigitavel += " " + campo5;

            return linhaDigitavel;
        }

        private string CalcularNossoNumero()
        {
            // Next sequence value from the base class; the wallet code is put in front of it only
            // for the check-digit calculation.
            var nossoNumero = ObterProximoNossoNumero(Zero);
            var codigoCarteira = this.ContaCorrenteCobranca.Carteira.Codigo.PadLeft(2,'0');

            string codigoComposto = codigoCarteira + nossoNumero;

            int dv = _moduloDeCalculo.ObterRestoDoCalculoModulo11(codigoComposto, NumeroUm);
            dv = NumeroOnze - dv;

            // Remainder 0 gives 11 and remainder 1 gives 10, both replaced by 1; remainder 4 gives
            // 7.
            if (dv > 9 || dv == decimal.Zero) dv = NumeroUm;

            return $"{nossoNumero}-{dv}";
        }

        public override Dictionary<DocumentoCobranca, MemoryStream> ObterBoletoParaImpressao(List<DocumentoCobranca> documentosCobranca)
        {
            // Raw mask length, 11; the nosso número must hold at least 12 digits for the split
            // below.
            var mascaraNossoNumero = this.LayoutBancario.PropriedadeDaLicenca.NossoNumeroMascara.Length;

            using (var impressao = new ImpressaoBoleto())
            {
                this.ContaCorrenteCobranca.CalcularBoleto(documentosCobranca);

                var siglaEspecieDocumento = LayoutBancario.ObterSiglaEspeciesDeDocumentos();

                documentosCobranca.ForEach(d =>
                {
                    if (d.DescontoFinanceiro > decimal.Zero)
                    {
                        d.ValorDesconto = d.DescontoFinanceiro;
                    }

                    // Codes with no entry in the abbreviation table keep their original value,
                    // because the default pair's Value is null.
                    d.TipoDocumento = siglaEspecieDocumento.FirstOrDefault(x => x.Key == d.TipoDocumento).Value ?? d.TipoDocumento;
                    d.ContaCorrenteCedente.NumeroDaAgencia = d.ContaCorrenteCedente.NumeroDaAgencia.TrimStart('0').PadLeft(4, '0');
                    string nossoNumeroSemTraco = d.NossoNumero?.NoSimbols();
                    // First 11 digits, a dash, then the 12th digit; a null NossoNumero becomes
                    // "-".
                    var nossoNumero = $"{nossoNumeroSemTraco?.Substring(0, mascaraNossoNumero)}-{d.NossoNumero?.NoSimbols().Substring(mascaraNossoNumero, 1)}";
                    d.NossoNumero = nossoNumero;
                    d.LocalPagamento = string.IsNullOrEmpty(d.LocalPagamento) ? "Pagável em qualquer banco, mesmo após o vencimento" : d.LocalPagamento;
                });

                // The rendered boletos are returned before the using block disposes the printer
                // object.
                return impressao.ObterBoletoParaImpressao(documentosCobranca, this.ContaCorrenteCobranca.LayoutDeBoleto, this.ContaCorrenteCobranca.LayoutDeBoletoStream);
            }
        }
    }
}
