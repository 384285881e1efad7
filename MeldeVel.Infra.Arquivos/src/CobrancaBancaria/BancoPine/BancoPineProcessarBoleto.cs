/*
 * Fills in the bar code, the digitable line and, when it is blank, the nosso número for each Banco
 * Pine boleto, then passes the documents on for printing. CalcularBoleto is the entry point and
 * runs these steps in a set order. The bank number with its check digit is computed once and
 * shared by all documents. The nosso número, the bar code and the digitable line all reuse one
 * 25-digit free field built from agency, carteira, operation number and nosso número. The account
 * data comes from ContaCorrenteCobranca and the masks come from
 * LayoutBancario.PropriedadeDaLicenca.
 */
using MeldeVel.Infra.Arquivos.CobrancaBancaria.BancoPine.Cnab400;
using MeldeVel.Infra.Arquivos.ModulosDeCalculos;
using MeldeVel.Infra.Tipos.Extensoes;
using System.Collections.Generic;
using System.IO;
using System.Linq;


namespace MeldeVel.Infra.Arquivos.CobrancaBancaria.BancoPine
{
    public class BancoPineProcessarBoleto : BaseProcessadorDeBoleto
    {
        /// <summary>
        /// Supplies the modulo 10 and modulo 11 check digits and the due-date factor used below.
        /// </summary>
        private readonly ModuloCalculo _moduloDeCalculo;

        /// <summary>
        /// NumeroUm is the digit used for special remainders and is also passed to the modulo 11
        /// remainder call; NumeroOnze is the bar code modulus and the width of the nosso número.
        /// </summary>
        private const int NumeroUm = 1;
        private const int NumeroOnze = 11;

        public BancoPineProcessarBoleto()
        {
            LayoutsBancario = new List<ILayoutDeCobranca>
            {
                new BancoPineCob400Layout()
            };

            _moduloDeCalculo = new ModuloCalculo();
        }

        public override void CalcularBoleto(List<DocumentoCobranca> documentosCobranca)
        {
            // The check digit is taken from the first document only and copied to all of them; an
            // empty list gives null, but the loop then has nothing to do.
            var numeroBanco = CalculaDigitoDoBancoEObterNumero(documentosCobranca.FirstOrDefault()?.NumeroBanco);

            foreach (var documento in documentosCobranca)
            {
                documento.NumeroBanco = numeroBanco;
                documento.Carteira = ContaCorrenteCobranca.Carteira.Codigo;

                //Se o nosso número estiver vazio, calcular o nosso número
                if (string.IsNullOrEmpty(documento.NossoNumero?.Trim()))
                {
                    // The new value is also saved on the account as UltimoNossoNumero, so the next
                    // blank document gets the next sequence.
                    documento.NossoNumero = CalcularNossoNumero();
                    ContaCorrenteCobranca.UltimoNossoNumero = documento.NossoNumero.NoSimbols().Substring(0, LayoutBancario.PropriedadeDaLicenca.NossoNumeroMascara.NoSimbols().Length);
                }
                // The bar code has to come first, because the digitable line reads its check digit
                // and its due-date and value positions.
                documento.CodigoDeBarras = CalcularCodigoBarras(documento);
                documento.LinhaDigitavel = CalcularLinhaDigitável(documento);
            }

        }

        private string CalculaDigitoDoBancoEObterNumero(string numeroBanco)
        {
            // Empty or null input is returned unchanged. Otherwise anything after '-' is dropped
            // and a fresh modulo 11 digit is appended, so "643" and "643-x" both become "643-"
            // plus the computed digit.
            return string.IsNullOrEmpty(numeroBanco) ? numeroBanco : numeroBanco.Split('-')[0] + "-" + _moduloDeCalculo.CalculaDigitoModulo11(numeroBanco.Split('-')[0]).To<string>();    
        }

