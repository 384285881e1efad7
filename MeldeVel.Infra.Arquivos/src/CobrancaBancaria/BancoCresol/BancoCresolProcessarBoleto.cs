#region Using

using System.Collections.Generic;
using System.IO;
using System.Linq;
using MeldeVel.Infra.Arquivos.CobrancaBancaria.BancoCresol.Cnab400;
using MeldeVel.Infra.Arquivos.ModulosDeCalculos;
using MeldeVel.Infra.Tipos.Extensoes;

#endregion

namespace MeldeVel.Infra.Arquivos.CobrancaBancaria.BancoCresol
{
    public class BancoCresolProcessarBoleto : BaseProcessadorDeBoleto
    {
        #region Atributos
        private readonly ModuloCalculo _moduloDeCalculo;

        private const char Hifen = '-';

        private const char ValorZero = '0';

        private const int Zero = 0;

        private const int NumeroUm = 1;

        private const int NumeroOnze = 11;

        private const int IndiceIniciadoEm0 = 0;

        private const int IndiceInicialdoEm4 = 4;

        private const int CampoCom4Caracteres = 4;

        #endregion

        #region Construtores

        public BancoCresolProcessarBoleto()
        {
            LayoutsBancario = new List<ILayoutDeCobranca> { new BancoCresolCob400Layout() };
            _moduloDeCalculo = new ModuloCalculo();
        }

        #endregion

