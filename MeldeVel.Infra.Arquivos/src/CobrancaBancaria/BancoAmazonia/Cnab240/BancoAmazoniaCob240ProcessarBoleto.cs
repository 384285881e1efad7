/*
 * Computes the bar code and typeable line of Banco da Amazônia boletos and prepares them for
 * printing. CalcularBoleto sets the bank number and wallet, draws a nosso número when none is
 * given, then derives the bar code and, from it, the typeable line. Both codes reuse one
 * 25-character free field. ObterBoletoParaImpressao runs that calculation before adjusting display
 * fields and handing the documents to ImpressaoBoleto.
 */
using System.Collections.Generic;
using System.IO;
using System.Linq;
using MeldeVel.Infra.Arquivos.ModulosDeCalculos;
using MeldeVel.Infra.Tipos.Extensoes;

namespace MeldeVel.Infra.Arquivos.CobrancaBancaria.BancoAmazonia.Cnab240
{
    public class BancoAmazoniaCob240ProcessarBoleto : BaseProcessadorDeBoleto
    {
        private readonly ModuloCalculo _moduloDeCalculo;
        private const int NumeroZero = 0;
        private const int NumeroUm = 1;
        private const int NumeroOnze = 11;

        public BancoAmazoniaCob240ProcessarBoleto()
        {
            LayoutsBancario = new List<ILayoutDeCobranca>()
                {new BancoAmazoniaCob240Layout()};

            _moduloDeCalculo = new ModuloCalculo();
        }
        
        public override void CalcularBoleto(List<DocumentoCobranca> documentosCobranca)
        {
            // The first document's bank number is applied to all of them; an empty list gives
            // null, and the loop then never runs.
            var numeroBanco = CalculaDigitoDoBancoEObterNumero(documentosCobranca.FirstOrDefault()?.NumeroBanco);

            foreach (var documento in documentosCobranca)
            {
                documento.NumeroBanco = numeroBanco;
                documento.Carteira = ContaCorrenteCobranca.Carteira.Codigo;

                if (string.IsNullOrEmpty(documento.NossoNumero?.Trim()))
                {
                    documento.NossoNumero = CalcularNossoNumero();
                    // Keeps the first NossoNumeroMascara.Length characters (7 for "0000000") as
                    // the account's last number, so the generated value must be at least that
                    // long.
                    ContaCorrenteCobranca.UltimoNossoNumero = documento.NossoNumero.Substring(0, 
                        LayoutBancario.PropriedadeDaLicenca.NossoNumeroMascara.Length);
                }

                // Order matters: the typeable line reads its check digit and the factor-plus-value
                // block back out of CodigoDeBarras.
                documento.CodigoDeBarras = CalcularCodigoBarras(documento);
                documento.LinhaDigitavel = CalcularLinhaDigitável(documento);
            }
        }

        /// <summary>
        /// Keeps the text before any '-' and appends a freshly computed modulo-11 digit, so "003"
        /// and "003-x" give the same result; null or empty input is returned as is.
        /// </summary>
        private string CalculaDigitoDoBancoEObterNumero(string numeroBanco)
        {
            if (string.IsNullOrEmpty(numeroBanco))
            {
                return numeroBanco;
            }
            
            return numeroBanco.Split('-')[0] + "-" + _moduloDeCalculo
                .CalculaDigitoModulo11(numeroBanco.Split('-')[0])
                .To<string>();
        }
        
        private string CalcularCodigoBarras(DocumentoCobranca documento)
        {
            // Formula com as váriaveis que será consultado os valores depois
            //1 a 3 - Nº do Banco 
            //4 - Código da Moeda
            //5 - Digito Verificador

            //6 a 9 - Cálculo do Fator de Vencimento
            //10 a 19 - Valor do Titulo Forçar 10 digitos com 0 a esquerda

            string banco = documento.NumeroBanco.Split('-')[0];
            int moeda = 9;
            decimal valor = documento.ValorDocumento;

            int fatorDeVencimento = _moduloDeCalculo.CalculaFatorVencimento(documento.DataVencimento);

            // With two decimals and the ',' and '.' removed, 1234.5 becomes 123450, which is
            // left-padded to 0000123450.
            string valorBoleto = valor.ToString("N2")
                .RemoveCharacter(",.", "")
                .PadLeft(10, '0');

            string campoLivre = ObterCampoLivreDoParaCodigoDeBarras(documento);

            // Made of 3 bank + 1 currency + due factor + 10 value + 25 free-field characters; the
            // factor is an unpadded int, so the expected 43 characters assume it has 4 digits.
            string codigoDeBarras = banco + moeda + fatorDeVencimento + valorBoleto + campoLivre;

            var dvDoCodigoDeBarras = _moduloDeCalculo.ObterRestoDoCalculoModulo11(codigoDeBarras, 1);
            var calculo = 11 - dvDoCodigoDeBarras;
            
            // 11 minus the remainder is forced to 1 when it is 0, 1, 10 or 11: remainder 1 gives
            // 10, which becomes 1, while remainder 5 gives 6. The digit then goes in at index 4,
            // giving 44 characters.
            var numerosInvalidos = new List<int>() { NumeroZero, NumeroUm, 10, NumeroOnze };
            
            if (numerosInvalidos.Contains(calculo))
                calculo = NumeroUm;
            
            var tratarCodigoBarras = codigoDeBarras.Substring(0, 4) + calculo + codigoDeBarras.Substring(4, 39);
            
            return tratarCodigoBarras;
        }