        private string CalcularCodigoBarras(DocumentoCobranca documento)
        {

            var numeroDoBanco = documento.NumeroBanco.Split('-')[0];

            var moeda = 9;

            var valor = documento.ValorDocumento;

            var fatorVenciemnto = _moduloDeCalculo.CalculaFatorVencimento(documento.DataVencimento);

            // The value is formatted with two decimals and every ',' and '.' is removed, so
            // 1234.50 becomes "1,234.50", then "123450", then "0000123450".
            var valorFinal = valor.ToString("N2").RemoveCharacter(",.", "").PadLeft(10, '0');

            var campoLivre = ObterCampoLivreDoParaCodigoDeBarras(documento);

            // 3 bank digits, 1 currency digit, a 4-digit factor, 10 value digits and a 25-digit
            // free field make 43 characters; the Substring calls below rely on that length.
            var codigoSemDv = numeroDoBanco + moeda.ToString() + fatorVenciemnto + valorFinal + campoLivre;

            var dv = _moduloDeCalculo.ObterRestoDoCalculoModulo11(codigoSemDv, NumeroUm);

            List<string> resto = new() { "0", "1", "10" };
            // Remainders 0, 1 and 10 give digit 1; any other remainder r gives 11 - r, so r = 3
            // gives 8.
            string digitoVerificadorGeral = resto.Contains(dv.ToString()) ? NumeroUm.ToString() : (NumeroOnze - dv).ToString();

            // The general check digit goes into position 5 (index 4), which makes the full bar
            // code 44 characters.
            var codigoBarras = codigoSemDv.Substring(0, 4) + digitoVerificadorGeral + codigoSemDv.Substring(4, 39);

            return codigoBarras;
        }

        /// <summary>
        /// 9(25) 25 PARA CÓDIGO DE BARRAS
        /// Agência mantenedora da conta =9(4) - 4
        /// Carteira = 9(3) - 3
        /// Número = Operação = 9(7) - 7
        /// Nosso número = 9(11) - 11
        /// </summary>
        private string ObterCampoLivreDoParaCodigoDeBarras(DocumentoCobranca documento)
        {
            var propriedadedaLicenca = LayoutBancario.PropriedadeDaLicenca;

            var tamanhoNoAgencia = propriedadedaLicenca.AgenciaMascara.Split('-')[0].Length;

            // For the agency, only the part before '-' is used: leading zeros are trimmed, and the
            // result is padded and cut to the mask width, four digits, so "00123-4" becomes
            // "0123".
            var agencia = ContaCorrenteCobranca.ContaCedente.NumeroDaAgencia.Split('-')[0].TrimStart('0').PadLeft(tamanhoNoAgencia,'0').Substring(0,tamanhoNoAgencia);
            // The carteira is padded to three digits but never cut, so "01" becomes "001" and
            // "110" stays the same.
            var carteira = documento.Carteira.PadLeft(3, '0');
            var nossoNumero = documento.NossoNumero.NoSimbols().PadLeft(NumeroOnze, '0').Substring(0, NumeroOnze);
            // The operation number is trimmed, leading zeros are dropped, and it is padded and cut
            // to seven digits.
            var numeroOperacao = ContaCorrenteCobranca.OutrasInformacoes1.Trim().TrimStart('0').PadLeft(7, '0').Substring(0,7);

            return agencia + carteira + numeroOperacao + nossoNumero;
        }

