/*
 * Works out the bank check digit, nosso número, barcode and digitable line for Uniprime boletos,
 * then prepares the documents for printing. CalcularBoleto is the entry point and fills each
 * document in a fixed order: bank number, carteira, nosso número when blank, barcode, then
 * digitable line. The barcode and the digitable line both start from the same campo livre built by
 * ObterCampoLivreDoParaCodigoDeBarras. The digitable line then copies the check digit and the
 * factor-plus-value block out of the finished barcode. ObterBoletoParaImpressao runs
 * CalcularBoleto first and only then reformats fields for display.
 */
using MeldeVel.Infra.Tipos.Extensoes;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using MeldeVel.Infra.Arquivos.CobrancaBancaria.BancoUniprime.Cnab240;
using MeldeVel.Infra.Arquivos.CobrancaBancaria.BancoUniprime.Cnab400;
using MeldeVel.Infra.Arquivos.ModulosDeCalculos;

namespace MeldeVel.Infra.Arquivos.CobrancaBancaria.BancoUniprime
{
    class BancoUniprimeProcessarBoleto : BaseProcessadorDeBoleto
    {
        /// <summary>
        /// Shared calculator for the modulo 10 and modulo 11 digits and the due-date factor used by
        /// every step below.
        /// </summary>
        private readonly ModuloCalculo _moduloCalculo;
        private readonly BancoUniprimeCob240Layout _bancoUniprimeCob240Layout;
        private readonly BancoUniprimeCob400Layout _bancoUniprimeCob400Layout;
        /// <summary>
        /// Zero, NumeroUm and NumeroOnze are switch labels for the check-digit rules, and Zero is
        /// also the trailing digit of the campo livre.
        /// </summary>
        private const int Zero = 0;
        private const int NumeroUm = 1;
        private const int NumeroOnze = 11;

        public BancoUniprimeProcessarBoleto()
        {
            _bancoUniprimeCob240Layout = new BancoUniprimeCob240Layout();
            _bancoUniprimeCob400Layout = new BancoUniprimeCob400Layout();

            // Both layouts are registered, so the base class can choose either the 240 or the 400
            // layout for this bank.
            LayoutsBancario = new List<ILayoutDeCobranca>() { _bancoUniprimeCob240Layout, _bancoUniprimeCob400Layout };
            _moduloCalculo = new ModuloCalculo();
        }

        public override void CalcularBoleto(List<DocumentoCobranca> documentosCobranca)
        {
            // The bank number comes from the first document only and is applied to every document,
            // so an empty list just yields null and loops zero times.
            var numeroBanco = documentosCobranca.FirstOrDefault()?.NumeroBanco;
            var numeroBancoFormatado = CalculaDigitoDoBancoEObterNumero(numeroBanco);
            
            foreach (var documentoCobranca in documentosCobranca)
            {
                documentoCobranca.NumeroBanco = numeroBancoFormatado;
                documentoCobranca.Carteira = this.ContaCorrenteCobranca.Carteira.Codigo;

                // A nosso número that is only whitespace counts as missing and is generated. The
                // account's UltimoNossoNumero then stores its leading mask-length digits without
                // the check digit.
                if (string.IsNullOrEmpty(documentoCobranca.NossoNumero?.Trim()))
                {
                    documentoCobranca.NossoNumero = CalcularNossoNumero();
                    this.ContaCorrenteCobranca.UltimoNossoNumero =
                        documentoCobranca.NossoNumero.NoSimbols().Substring(0, this.LayoutBancario.PropriedadeDaLicenca.NossoNumeroMascara.NoSimbols().Length);
                }

                // The barcode must be computed before the digitable line, because
                // CalcularLinhaDigitavel reads positions 4 to 18 of CodigoDeBarras.
                documentoCobranca.CodigoDeBarras = CalcularCodigoDeBarras(documentoCobranca);
                documentoCobranca.LinhaDigitavel = CalcularLinhaDigitavel(documentoCobranca);
            }
        }

        /// <summary>
        /// Keeps the part before the hyphen and appends a fresh modulo 11 digit, so "084" and
        /// "084-X" both become "084-" plus the computed digit. Null or empty input is returned
        /// unchanged.
        /// </summary>
        private string CalculaDigitoDoBancoEObterNumero(string numeroBanco)
        {
            return string.IsNullOrEmpty(numeroBanco) ? numeroBanco : numeroBanco.Split('-')[0] + "-" + _moduloCalculo.CalculaDigitoModulo11(numeroBanco.Split('-')[0]).To<string>();
        }

