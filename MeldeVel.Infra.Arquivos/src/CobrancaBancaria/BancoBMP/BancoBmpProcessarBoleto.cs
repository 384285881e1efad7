/*
 * Builds the barcode, the typed line and the nosso número for this bank's slips, and prepares
 * documents for printing. CalcularBoleto walks the documents: it stamps each one with the bank
 * number plus its check digit and with the account's carteira, draws a nosso número when none is
 * set, then derives the barcode and, from it, the typed line. Both are built from the same
 * 25-character free field, assembled from the masks in LayoutBancario.PropriedadeDaLicenca, so
 * changing a mask moves every position after it. ObterBoletoParaImpressao recalculates through
 * ContaCorrenteCobranca, reformats fields for display and hands the list to ImpressaoBoleto.
 */
using MeldeVel.Infra.Arquivos.CobrancaBancaria.Enums;
using MeldeVel.Infra.Arquivos.ModulosDeCalculos;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using MeldeVel.Infra.Tipos.Extensoes;

namespace MeldeVel.Infra.Arquivos.CobrancaBancaria.BancoBMP
{
    public class BancoBmpProcessarBoleto : BaseProcessadorDeBoleto
    {
        private readonly ModuloCalculo _moduloDeCalculo;
        private const int Zero = 0;
        private const int NumeroUm = 1;
        private const int NumeroOnze = 11;

        /// <summary>
        /// Registers the CNAB 400 layout as this processor's only layout; the shared ModuloCalculo
        /// does all the modulo 10 and modulo 11 arithmetic below.
        /// </summary>
        public BancoBmpProcessarBoleto()
        {
            LayoutsBancario = new List<ILayoutDeCobranca> { new Cnab400.BancoBmpCob400Layout() };
            _moduloDeCalculo = new ModuloCalculo();
        }

        #region Calcular numeração do Boleto

        public override void CalcularBoleto(List<DocumentoCobranca> documentosCobranca)
        {
            // The first document's bank number, with its modulo 11 digit appended, is applied to
            // every document; an empty list gives null here and the loop does nothing.
            var numeroBanco = CalculaDigitoDoBancoEObterNumero(documentosCobranca.FirstOrDefault()?.NumeroBanco);

            foreach (var documento in documentosCobranca)
            {
                documento.NumeroBanco = numeroBanco;
                documento.Carteira = this.ContaCorrenteCobranca.Carteira.Codigo; 

                // Only blank nosso números are generated; UltimoNossoNumero then keeps the first
                // 11 characters of the symbol-free result, the mask's digit count, which leaves
                // out the check digit.
                if (string.IsNullOrEmpty(documento.NossoNumero?.Trim()))
                {
                    documento.NossoNumero = CalcularNossoNumero();
                    this.ContaCorrenteCobranca.UltimoNossoNumero = documento.NossoNumero.NoSimbols()
                        .Substring(0, LayoutBancario.PropriedadeDaLicenca.NossoNumeroMascara.NoSimbols().Length);
                }
                
                // The barcode must be set first, because CalcularLinhaDigitável reads its DAC and
                // its due-date and value digits.
                documento.CodigoDeBarras = CalcularCodigoBarras(documento);
                documento.LinhaDigitavel = CalcularLinhaDigitável(documento);
            }
        }


        private String CalculaDigitoDoBancoEObterNumero(string numeroBanco)
        {
            // Null or empty input is returned unchanged; otherwise the modulo 11 digit of the text
            // before the first hyphen is appended after a hyphen, so 274 becomes 274-d.
            return string.IsNullOrEmpty(numeroBanco) ? numeroBanco : numeroBanco+"-"+ _moduloDeCalculo.CalculaDigitoModulo11(numeroBanco.Split('-')[0]).To<string>();
        }