        private string CalcularLinhaDigitável(DocumentoCobranca documento)
        {
            var campoLivre = ObterCampoLivreDoParaCodigoDeBarras(documento);
            var numeroDoBanco = documento.NumeroBanco.Split('-')[0];
            var moeda = 9;

            // Field 1 is the bank, the currency and the first five free-field digits, nine
            // characters with its own modulo 10 digit.
            var campo1 = numeroDoBanco + moeda.ToString() + campoLivre.Substring(0, 5);
            var digitoVerificador1 = _moduloDeCalculo.CalculaDigitoModulo10(campo1, true);
            var campo2 = campoLivre.Substring(5, 10);
            var digitoVerificador2 = _moduloDeCalculo.CalculaDigitoModulo10(campo2, true);
            var campo3 = campoLivre.Substring(15, 10);
            var digitoVerificador3 = _moduloDeCalculo.CalculaDigitoModulo10(campo3, true);
            // Field 4 is the bar code's general check digit, and field 5 is the 4-digit due-date
            // factor plus the 10-digit value.
            var campo4 = documento.CodigoDeBarras.Substring(4, 1);
            var campo5 = documento.CodigoDeBarras.Substring(5, 14);

            //AAABC.CCCCCD EEEEE.EEEEEF GGGGG.GGGGGH K UUUUVVVVVVVVVV
            var linhaDigitavel = campo1.Substring(0, 5) + "." + campo1.Substring(5, 4) + digitoVerificador1.ToString();
            linhaDigitavel += " " + campo2.Substring(0, 5) + "." + campo2.Substring(5, 5) + digitoVerificador2.ToString();
            linhaDigitavel += " " + campo3.Substring(0, 5) + "." + campo3.Substring(5, 5) + digitoVerificador3.ToString();
            linhaDigitavel += " " + campo4;
            linhaDigitavel += " " + campo5;

            return linhaDigitavel;
        }

        private string CalcularNossoNumero()
        {
            var propriedade = LayoutBancario.PropriedadeDaLicenca;
            var tamanhoNoAgencia = propriedade.AgenciaMascara.Split('-')[0].Length;
            var agencia = ContaCorrenteCobranca.ContaCedente.NumeroDaAgencia.Split('-')[0].TrimStart('0').PadLeft(tamanhoNoAgencia, '0').Substring(0, tamanhoNoAgencia);

            // The check digit below covers agency, carteira and sequence, but only the sequence
            // and the digit are returned, in the form "sequence-digit".
            var numeroSequencial = ObterProximoNossoNumero(0);
            var carteira = ContaCorrenteCobranca.Carteira.Codigo.PadLeft(3, '0');

            var nossoNumeroComDigitoAConstruir = agencia + carteira + numeroSequencial;

            var digitoVerificador = _moduloDeCalculo.CalculaDigitoModulo10(nossoNumeroComDigitoAConstruir, true);

            var nossoNumero = $"{numeroSequencial}-{digitoVerificador}";
            return nossoNumero;
        }

        public override Dictionary<DocumentoCobranca, MemoryStream> ObterBoletoParaImpressao(List<DocumentoCobranca> documentosCobranca)
        {
            // The using declaration disposes the printer once the returned dictionary has been
            // built.
            using var documentoImpressao = new ImpressaoBoleto();
            // The documents are computed first, so every printed slip has its bar code, digitable
            // line and nosso número.
            CalcularBoleto(documentosCobranca);
            var siglaEspecieDocumento = LayoutBancario.ObterSiglaEspeciesDeDocumentos();
            documentosCobranca.ForEach(d =>
                    {
                        if (d.DescontoFinanceiro > 0)
                        {
                            d.ValorDesconto = d.DescontoFinanceiro;
                        }
                        // A type code with no entry in the sigla table gets a default pair with a
                        // null Value, so the original code is kept.
                        d.TipoDocumento = siglaEspecieDocumento.FirstOrDefault(x => x.Key == d.TipoDocumento).Value ?? d.TipoDocumento;
                        // Unlike the free field, this copy is padded to seven digits but not cut.
                        d.CodigoConvenio = ContaCorrenteCobranca.OutrasInformacoes1.Trim().TrimStart('0').PadLeft(7, '0');
                    });
            return documentoImpressao.ObterBoletoParaImpressao(documentosCobranca, ContaCorrenteCobranca.LayoutDeBoleto, ContaCorrenteCobranca.LayoutDeBoletoStream);
        }
    }
}