        #region Métodos Públicos
        /// <summary>
        /// Calcula e obtem as informações do objeto cobrançã as informações de Nosso número, Codigo de barras e a linha digitável que serão utilizadas tanto na 
        /// remessa quanto na Impressão do Boleto
        /// </summary>
        /// <param name="documentosCobranca">As Informações dos boletos utilizados na remessa e na impressão</param>
        public override void CalcularBoleto(List<DocumentoCobranca> documentosCobranca)
        {
            // All slips in the list are given the bank number of the first one, so the list is
            // expected to hold slips of a single bank. An empty list yields null here and the loop
            // does nothing.
            var numeroBanco = documentosCobranca.FirstOrDefault()?.NumeroBanco;
            // Appends a modulo 11 check digit to the bank code, for example "133" becomes "133-"
            // plus the digit.
            var numeroBancoComDigitoVerificador = CalculaDigitoDoBancoEObterNumero(numeroBanco);
            foreach (var documento in documentosCobranca)
            {
                documento.NumeroBanco = numeroBancoComDigitoVerificador;
                //Este codigo é válido pois, se o banco estiver enviando boleto registrado, não irá calcular o nosso número, se for um boleto com registro, então fará o cáculo do numero do boleto.
                //Esta regra vale para o registro vindo do POST também. É importante deixar claro que não pode ser feito o aproveitamento do valor calculado pois isto irá gerar erro
                //em algum momento. Somente caso o nosso número esteja em branco ou nulo que irá calcular o seu valor.
                if (string.IsNullOrEmpty(documento.NossoNumero?.Trim()))
                {
                    // The reference number is calculated only when it is blank. The last number
                    // issued is then stored on the account as the base for the next one, cut to
                    // the mask length so that the check digit is dropped.
                    documento.NossoNumero = CalcularNossoNumero(documento);
                    //Retorna esta informação como sendo o proximo Nosso Número
                    ContaCorrenteCobranca.UltimoNossoNumero = documento.NossoNumero.NoSimbols().Substring(0, LayoutBancario.PropriedadeDaLicenca.NossoNumeroMascara.NoSimbols().Length);
                }
                // The barcode must be built before the typed line, because the typed line copies
                // its check digit and value block out of the barcode.
                documento.CodigoDeBarras = CalcularCodigoBarras(documento);
                documento.LinhaDigitavel = CalcularLinhaDigitável(documento);
            }
        }
        private string CalculaDigitoDoBancoEObterNumero(string numeroBanco)
        {
            if (string.IsNullOrEmpty(numeroBanco)) return numeroBanco;
            // Only the part before any hyphen is used, so a code that already carries a digit is
            // not checked twice. A second call would still append a second suffix.
            var numeroDoBanco = numeroBanco.Split(Hifen).FirstOrDefault();
            var digitoVerificadorBanco = _moduloDeCalculo.CalculaDigitoModulo11(numeroDoBanco).To<string>();
            return numeroBanco + "-" + digitoVerificadorBanco;
        }
        private string CalcularCodigoBarras(DocumentoCobranca documento)
        {
            //Codigo do Banco
            var codigoBanco = documento.NumeroBanco.Split(Hifen).FirstOrDefault();
            //Codigo da moeda 9
            const int codigoDaMoeda = 9;

            //fator de vencimento - 4 dígitos
            var fatorVencimento = _moduloDeCalculo.CalculaFatorVencimento(documento.DataVencimento);
            //valor do documento - 10 digitos
            var valor = documento.ValorDocumento.ToString("N2").RemoveCharacter(",.").PadLeft(10, ValorZero);

            //campo livre - 25 digitos
            var campoLivre = ObterCampoLivreDoParaCodigoDeBarras(documento);

            // The barcode is 3 bank digits, 1 currency digit, 4 due date factor digits, 10 amount
            // digits and 25 free-field digits, which gives 43 digits before the check digit.
            var codigoBarrasSemDv = $"{codigoBanco}{codigoDaMoeda}{fatorVencimento}{valor}{campoLivre}"; // 43 DIGITOS

            // A remainder of 0, 1 or 10 gives check digit 1. Any other remainder r gives 11 - r,
            // so a remainder of 3 gives 8.
            var digitoVerificador = _moduloDeCalculo.ObterRestoDoCalculoModulo11(codigoBarrasSemDv, NumeroUm);

            List<string> digitos = new List<string> { "0", "1", "10" };

            //Regra de montagem do digito verificador (11 - resto da divisão por 11)
            var dv = digitos.Contains(digitoVerificador.ToString()) ? NumeroUm.ToString() : (NumeroOnze - digitoVerificador).ToString();

            // The check digit is inserted at position 5, after bank and currency, which makes a
            // 44-digit barcode. This assumes exactly 43 digits; fields of another length make
            // Substring throw or move the value block.
            var codigoDeBarras = codigoBarrasSemDv.Substring(0, 4) + dv + codigoBarrasSemDv.Substring(4, 39);

            return codigoDeBarras;
        }
        private string ObterCampoLivreDoParaCodigoDeBarras(DocumentoCobranca documento)
        {
            var licenca = LayoutBancario.PropriedadeDaLicenca;

            //Agência cedente 4 digitos
            var agenciaCedente = documento.ContaCorrenteCedente.NumeroDaAgencia.Split(Hifen)[IndiceIniciadoEm0].PadLeft(licenca.AgenciaMascara.Split(Hifen)[IndiceIniciadoEm0].Length, ValorZero).Substring(IndiceIniciadoEm0, licenca.AgenciaMascara.Split(Hifen)[IndiceIniciadoEm0].Length);
            //Carteira 2 digitos
            var carteira = documento.Carteira.PadLeft(2, ValorZero);
            //Codigo da conta           
            var tamanhoDaContaDoCedente = licenca.ContaMascara.NoSimbols().Length - NumeroUm;
            // The account length is the mask length minus one, because the mask includes the
            // account digit. Leading zeros are removed and then padded back, and longer values are
            // cut from the left.
            var contaCedente = documento.ContaCorrenteCedente.NumeroDaConta.Split(Hifen)[IndiceIniciadoEm0].TrimStart(ValorZero).PadLeft(tamanhoDaContaDoCedente, ValorZero).Substring(IndiceIniciadoEm0, tamanhoDaContaDoCedente);

            //nosso numero sem digito verificador
            var nossoNumero = (documento.NossoNumero.Split(Hifen)[IndiceIniciadoEm0]).PadLeft(licenca.NossoNumeroMascara.NoSimbols().Length, ValorZero).Substring(IndiceIniciadoEm0, licenca.NossoNumeroMascara.NoSimbols().Length);

            // The free field is agency, wallet, reference number without its digit, account, and a
            // trailing 0. Its total must be 25 digits, or the typed line slices below go wrong.
            var campoLivre = agenciaCedente + carteira + nossoNumero + contaCedente + Zero;

            return campoLivre;
        }
        private string CalcularLinhaDigitável(DocumentoCobranca documento)
        {
            var campoLivreCodigoBarras = ObterCampoLivreDoParaCodigoDeBarras(documento);

            var numeroDoBanco = documento.NumeroBanco.Split(Hifen).FirstOrDefault();

            //Parte 1: Cod Banco + Moeda + 5 posições do campo livre
            var parte1Fixa = numeroDoBanco + 9.ToString() + campoLivreCodigoBarras.Substring(0, 5);

            // Each of the three leading typed-line fields gets its own modulo 10 digit. The fields
            // are bank, currency and free field 1-5, then free field 6-15, then free field 16-25.
            var digitoVerificadorParte1 = _moduloDeCalculo.CalculaDigitoModulo10(parte1Fixa, true);

            //Parte 2: 6 a 15 posições do campo livre
            var campo2 = campoLivreCodigoBarras.Substring(5, 10);
            var digitoVerificadorParte2 = _moduloDeCalculo.CalculaDigitoModulo10(campo2, true);

            //Parte 3: 16 a 25 posições do campo livre
            var campo3 = campoLivreCodigoBarras.Substring(15, 10);
            var digitoVerificadorParte3 = _moduloDeCalculo.CalculaDigitoModulo10(campo3, true);

            //Parte 4: Dígito verificador
            var dv = documento.CodigoDeBarras.Substring(4, 1);

            //Parte 5: Valor (fator de vencimento + montante formatado)
            var parte5Valor = documento.CodigoDeBarras.Substring(5, 14);

            //Monta a linha digitável e seta
            var linhaDigitavel = parte1Fixa.Substring(IndiceIniciadoEm0, 5) + "." + parte1Fixa.Substring(5, CampoCom4Caracteres) + digitoVerificadorParte1;
            // Each 10-digit field is written as 5 digits, a dot, 5 digits and its check digit.
            linhaDigitavel += " " + campo2.Substring(0, 5) + "." + campo2.Substring(5, 5) + digitoVerificadorParte2;
            linhaDigitavel += " " + campo3.Substring(0, 5) + "." + campo3.Substring(5, 5) + digitoVerificadorParte3;
            // Field 4 is the barcode check digit. Field 5 is the due date factor plus amount, the
            // 14 barcode digits after position 5.
            linhaDigitavel += " " + dv;
            linhaDigitavel += " " + parte5Valor;

            return linhaDigitavel;
        }
        /// <summary>
        /// Método utilitário utilizado para calcular o nosso numero internamente ou também poderá ser utilizado por fora do mesmo
        /// Este método almenos na teoria deverá ser utilizado por todos os bancos, se caso em algum banco este cálculo seja diferente deverá ser sobreposta
        /// no processador específico do banco.
        /// </summary>
        /// <returns>O Nosso Número Retornado pelo Banco e Calculado durante a execução do programa</returns>
        public string CalcularNossoNumero(DocumentoCobranca documento, string proxNossoNumero = default)
        {
            // An explicit next number takes precedence over the account's sequence.
            var nossoNumero = proxNossoNumero ?? ObterProximoNossoNumero();

            //Incluindo o digito verificador depois do cáculo do Nosso Número. Obtendo agora o DigitoDeCalculoModulo
            var carteiraCliente = documento.Carteira.PadLeft(2, ValorZero);
            var stringParaCalcularDigitoVerificador = $"{carteiraCliente}{nossoNumero}";

            // The digit is computed over the 2-digit wallet followed by the number, using modulo
            // 11 with base 7. Remainder 0 gives "0", remainder 1 gives the letter "P", and any
            // other remainder r gives 11 - r.
            var resultado = _moduloDeCalculo.ObterRestoDoCalculoModulo11Base7(stringParaCalcularDigitoVerificador, NumeroUm);

            string digitoVerificador;

            switch (resultado)
            {
                case Zero:
                    digitoVerificador = resultado.ToString();
                    break;
                case 1:
                    digitoVerificador = "P";
                    break;
                default:
                    digitoVerificador = (NumeroOnze - resultado).ToString();
                    break;
            }

            nossoNumero = $"{nossoNumero}-{digitoVerificador}";

            return nossoNumero;
        }