        private string CalcularCodigoBarras(DocumentoCobranca documento)
        {
            string campoLivre;
            string codigoCampoLivre;
            string bancoCodigo;
            string realValue;
            string allpostions;
            int fatorVencimento;
            int DAC;
            string codigoFinal;

            bancoCodigo =  documento.NumeroBanco.Split('-')[0];

            //9 = MOEDA REAL.
            int moeda = 9;

            //VALOR DO TÍTULO – 
            decimal valorDocumento = documento.ValorDocumento; 

            //FATOR DE VENCIMENTO – Informação de uso obrigatório. Fornecida na carta de instruções recebida com o Módulo Emissão Manual de Boletos para composição do Código de Barras.
            fatorVencimento = _moduloDeCalculo.CalculaFatorVencimento(documento.DataVencimento);

            //VALOR DO TÍTULO – Informação de uso obrigatório, composto por 10 posições numéricas, sem edição. 
            realValue = documento.ValorDocumento.ToString("N2").RemoveCharacter(",.","").PadLeft(10, '0'); 

            //CAMPO LIVRE - Informação de uso obrigatório pelo cliente, cuja composição e significado são delimitados pelo BMP Money Plus.
            codigoCampoLivre = ObterCampoLivreDoParaCodigoDeBarras(documento);
            campoLivre = codigoCampoLivre;

            // With a four-digit due-date factor this is 3 + 1 + 4 + 10 + 25 = 43 digits; the DAC
            // is inserted after the fourth digit to give the 44-digit barcode.
            allpostions = bancoCodigo + moeda + fatorVencimento + realValue  + campoLivre;

            int restoModulus = _moduloDeCalculo.ObterRestoDoCalculoModulo11(allpostions, NumeroUm);

            var restosInvalidos = new List<string> { Zero.ToString(), NumeroUm.ToString(), "10" };

            // Remainders 0, 1 and 10 all give a DAC of 1; any other remainder gives 11 minus it,
            // so a remainder of 4 gives 7.
            DAC = restosInvalidos.Contains(restoModulus.ToString()) ? NumeroUm.ToString().To<int>() : NumeroOnze - restoModulus;

            codigoFinal = allpostions.Substring(0, 4) + DAC + allpostions.Substring(4, 39); 

            return codigoFinal;
        }

        private String ObterCampoLivreDoParaCodigoDeBarras(DocumentoCobranca documento)
        {
            var propriedadeDaLicenca = LayoutBancario.PropriedadeDaLicenca;
            var CarentetesDagencia = propriedadeDaLicenca.AgenciaMascara.NoSimbols().Length - 1;
            // The mask lengths minus one drop the check digit, giving 4 agency digits and 7
            // account digits; only the part before the hyphen is used, so agency 12-3 becomes 0012
            // after both lines.
            string agencia = documento.ContaCorrenteCedente.NumeroDaAgencia.Split('-')[0].PadLeft(CarentetesDagencia, '0').Substring(0, CarentetesDagencia);
            agencia = agencia.TrimStart('0').PadLeft(4, '0').Substring(0,4);

            string carteira = documento.Carteira.PadLeft(2, '0');

            var CarentetesDaConta = propriedadeDaLicenca.ContaMascara.NoSimbols().Length - 1;
            var conta = documento.ContaCorrenteCedente.NumeroDaConta.Split('-')[0].TrimStart('0').PadLeft(CarentetesDaConta, '0').Substring(0, CarentetesDaConta);

            var nossoNumero = documento.NossoNumero.Split('-')[0].PadLeft(propriedadeDaLicenca.NossoNumeroMascara.NoSimbols().Length, '0').Substring(0, propriedadeDaLicenca.NossoNumeroMascara.NoSimbols().Length);

            // Free field is agency 4, carteira 2, nosso número 11, account 7 and a trailing zero,
            // 25 characters when the carteira has at most two digits; the typed line slices it at
            // 5, 15 and 25.
            return agencia + carteira + nossoNumero + conta + Zero;
        }

