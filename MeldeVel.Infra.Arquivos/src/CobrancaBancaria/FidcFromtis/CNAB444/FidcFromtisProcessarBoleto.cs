/*
 * Fills in the bank number, carteira, our-number, barcode and typed line for each collection
 * document, then renders the boletos for printing. CalcularBoleto drives this per document: it
 * computes or recomputes the our-number, builds the 44-character barcode from it, and then derives
 * the typed line from the same free field plus digits cut from the finished barcode. New
 * our-numbers also update UltimoNossoNumero on the collection account. ObterBoletoParaImpressao
 * runs the whole calculation again, reformats each our-number for display and hands the list to
 * ImpressaoBoleto.
 */
using MeldeVel.Infra.Arquivos.Arquivos;
using MeldeVel.Infra.Arquivos.ModulosDeCalculos;
using MeldeVel.Infra.Tipos.Extensoes;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace MeldeVel.Infra.Arquivos.CobrancaBancaria.FidcFromtis.CNAB444
{
    public class FidcFromtisProcessarBoleto : BaseProcessadorDeBoleto
    {
        private readonly ModuloCalculo _moduloDeCalculo;

        public FidcFromtisProcessarBoleto()
        {
            LayoutsBancario = new List<ILayoutDeCobranca> { new FidcFromtisCobLayout() };
            _moduloDeCalculo = new ModuloCalculo();
        }

        public override void CalcularBoleto(List<DocumentoCobranca> documentosCobranca)
        {

            // The bank number is fixed to "341" here and gets its modulo-11 check digit appended
            // as "341-d"; the barcode and the typed line later split on '-' to take only "341".
            var numeroBanco = CalculaDigitoDoBancoEObterNumero("341");

            foreach (var documento in documentosCobranca)
            {
                documento.NumeroBanco = numeroBanco;
                documento.Carteira = ContaCorrenteCobranca.Carteira.Codigo;
                // A null, empty or whitespace our-number gets a new one, and UltimoNossoNumero
                // then keeps only the first mask-width characters, that is, the sequence without
                // its check digit.
                if (string.IsNullOrEmpty(documento.NossoNumero?.Trim()))
                {
                    documento.NossoNumero = CalcularNossoNumero(documento);
                    ContaCorrenteCobranca.UltimoNossoNumero = documento.NossoNumero.NoSimbols().Substring(0, LayoutBancario.PropriedadeDaLicenca.NossoNumeroMascara.NoSimbols().Length);
                }
                else if (documento.RecalcularNossoNumero)
                {
                    // The existing value is fed in as given as the sequence part, and a newly
                    // computed check digit is appended after a hyphen.
                    documento.NossoNumero = CalcularNossoNumero(documento, documento.NossoNumero);
                }
                // The barcode has to be set before the typed line, which reads the general check
                // digit, the due factor and the value from it.
                documento.CodigoDeBarras = CalcularCodigoBarras(documento);

                documento.LinhaDigitavel = CalcularLinhaDigitavel(documento);
            }
        }

        private string CalculaDigitoDoBancoEObterNumero(string numeroBanco)
        {
            // Null or empty input is returned unchanged; otherwise only the text before any '-'
            // feeds the modulo-11 digit.
            return string.IsNullOrEmpty(numeroBanco) ? numeroBanco : numeroBanco + "-" + _moduloDeCalculo.CalculaDigitoModulo11(numeroBanco.Split('-')[0]).To<string>();
        }

        private string CalcularCodigoBarras(DocumentoCobranca documento)
        {
            //Código do Banco = Posição 1-3
            var bancoMaisNumeroBanco = documento.NumeroBanco.Split('-')[0];

            //Código da Moeda = Posição 4-4
            const int codigoDaMoeda = 9;

            //Fator de Vencimento = Posição 6-9
            var fatorVencimento = _moduloDeCalculo.CalculaFatorVencimento(documento.DataVencimento);

            //Valor do Título = Posição 10-19 
            var valorDoTitulo = documento.ValorDocumento.ToString("N2").RemoveCharacter(",.", "").PadLeft(10, '0');

            //Campo Livre disponibilizado pelo banco = Posição 20-44        
            var campoLivre = ObterCampoLivreDoParaCodigoDeBarras(documento);

            // The parts are 3 bank digits, currency 9, the due factor, the value and the free
            // field; the value "1,234.56" becomes "0000123456". With a 25-character free field the
            // string is 43 long, which the Substring(4, 39) below needs.
            var valorParaCalculoDoDigito = $"{bancoMaisNumeroBanco}{codigoDaMoeda}{fatorVencimento}{valorDoTitulo}{campoLivre}";

            //Posição 05-05 - Dígito de Autoconferência do Código de Barras
            var digitoDoCodigoDeBarras = _moduloDeCalculo.CalculaDigitoModulo11(valorParaCalculoDoDigito);

            // The check digit goes in as the fifth character, between bank plus currency and the
            // due factor, so "3419…" becomes "3419D…" and the result is 44 characters.
            var codigoDeBarrasGerado = valorParaCalculoDoDigito.Substring(0, 4) + digitoDoCodigoDeBarras + valorParaCalculoDoDigito.Substring(4, 39);
            return codigoDeBarrasGerado;
        }

        private string ObterCampoLivreDoParaCodigoDeBarras(DocumentoCobranca documento)
        {
            var propriedadeDaLicenca = LayoutBancario.PropriedadeDaLicenca;
            // The agency part before '-' is left-padded to the mask width and then cut to it, so a
            // longer value loses its trailing characters.
            var agencia = documento.ContaCorrenteCedente.NumeroDaAgencia.Split('-')[0].PadLeft(propriedadeDaLicenca.AgenciaMascara.NoSimbols().Length, '0').Substring(0, propriedadeDaLicenca.AgenciaMascara.NoSimbols().Length);

            var carteira = documento.Carteira;

            // Unlike the agency, the account number is joined with its check digit before it is
            // padded and cut to the mask width.
            var contaCedente = (documento.ContaCorrenteCedente.NumeroDaConta + documento.ContaCorrenteCedente.DigitoVerificadorDaConta).PadLeft(propriedadeDaLicenca.ContaMascara.NoSimbols().Length, '0').Substring(0, propriedadeDaLicenca.ContaMascara.NoSimbols().Length);

            var nossoNumero = documento.NossoNumero?.NoSimbols();

            const string zeros = "000";

            // The order is carteira, our-number, agency, account, then "000"; the typed line cuts
            // this string into pieces of 5, 10 and 10 characters, so it must be at least 25 long.
            var campoLivre = carteira + nossoNumero + agencia + contaCedente + zeros;
            return campoLivre;
        }

        private string CalcularLinhaDigitavel(DocumentoCobranca documento)
        {
            var campoLivre = ObterCampoLivreDoParaCodigoDeBarras(documento);

            var numeroBanco = documento.NumeroBanco.Split('-')[0];
            // The first field is the bank, currency 9 and the first 5 free-field characters: 9
            // digits, printed as 5.4 followed by a modulo-10 digit.
            var primeiroCampo = numeroBanco + 9.ToString() + campoLivre.Substring(0, 5);
            var digitoPrimeiroCampo = _moduloDeCalculo.CalculaDigitoModulo10(primeiroCampo, somaAlg: true);

            var segundoCampo = campoLivre.Substring(5, 10);
            var digitoSegundoCampo = _moduloDeCalculo.CalculaDigitoModulo10(segundoCampo, somaAlg: true);

            var terceiroCampo = campoLivre.Substring(15, 10);
            var digitoTerceiroCampo = _moduloDeCalculo.CalculaDigitoModulo10(terceiroCampo, somaAlg: true);

            var codigoDeBarras = documento.CodigoDeBarras;
            // Index 4 holds the general check digit inserted by CalcularCodigoBarras, and the next
            // 14 characters are the due factor and the value.
            var digitoGeralDoBoleto = codigoDeBarras.Substring(4, 1);
            var fatorDeVencimentoMaisValorDoDocumento = codigoDeBarras.Substring(5, 14);

            // Produces "AAAAA.AAAAD BBBBB.BBBBBD CCCCC.CCCCCD K FFFFVVVVVVVVVV", where each D is
            // the digit of its field and K is the barcode digit.
            var linhaDigitavel =
                 $"{ primeiroCampo.Substring(0, 5)}.{ primeiroCampo.Substring(5, 4)}{ digitoPrimeiroCampo.ToString()}" +
                $" { segundoCampo.Substring(0, 5)}.{ segundoCampo.Substring(5, 5) }{ digitoSegundoCampo.ToString()}" +
                $" { terceiroCampo.Substring(0, 5)}.{ terceiroCampo.Substring(5, 5) }{ digitoTerceiroCampo.ToString()}" +
                $" { digitoGeralDoBoleto}" +
                $" { fatorDeVencimentoMaisValorDoDocumento}";

            return linhaDigitavel;
        }

        /// <summary>
        /// The modulo-10 digit covers agency, account, carteira and sequence, but only the sequence
        /// and its digit are returned, as "sequence-d".
        /// </summary>
        private string CalcularNossoNumero(DocumentoCobranca documento, string nossoNumeroParaCalcular = null)
        {
            var propriedadeDaLicenca = LayoutBancario.PropriedadeDaLicenca;
            //Sequencial do nosso numero - 8 posições.
            var nossoNumero = nossoNumeroParaCalcular ?? ObterProximoNossoNumero();
            //Agencia - 5 posições
            var agencia = documento.ContaCorrenteCedente.NumeroDaAgencia.Split('-')[0];
            //Conta Corrente - 12 posições
            var contaCorrente = documento.ContaCorrenteCedente.NumeroDaConta.Split('-')[0];

            // These lines only pad and never cut, so longer agency or account values lengthen the
            // string the digit is computed over.
            agencia = agencia.PadLeft(propriedadeDaLicenca.AgenciaMascara.Split('-')[0].Length, '0');
            contaCorrente = contaCorrente.PadLeft(propriedadeDaLicenca.ContaMascara.Split('-')[0].Length, '0');

            var numeroCarteira = ContaCorrenteCobranca.Carteira.Codigo.PadLeft(3, '0');

            var nossoNumeroCompleto = agencia + contaCorrente + numeroCarteira + nossoNumero;

            var digitoDoNossoNumero = _moduloDeCalculo.CalculaDigitoModulo10(nossoNumeroCompleto, somaAlg: true);

            var nossoNumeroResultante = $"{nossoNumero}-{digitoDoNossoNumero.ToString()}";

            return nossoNumeroResultante;
        }

        public override Dictionary<DocumentoCobranca, MemoryStream> ObterBoletoParaImpressao(List<DocumentoCobranca> documentosCobranca)
        {
            // Declared outside the using block so the result can be returned after implBoleto is
            // disposed.
            Dictionary<DocumentoCobranca, MemoryStream> stpImps;
            using (var implBoleto = new ImpressaoBoleto())
            {
                // Printing therefore also assigns our-numbers to any documents that lack one, and
                // updates UltimoNossoNumero when it does.
                CalcularBoleto(documentosCobranca);

                var siglaEspecieDocumento = LayoutBancario.ObterSiglaEspeciesDeDocumentos();
                documentosCobranca.ForEach(d =>
                {
                    if (d.DescontoFinanceiro > 0)
                    {
                        // Only a positive financial discount replaces ValorDesconto; zero or
                        // negative leaves it unchanged.
                        d.ValorDesconto = d.DescontoFinanceiro;
                    }

                    // With no matching key, FirstOrDefault yields a null Value, so the original
                    // document type is kept.
                    d.TipoDocumento = siglaEspecieDocumento.FirstOrDefault(x => x.Key == d.TipoDocumento).Value ?? d.TipoDocumento;
                    // Rebuilds the display form from the first mask-width stripped characters, a
                    // hyphen and the next character, so "12345678-9" stays "12345678-9"; a shorter
                    // value throws in Substring.
                    d.NossoNumero = d.NossoNumero.NoSimbols().Substring(0, LayoutBancario.PropriedadeDaLicenca.NossoNumeroMascara.NoSimbols().Length) + "-" + d.NossoNumero.NoSimbols().Substring(LayoutBancario.PropriedadeDaLicenca.NossoNumeroMascara.NoSimbols().Length, 1);
                });

                // The carnê path runs only when carnê printing is on and the modality isn't Pix;
                // otherwise the configured boleto layout and its stream are used.
                if (ContaCorrenteCobranca.EhImpressaoCarne && ContaCorrenteCobranca.ModalidadeDeCobranca != ModalidadeDeBoletoEnum.Pix)
                {
                    stpImps = PrepararEImprimirCarnes(documentosCobranca, implBoleto);
                }
                else
                {
                    stpImps = implBoleto.ObterBoletoParaImpressao(documentosCobranca, ContaCorrenteCobranca.LayoutDeBoleto, ContaCorrenteCobranca.LayoutDeBoletoStream);
                }
            }
            return stpImps;
        }
    }
}