        public override Dictionary<DocumentoCobranca, MemoryStream> ObterBoletoParaImpressao(List<DocumentoCobranca> documentosCobranca)
        {
            // This counts the raw mask length, symbols included, while the lines below slice a
            // value with symbols removed. The mask is expected to contain no symbols.
            var mascaraNossoNumero = LayoutBancario.PropriedadeDaLicenca.NossoNumeroMascara.Length;
            Dictionary<DocumentoCobranca, MemoryStream> boletoParaImpressao;
            using (ImpressaoBoleto impressao = new ImpressaoBoleto())
            {

                // The slips are recalculated through the account before printing, so the reference
                // number, barcode and typed line are current when the layout is applied.
                this.ContaCorrenteCobranca.CalcularBoleto(documentosCobranca);

                var siglaEspecieDocumento = LayoutBancario.ObterSiglaEspeciesDeDocumentos();

                documentosCobranca.ForEach(d =>
                {
                    if (d.DescontoFinanceiro > decimal.Zero)
                    {
                        d.ValorDesconto = d.DescontoFinanceiro;
                    }
                    d.TipoDocumento = siglaEspecieDocumento.FirstOrDefault(x => x.Key == d.TipoDocumento).Value ?? d.TipoDocumento;
                    // The agency is normalised to 4 digits for the printed slip by removing
                    // leading zeros and padding them back.
                    d.ContaCorrenteCedente.NumeroDaAgencia = d.ContaCorrenteCedente.NumeroDaAgencia.TrimStart(Zero.ToString()[0]).PadLeft(4, Zero.ToString()[0]);
                    // The symbol-free number is split back into the body and its one trailing
                    // check digit, then joined again with a hyphen. The slicing throws if the
                    // number is shorter than mask length plus one.
                    var nossoNumeroWithoutDC = d.NossoNumero?.NoSimbols()?.Substring(0, mascaraNossoNumero);
                    var hifen = Hifen.ToString();
                    var dcNossoNumero = d.NossoNumero?.NoSimbols().Substring(mascaraNossoNumero, NumeroUm);
                    d.NossoNumero = $"{nossoNumeroWithoutDC}{hifen}{dcNossoNumero}";
                });

                // Pix slips are never printed as booklets, even when booklet printing is enabled
                // on the account.
                if (ContaCorrenteCobranca.EhImpressaoCarne && ContaCorrenteCobranca.ModalidadeDeCobranca != ModalidadeDeBoletoEnum.Pix)
                {
                    boletoParaImpressao = PrepararEImprimirCarnes(documentosCobranca, impressao, "133_BoletoCarne3");
                }
                else
                {
                    boletoParaImpressao = impressao.ObterBoletoParaImpressao(documentosCobranca, ContaCorrenteCobranca.LayoutDeBoleto, ContaCorrenteCobranca.LayoutDeBoletoStream);
                }
            }
            return boletoParaImpressao;

        }

        #endregion
    }
}