        /// <summary>
        /// The check digit is computed over the two-digit carteira followed by the number, using
        /// the base-7 modulo 11 remainder.
        /// </summary>
        private string CalcularNossoNumero(string proxNossoNumero = null)
        {
            var nossoNumero = proxNossoNumero ?? ObterProximoNossoNumero();

            // Leading zeros are stripped and the code is padded back to two, so "009" becomes "09"
            // and "000" becomes "00".
            var carteira = this.ContaCorrenteCobranca.Carteira.Codigo.TrimStart('0').PadLeft(2, '0');

            var nossoNumeroComCarteira = carteira + nossoNumero;

            int resto = _moduloCalculo.ObterRestoDoCalculoModulo11Base7(nossoNumeroComCarteira, 1);
            // A remainder of 0 gives "0", a remainder of 1 gives the letter "P", and any other
            // remainder r gives 11 - r. For example, r = 4 gives "7".
            var digitoNossoNumero = resto switch
            {
                Zero => resto.ToString(),
                NumeroUm => "P",
                _ => (NumeroOnze - resto).ToString()
            };
            return nossoNumero + "-" + digitoNossoNumero;
        }

        /// <summary>
        /// Builds five groups from the bank code, the currency 9 and the campo livre. The first
        /// three groups each carry their own modulo 10 digit, the fourth is the barcode check
        /// digit, and the fifth is barcode positions 5 to 18. The campo livre needs at least 25
        /// characters for the Substring calls.
        /// </summary>
        private string CalcularLinhaDigitavel(DocumentoCobranca documento)
        {
            string campoLivre = ObterCampoLivreDoParaCodigoDeBarras(documento);

            ////parte 1
            var banco = documento.NumeroBanco.Split('-')[0];
            var moeda = 9;
            var parte1 = banco + moeda.ToString() + campoLivre.Substring(0, 5);
            var campoDigito1 = _moduloCalculo.CalculaDigitoModulo10(parte1);

            ////parte 2

            var parte2 = campoLivre.Substring(5, 10);
            var parte2DigitoVerificador = _moduloCalculo.CalculaDigitoModulo10(parte2);

            ////parte 3

            var parte3 = campoLivre.Substring(15, 10);
            var campo3DigitoVertificador = _moduloCalculo.CalculaDigitoModulo10(parte3);

            ////parte 4 codigo de barras dig verificador

            var campoDigitoVerificador = documento.CodigoDeBarras.Substring(4, 1);

            ////parte 5 fator de vencimento e valor

            var campoCodigoDeBarras = documento.CodigoDeBarras.Substring(5, 14);

            // Groups 1 to 3 are split with a dot after their fifth character, so group 1 reads as
            // five characters, a dot, four characters and its digit.
            var linhaDigitavel =
                parte1.Substring(0, 5) + "." + parte1.Substring(5, 4) + campoDigito1;
            linhaDigitavel += $" {parte2.Substring(0, 5)}.{parte2.Substring(5, 5)}{parte2DigitoVerificador}";
            linhaDigitavel += $" {parte3.Substring(0, 5)}.{parte3.Substring(5, 5)}{campo3DigitoVertificador}";
            linhaDigitavel += $" {campoDigitoVerificador}";
            linhaDigitavel += $" {campoCodigoDeBarras}";

            return linhaDigitavel;
        }

        /// <summary>
        /// Concatenates agency, two-digit carteira, nosso número, account and a final "0". Agency
        /// and account take their mask digit count minus one, which drops the check digit. With an
        /// agency mask of "0000-0", agency "12-3" becomes "0012".
        /// </summary>
        private string ObterCampoLivreDoParaCodigoDeBarras(DocumentoCobranca documento)
        {
            var propriedadeDaLicenca = this.LayoutBancario.PropriedadeDaLicenca;
            var numeroMaximoDaAgencia = propriedadeDaLicenca.AgenciaMascara.NoSimbols().Length - 1;
            var numeroMaximoDaCarteira = 2;

            // Padding and then Substring cut the agency to exactly the mask width: longer values
            // keep only their leading characters.
            var agencia = documento.ContaCorrenteCedente.NumeroDaAgencia.Split('-')[0].PadLeft(numeroMaximoDaAgencia, '0').Substring(0, numeroMaximoDaAgencia);

            agencia = agencia.TrimStart('0').PadLeft(numeroMaximoDaAgencia, '0').Substring(0, numeroMaximoDaAgencia);
            
            var carteira = documento.Carteira.TrimStart('0').PadLeft(numeroMaximoDaCarteira, '0');

            // Only the part before the hyphen is used, so the nosso número check digit never
            // enters the campo livre.
            var nossoNumero = documento.NossoNumero.Split('-')[0].PadLeft(propriedadeDaLicenca.NossoNumeroMascara.NoSimbols().Length, '0')
                .Substring(0, propriedadeDaLicenca.NossoNumeroMascara.NoSimbols().Length);

            var numeroMaximoDaConta = propriedadeDaLicenca.ContaMascara.NoSimbols().Length - 1;
            var conta = documento.ContaCorrenteCedente.NumeroDaConta.Split('-')[0].TrimStart('0').PadLeft(numeroMaximoDaConta, '0')
                .Substring(0, numeroMaximoDaConta);

            return agencia + carteira + nossoNumero + conta + Zero;
        }