        private String CalcularLinhaDigitável(DocumentoCobranca documento)
        {
            string novoCampoLivre;

            // Composição do Campo 1
            //TOMAR          POSIÇÃO
            //ID Banco(Calc) 01 .. 03
            //Código Moeda 04 .. 04
            //Campo Livre(parcial) 20 .. 24

            string campoLivre;
            string numericoFatorVencimentoMaisNumericoValorDocumento;

            campoLivre = ObterCampoLivreDoParaCodigoDeBarras(documento);
            string bancoCodigo = documento.NumeroBanco.Split('-')[0];

            // Field 1 is the bank code, currency 9 and the first five free-field digits, nine
            // digits checked by modulo 10.
            numericoFatorVencimentoMaisNumericoValorDocumento = bancoCodigo + 9.ToString() + campoLivre.Substring(0, 5);
            int DACParteUm = _moduloDeCalculo.CalculaDigitoModulo10(numericoFatorVencimentoMaisNumericoValorDocumento, true);

            // Composição do Campo 2
            //TOMAR POSIÇÃO
            //Campo Livre 25..34
            novoCampoLivre = campoLivre.Substring(5, 10);

            //Calculo Dac do COmpo LInha2
            int DACParteDois = _moduloDeCalculo.CalculaDigitoModulo10(novoCampoLivre, true);

            // Composição do Campo 3
            //TOMAR POSIÇÃO
            //Campo Livre 35..44
            var CampoLivreTerceiroComponente = campoLivre.Substring(15, 10);
            var DACParteTres = _moduloDeCalculo.CalculaDigitoModulo10(CampoLivreTerceiroComponente, true);

            // Field 4 is the barcode DAC at index 4; field 5 is the 14 digits after it, the
            // due-date factor followed by the value.
            var CampoLivreQuartoComponente = documento.CodigoDeBarras.Substring(4, 1);
            var CampoLivreQuintoComponente = documento.CodigoDeBarras.Substring(5, 14);

            string linhaDigitavel = numericoFatorVencimentoMaisNumericoValorDocumento.Substring(0, 5) + "." + 
                                    numericoFatorVencimentoMaisNumericoValorDocumento.Substring(5, 4) + 
                                    DACParteUm;
            
            linhaDigitavel += " " + novoCampoLivre.Substring(0, 5) + "." +
                                    novoCampoLivre.Substring(5, 5) +
                                    DACParteDois;
            
            linhaDigitavel += " " + CampoLivreTerceiroComponente.Substring(0, 5) + "." +
                                    CampoLivreTerceiroComponente.Substring(5, 5) +
                                    DACParteTres;
            
            linhaDigitavel += " " + CampoLivreQuartoComponente;

            linhaDigitavel += " " + CampoLivreQuintoComponente;

            return linhaDigitavel;
        }

        private string CalcularNossoNumero()
        {
            var sequencial = ObterProximoNossoNumero(0);

            var carteira = this.ContaCorrenteCobranca.Carteira.Codigo.PadLeft(2,'0');

            var nossoNumero = carteira+sequencial;
            // The check digit comes from the base-7 modulo 11 remainder of carteira plus sequence:
            // remainder 0 gives 0, remainder 1 gives P and any other gives 11 minus it, so
            // remainder 3 gives 8. The returned value holds only sequence and digit, not the
            // carteira.
            var dac = _moduloDeCalculo.ObterRestoDoCalculoModulo11Base7(nossoNumero, NumeroUm);
            string digito;
            if (dac == Zero)
                digito = Zero.To<string>();
            else if (dac == NumeroUm)
                digito = "P";
            else
                digito = (NumeroOnze - dac).ToString();
 
            return sequencial+"-"+digito;
        }

        #endregion

        #region Obter Boleto Para Impressão

        public override Dictionary<DocumentoCobranca, MemoryStream> ObterBoletoParaImpressao(List<DocumentoCobranca> documentosCobranca)
        {
            // The mask has no symbols, so this is 11, the length used to split the nosso número
            // for display.
            int mascaraNossoNumero = LayoutBancario.PropriedadeDaLicenca.NossoNumeroMascara.Length;

            using (var impressaoBoleto = new ImpressaoBoleto())
            {
                ContaCorrenteCobranca.CalcularBoleto(documentosCobranca);

                var siglaEspecieDocumento = LayoutBancario.ObterSiglaEspeciesDeDocumentos();
                documentosCobranca.ForEach((d) =>
                {
                    if (d.DescontoFinanceiro > 0)
                    {
                        d.ValorDesconto = d.DescontoFinanceiro;
                    }
                    // When no sigla matches, FirstOrDefault yields a pair whose Value is null and
                    // the original TipoDocumento is kept.
                    d.TipoDocumento = siglaEspecieDocumento.FirstOrDefault(x => x.Key == d.TipoDocumento).Value ?? d.TipoDocumento;

                    //No preenchimento do campo correspondente à agência, deverá ser complementado com zero a esquerda
                    d.ContaCorrenteCedente.NumeroDaAgencia = d.ContaCorrenteCedente.NumeroDaAgencia.TrimStart('0').PadLeft(4, '0');

                    // Splits the symbol-free nosso número into its first 11 characters and the one
                    // after, so 12345678901P is shown as 12345678901-P.
                    d.NossoNumero = $"{d.NossoNumero?.NoSimbols()?.Substring(0, mascaraNossoNumero)}" + "-" + $"{d.NossoNumero?.NoSimbols().Substring(mascaraNossoNumero, 1)}";
                });

                return impressaoBoleto.ObterBoletoParaImpressao(documentosCobranca, ContaCorrenteCobranca.LayoutDeBoleto, ContaCorrenteCobranca.LayoutDeBoletoStream);
            }
        }

        #endregion
    }
}