        /// <summary>
        /// Free field: 4 agency + 7 nosso número + 6 due date (ddMMyy) + 8 zeros, 25 characters in
        /// all.
        /// </summary>
        private string ObterCampoLivreDoParaCodigoDeBarras(DocumentoCobranca documento)
        {
            string constante2 = 0.ToString().PadLeft(8,'0');

            // Leading zeros are dropped before the agency digit is added, then the result is
            // padded and cut to 4: "00123" with digit "4" gives "1234", and "12345" with "6" is
            // cut to "1234".
            string agencia = (documento.ContaCorrenteCedente.NumeroDaAgencia.NoSimbols().TrimStart('0') + documento.ContaCorrenteCedente.DigitoVerificadorDaAgencia)
                .PadLeft(4, '0').Substring(0,4);
                
            string vencimentoBoleto = documento.DataVencimento.ToString("ddMMyy");
            string nossonumeroFormatado = documento.NossoNumero?.NoSimbols().PadLeft(7, '0').Substring(0, 7);

            string campoLivre = agencia + nossonumeroFormatado + 
                                vencimentoBoleto + constante2;
            return campoLivre;
        }

        private string CalcularLinhaDigitável(DocumentoCobranca documento)
        {
            string campoLivre = ObterCampoLivreDoParaCodigoDeBarras(documento);

            string banco = documento.NumeroBanco.Split('-')[0];
            int moeda = 9;
            // Fields 1 to 3 split bank, currency and the free field into 9, 10 and 10 digits, each
            // followed by its own modulo-10 digit.
            string campo1 = banco + moeda + campoLivre.Substring(0, 5);
            var campo1Calculo = _moduloDeCalculo.CalculaDigitoModulo10(campo1, true);

            string campo2 = campoLivre.Substring(5, 10);
            var campo2Calculo = _moduloDeCalculo.CalculaDigitoModulo10(campo2, true);

            string campo3 = campoLivre.Substring(15, 10);
            var campo3Calculo = _moduloDeCalculo.CalculaDigitoModulo10(campo3, true);

            string campo4 = documento.CodigoDeBarras.Substring(4, 1);
            string campo5 = documento.CodigoDeBarras.Substring(5, 14);

            // Resulting shape: AAAAA.AAAAD BBBBB.BBBBBD CCCCC.CCCCCD K FFFFVVVVVVVVVV, where K is
            // the bar-code check digit.
            var linhaDigitavel = campo1.Substring(0, 5) + "." + campo1.Substring(5, 4) + campo1Calculo;
            linhaDigitavel = linhaDigitavel + " " + campo2.Substring(0, 5) + "." + campo2.Substring(5, 5) + campo2Calculo;
            linhaDigitavel = linhaDigitavel + " " + campo3.Substring(0, 5) + "." + campo3.Substring(5, 5) + campo3Calculo;
            linhaDigitavel = linhaDigitavel + " " + campo4;
            linhaDigitavel = linhaDigitavel + " " + campo5;
            
            return linhaDigitavel;
        }

        private string CalcularNossoNumero()
        {
            var nossoNumero = ObterProximoNossoNumero(0);
            return nossoNumero;
        }

        public override Dictionary<DocumentoCobranca, MemoryStream> ObterBoletoParaImpressao(
            List<DocumentoCobranca> documentosCobranca)
        {
            using var impressao = new ImpressaoBoleto();
            CalcularBoleto(documentosCobranca);
            
            var siglaEspecieDocumento = LayoutBancario.ObterSiglaEspeciesDeDocumentos();
            
            // Runs after CalcularBoleto, so the Carteira code set there is replaced by a printed
            // label, and TipoDocumento is mapped to its sigla.
            documentosCobranca.ForEach(d =>
            {
                if (d.DescontoFinanceiro > 0)
                {
                    d.ValorDesconto = d.DescontoFinanceiro;
                }
                // An absent key yields a default pair with a null Value, so the original
                // TipoDocumento is kept.
                d.TipoDocumento = siglaEspecieDocumento.FirstOrDefault(x => x.Key == d.TipoDocumento).Value ?? d.TipoDocumento;
                d.Carteira = "Carteira Simples";
            });
            
            return impressao.ObterBoletoParaImpressao(
                documentosCobranca, 
                ContaCorrenteCobranca.LayoutDeBoleto,
                ContaCorrenteCobranca.LayoutDeBoletoStream);
        }
    }
}
