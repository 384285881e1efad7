/*
 * Computes and formats Banco Industrial boletos. CalcularBoleto gives each document the bank
 * number with its check digit, the account's carteira and a generated nosso número when none is
 * set, then the bar code and, from that, the digitable line. The bar code and the digitable line
 * each rebuild the same campo livre from agency, carteira, operation and nosso número, so they
 * agree only while those inputs stay unchanged between the two calls. ObterBoletoParaImpressao
 * runs the calculation through the account, reformats each document for printing and passes the
 * list to ImpressaoBoleto. Field widths come from the masks in
 * LayoutBancario.PropriedadeDaLicenca.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using MeldeVel.Infra.Arquivos.CobrancaBancaria.BancoIndustrial.Cnab240;
using MeldeVel.Infra.Arquivos.CobrancaBancaria.BancoIndustrial.Cnab400;
using MeldeVel.Infra.Arquivos.ModulosDeCalculos;
using MeldeVel.Infra.Tipos.Extensoes;

namespace MeldeVel.Infra.Arquivos.CobrancaBancaria.BancoIndustrial
{
    public class BancoIndustrialProcessarBoleto : BaseProcessadorDeBoleto
    {
        /// <summary>
        /// Prepara os layouts para cobrança e remessa de títulos
        /// </summary>
        public BancoIndustrialProcessarBoleto()
        {
            // The CNAB 400 and CNAB 240 layouts are the two registered for this bank.
            LayoutsBancario = new List<ILayoutDeCobranca>
            {
                new BancoIndustrialCob400Layout(),
                new BancoIndustrialCob240Layout(),
            };
            _moduloDeCalculo = new ModuloCalculo();
        }
        #region Public Methods
        /// <summary>
        /// Calcula boleto do Banco Industrial.
        /// </summary>
        /// <param name="documentosCobranca"></param>
        public override void CalcularBoleto(List<DocumentoCobranca> documentosCobranca)
        {
            // The bank number is read only from the first document and applied to all of them; an
            // empty list yields null and the loop does nothing.
            var numeroBanco = CalculaDigitoDoBancoEObterNumero(documentosCobranca.FirstOrDefault()?.NumeroBanco);
            foreach (var documento in documentosCobranca)
            {
                documento.NumeroBanco = numeroBanco;
                documento.Carteira = ContaCorrenteCobranca.Carteira.Codigo;
                // Only a blank or whitespace nosso número is generated; an existing one is kept
                // and UltimoNossoNumero is left untouched.
                if (string.IsNullOrEmpty(documento.NossoNumero?.Trim()))
                {
                    documento.NossoNumero = CalcularNossoNumero();
                    // Stores the number without its check digit: with the ten-digit 400 mask,
                    // '0000000123-5' becomes '0000000123'.
                    ContaCorrenteCobranca.UltimoNossoNumero = documento.NossoNumero.NoSimbols().Substring(0, LayoutBancario.PropriedadeDaLicenca.NossoNumeroMascara.NoSimbols().Length);
                }

                
                // The bar code must be set first, because the digitable line copies its check
                // digit and its factor-and-value block.
                documento.CodigoDeBarras = CalcularCodigoBarras(documento);
                documento.LinhaDigitavel = CalcularLinhaDigitável(documento);
            }
        }

        private string CalculaDigitoDoBancoEObterNumero(string numeroBanco)
        {
            // Empty input is returned unchanged; otherwise any digit after '-' is dropped and
            // recomputed by modulo 11, so '604' and '604-x' both become '604-' plus the same
            // digit.
            return string.IsNullOrEmpty(numeroBanco) ? numeroBanco : $"{numeroBanco.Split('-')[0]}-{_moduloDeCalculo.CalculaDigitoModulo11(numeroBanco.Split('-')[0]).To<string>()}";
        }

        /// <summary>
        /// Bank (3), currency 9, a four-digit due-date factor, value (10) and the 25-character
        /// campo livre make 43 characters, and the check digit is inserted at index 4 to give 44;
        /// Substring(4, 39) needs all 43.
        /// </summary>
        private string CalcularCodigoBarras(DocumentoCobranca documento)
        {
            var nBanco = documento.NumeroBanco.Split('-')[0];
            const int nMoeda = 9; //9 - Real:
            var valor = documento.ValorDocumento;
            var fator = _moduloDeCalculo.CalculaFatorVencimento(documento.DataVencimento);
            // Both separators are removed whatever the culture, so 1234.56 as '1,234.56' or
            // '1.234,56' gives '0000123456'; values with more than ten digits are not cut.
            var valor2 = valor.ToString("N2").RemoveCharacter(",.", "").PadLeft(10, '0');
            var campoLivre = ObterCampoLivreDoParaCodigoDeBarras(documento);

            var codigoBarraSemDv = nBanco + nMoeda + fator + valor2 + campoLivre;

            var resto = _moduloDeCalculo.ObterRestoDoCalculoModulo11(codigoBarraSemDv);
            var possiveisValores = new List<string> { "0", "1", "10" };

            // Remainders 0, 1 and 10 give the digit 1; any other remainder r gives 11 - r, so r =
            // 3 yields 8.
            var dv = possiveisValores.Contains(resto.ToString()) ? "1" : (11 - resto).ToString();

            var codigoDeBarras = codigoBarraSemDv.Substring(0, 4) + dv + codigoBarraSemDv.Substring(4, 39);
            return codigoDeBarras;
        }

        /// <summary>
        /// Concatenates agency (4), carteira (at least 3), operation (mask width, 7 in the 400
        /// layout) and nosso número (11); the digitable line reads exactly 25 characters from it.
        /// </summary>
        private string ObterCampoLivreDoParaCodigoDeBarras(DocumentoCobranca documento)
        {
            var propriedadeDaLicenca = LayoutBancario.PropriedadeDaLicenca;

            // Agency width without its check digit: '0000-0' stripped to five digits gives 4.
            var mascaraAgencia = propriedadeDaLicenca.AgenciaMascara.NoSimbols().Length - 1;
            var agenciaTexto = documento.ContaCorrenteCedente.NumeroDaAgencia.Split('-')[0].PadLeft(mascaraAgencia, '0').Substring(0, mascaraAgencia);
            // Trimming zeros and re-padding normalizes the agency to four digits: '123-4' gives
            // '0123'.
            agenciaTexto = agenciaTexto.TrimStart('0').PadLeft(4, '0').Substring(0, 4);
            var carteira = documento.Carteira.PadLeft(3, '0');

            var mascaraOutrasInformacoes = propriedadeDaLicenca.OutrasInformacao1Mascara.Length;
            var operacao = ContaCorrenteCobranca.OutrasInformacoes1.PadLeft(mascaraOutrasInformacoes, '0').Substring(0, mascaraOutrasInformacoes);

            // Symbols are stripped and any 'P' becomes '0' before fitting to 11 characters:
            // '0000000123-5' gives '00000001235'; longer values are cut on the right.
            var nossoNumeroTexto = documento.NossoNumero.NoSimbols().Replace("P","0").PadLeft(11, '0').Substring(0, 11);
            var campoLivre = agenciaTexto + carteira + operacao + nossoNumeroTexto;
            return campoLivre;
        }

        /// <summary>
        /// Campo 1 is bank, currency and the first 5 campo livre characters; campos 2 and 3 are
        /// characters 5–14 and 15–24; each gets a modulo 10 digit. The result reads 'AAAAA.AAAAD
        /// BBBBB.BBBBBD CCCCC.CCCCCD K FFFFVVVVVVVVVV'.
        /// </summary>
        private string CalcularLinhaDigitável(DocumentoCobranca documento)
        {
            var campoLivre = ObterCampoLivreDoParaCodigoDeBarras(documento);
            var nBanco = documento.NumeroBanco.Split('-')[0];
            const int nMoeda = 9; //9 - Real:
            var campo1 = nBanco + nMoeda + campoLivre.Substring(0, 5);
            var campo1Dv = _moduloDeCalculo.CalculaDigitoModulo10(campo1);

            var campo2 = campoLivre.Substring(5, 10);

            var campo2Dv = _moduloDeCalculo.CalculaDigitoModulo10(campo2);

            var campo3 = campoLivre.Substring(15, 10);
            var campo3Dv = _moduloDeCalculo.CalculaDigitoModulo10(campo3);

            var codigoDeBarrasDv = documento.CodigoDeBarras.Substring(4, 1);
            var fatorVencimento5Valor10 = documento.CodigoDeBarras.Substring(5, 14);

            var linhaDigitavel = campo1.Substring(0, 5) + "." + campo1.Substring(5, 4) + campo1Dv;
            linhaDigitavel += " " + campo2.Substring(0, 5) + "." + campo2.Substring(5, 5) + campo2Dv;
            linhaDigitavel += " " + campo3.Substring(0, 5) + "." + campo3.Substring(5, 5) + campo3Dv;
            linhaDigitavel += " " + codigoDeBarrasDv;
            linhaDigitavel += " " + fatorVencimento5Valor10;
            return linhaDigitavel;
        }

        /// <summary>
        /// The modulo 10 digit covers agency (4), carteira (3) and the next sequence, and the
        /// result is 'sequence-digit'; this agency comes from the collection account's cedente,
        /// while the campo livre uses each document's ContaCorrenteCedente.
        /// </summary>
        private string CalcularNossoNumero()
        {
            var nextNossoNumero = ObterProximoNossoNumero(0);
            var numeroAgencia = ContaCorrenteCobranca.ContaCedente.NumeroDaAgencia.Split('-')[0].RemovaSimbolos();
            numeroAgencia = numeroAgencia.PadLeft(4, '0');

            var carteira = ContaCorrenteCobranca.Carteira.Codigo.PadLeft(3, '0');

            var semDv = numeroAgencia + carteira + nextNossoNumero;
            var dv = _moduloDeCalculo.CalculaDigitoModulo10(semDv);
            var nn = nextNossoNumero + "-" + dv;
            return nn;
        }

        /// <summary>
        /// Obtém boleto para a impressão
        /// </summary>
        /// <param name="documentosCobranca">Documentos para a obtenção do boleto</param>
        /// <returns>Boleto</returns>
        public override Dictionary<DocumentoCobranca, System.IO.MemoryStream> ObterBoletoParaImpressao(List<DocumentoCobranca> documentosCobranca)
        {
            // Unstripped mask length (10 in the 400 layout); each nosso número needs at least this
            // many digits plus one for the split below.
            int mascaraNossoNumero = LayoutBancario.PropriedadeDaLicenca.NossoNumeroMascara.Length;

            using (var impressao = new ImpressaoBoleto())
            {
                // Calculation must finish before the nosso números are reformatted below.
                ContaCorrenteCobranca.CalcularBoleto(documentosCobranca);
                var siglaEspecieDocumento = LayoutBancario.ObterSiglaEspeciesDeDocumentos();

                documentosCobranca.ForEach(d =>
                {
                    // A positive financial discount overwrites ValorDesconto; zero or a negative
                    // value leaves it.
                    if (d.DescontoFinanceiro > 0)
                    {
                        d.ValorDesconto = d.DescontoFinanceiro;
                    }

                    // A type with no sigla finds the default pair, whose null Value keeps the
                    // original type.
                    d.TipoDocumento =
                        siglaEspecieDocumento.FirstOrDefault(x => x.Key == d.TipoDocumento).Value ?? d.TipoDocumento;

                    // Rewrites as mask-length digits, hyphen, next digit: '00000001235' becomes
                    // '0000000123-5'; a null nosso número becomes '-'.
                    d.NossoNumero = d.NossoNumero?.NoSimbols()?.Substring(0, mascaraNossoNumero) + "-" + d.NossoNumero?.NoSimbols().Substring(mascaraNossoNumero, 1);
                });


                var boleto = impressao.ObterBoletoParaImpressao(documentosCobranca, ContaCorrenteCobranca.LayoutDeBoleto,
                    this.ContaCorrenteCobranca.LayoutDeBoletoStream);

                return boleto;
            }
        }

        #endregion

        /// <summary>
        /// Shared by every check-digit, factor and remainder calculation in this processor.
        /// </summary>
        private readonly ModuloCalculo _moduloDeCalculo;
        private const int NumeroUm = 1;
        private const int NumeroOnze = 11;
    }
}