        /// <summary>
        /// Joins bank, currency 9, due-date factor, a ten-digit value and the campo livre, then
        /// inserts the check digit at index 4. Substring(4, 39) keeps 43 characters of that string,
        /// so the result is 44 characters long.
        /// </summary>
        private string CalcularCodigoDeBarras(DocumentoCobranca documento)
        {
            var banco = documento.NumeroBanco.Split('-')[0];
            var moeda = 9;
            var fatorVencimento = _moduloCalculo.CalculaFatorVencimento(documento.DataVencimento);
            var valortitulo = documento.ValorDocumento;
            // The N2 text has its comma and period characters removed, so 1234.50 written as
            // "1,234.50" becomes "0000123450".
            var valor = valortitulo.ToString("N2").RemoveCharacter(",.", "").PadLeft(10, '0');
            var campoLivre = ObterCampoLivreDoParaCodigoDeBarras(documento);
            var codigosbarra = banco + moeda.ToString() + fatorVencimento.ToString() + valor + campoLivre;
            var digitoVerificador = _moduloCalculo.ObterRestoDoCalculoModulo11(codigosbarra);
            var digitoCalculo = new List<string> { Zero.ToString(), NumeroUm.ToString(), "10" };
            // A modulo 11 remainder of 0, 1 or 10 becomes digit 1. Any other remainder r becomes
            // 11 - r, so r = 3 gives 8.
            var digitoCalculoResult = digitoCalculo.Contains(digitoVerificador.ToString()) ? NumeroUm.ToString() : (NumeroOnze - digitoVerificador).ToString();

            var codigobarra = codigosbarra.Substring(0, 4) + digitoCalculoResult + codigosbarra.Substring(4, 39);

            return codigobarra;
        }

        public override Dictionary<DocumentoCobranca, MemoryStream> ObterBoletoParaImpressao(List<DocumentoCobranca> documentosCobranca)
        {
            // ImpressaoBoleto is disposed when the method returns, after its result has been
            // produced.
            using (var impressaoBoleto = new ImpressaoBoleto())
            {
                CalcularBoleto(documentosCobranca);
                Dictionary<string, string> siglaEspecieDocumento = this.LayoutBancario.ObterSiglaEspeciesDeDocumentos();

                documentosCobranca.ForEach(d =>
                {
                    // A positive financial discount overrides ValorDesconto for printing.
                    // Otherwise ValorDesconto is kept.
                    if (d.DescontoFinanceiro > decimal.Zero) d.ValorDesconto = d.DescontoFinanceiro;
                    
                    // When no sigla matches, the default pair has a null Value, so the original
                    // TipoDocumento is kept.
                    d.TipoDocumento = siglaEspecieDocumento.FirstOrDefault(x => x.Key == d.TipoDocumento).Value ?? d.TipoDocumento;
                    // Splits the symbol-free nosso número into its mask-length body and the one
                    // character after it, then re-joins them as "body-digit". This needs at least
                    // mask length + 1 characters.
                    var nossoNumero = d.NossoNumero.NoSimbols().Substring(0, this.LayoutBancario.PropriedadeDaLicenca.NossoNumeroMascara.NoSimbols().Length);
                    var digitoNossoNumero = d.NossoNumero.NoSimbols().Substring(this.LayoutBancario.PropriedadeDaLicenca.NossoNumeroMascara.NoSimbols().Length, 1);
                    d.NossoNumero = nossoNumero + "-" + digitoNossoNumero;
                });
                
                return impressaoBoleto.ObterBoletoParaImpressao(documentosCobranca, this.ContaCorrenteCobranca.LayoutDeBoleto, this.ContaCorrenteCobranca.LayoutDeBoletoStream);
            }
        }
    }
}
