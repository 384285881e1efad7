/*
 * Fills in slip data for the FitBank API layout and renders the slips. CalcularBoleto gives every
 * document the fixed bank number 341 with a mod-11 digit and the account's carteira, creates or
 * recomputes the nosso número, then builds the barcode and, from it, the digitable line. Both
 * rebuild the free field, which first normalises a short nosso número that has no check digit;
 * that step writes back to the document and is skipped once the number holds '-'. Unlike the Banco
 * Fibra processor, the account's last nosso número is not updated here.
 */
using System.Collections.Generic;
using MeldeVel.Infra.Tipos.Extensoes;
using MeldeVel.Infra.Arquivos.ModulosDeCalculos;
using System.IO;

namespace MeldeVel.Infra.Arquivos.CobrancaBancaria.BancoFitBank.ApiV10
{
    public class BancoFitBankProcessarApi : BaseProcessadorDeBoleto
    {
        private readonly ModuloCalculo _moduloDeCalculo;
        public BancoFitBankProcessarApi()
        {
            LayoutsBancario = new List<ILayoutDeCobranca> { new BancoFitBankCobApiLayout() };
            _moduloDeCalculo = new ModuloCalculo();
        }

        public override void CalcularBoleto(List<DocumentoCobranca> documentosCobranca)
        {
            // The bank number is fixed, not read from the documents: '341' plus '-' and its mod-11
            // digit.
            var numBanco = CalculaDigitoDoBancoEObterNumero("341");

            foreach (var documento in documentosCobranca)
            {
                documento.NumeroBanco = numBanco;
                documento.Carteira = ContaCorrenteCobranca.Carteira.Codigo;
                if (string.IsNullOrEmpty(documento.NossoNumero?.Trim()))
                {
                    documento.NossoNumero =
                        CalcularNossoNumero(documento);
                }
                else if (documento.RecalcularNossoNumero)
                {
                    // Recomputed only on request; the digit is computed over the whole stored
                    // value and appended after '-'.
                    documento.NossoNumero = CalcularNossoNumero(documento, documento.NossoNumero);
                }
                // Carteira must be set first, since the free field reads documento.Carteira; the
                // barcode must precede the digitable line, which copies from it.
                documento.CodigoDeBarras = CalcularCodigoBarras(documento);
                documento.LinhaDigitavel = CalcularLinhaDigitável(documento);
            }
        }

        private string CalcularCodigoBarras(DocumentoCobranca documento)
        {
            var numeroDoBanco = documento.NumeroBanco.Split('-')[0];
            var moeda = 9;
            var valorBoleto = documento.ValorDocumento;
            var fatorVencimento = _moduloDeCalculo.CalculaFatorVencimento(documento.DataVencimento);
            var valorBoletoFormatado =
                valorBoleto.ToString("N2").RemoveCharacter(",.", "").PadLeft(10, '0');
            var campoLivre = ObterCampoLivreDoParaCodigoDeBarras(documento);

            var codigoDeBarrasSemDigito = numeroDoBanco + moeda + fatorVencimento + valorBoletoFormatado + campoLivre;
            // The digit comes straight from CalculaDigitoModulo11 and is inserted at position 4;
            // Substring(4, 39) needs 43 characters, so the free field must have 25.
            var digito = _moduloDeCalculo.CalculaDigitoModulo11(codigoDeBarrasSemDigito);
            var codigoDeBarrasComDigito = codigoDeBarrasSemDigito.Substring(0, 4) + digito + codigoDeBarrasSemDigito.Substring(4, 39);
            return codigoDeBarrasComDigito;
        }

        private string ObterCampoLivreDoParaCodigoDeBarras(DocumentoCobranca documento)
        {
            RecalcularNossoNumeroSemDv(documento);
            var propriedadeDaLicenca = LayoutBancario.PropriedadeDaLicenca;
            var agenciaDotNet =
                documento.ContaCorrenteCedente.NumeroDaAgencia.Split('-')[0];
            var carteira = documento.Carteira;

            var contaCedente = documento.ContaCorrenteCedente.NumeroDaConta + documento.ContaCorrenteCedente.DigitoVerificadorDaConta;
            var num = documento.NossoNumero?.NoSimbols();

            // Nothing is padded here, so widths come from stored values, e.g. carteira 109 (3) +
            // '00000123-d' without symbols (9) + agency (4) + account with digit (6) + '000' = 25,
            // the width the slicing in the callers needs.
            var campoLivre = carteira + num + agenciaDotNet + contaCedente + "000";
            return campoLivre;
        }

        private void RecalcularNossoNumeroSemDv(DocumentoCobranca documento)
        {
            var propriedadeDaLicenca = LayoutBancario.PropriedadeDaLicenca;
            // Skips blank numbers, numbers with more than 7 significant digits (mask length 8
            // minus one) and numbers that already hold '-'.
            if ((string.IsNullOrEmpty(documento.NossoNumero) ||
                 documento.NossoNumero.RemovaSimbolos()?.TrimStart('0').Length > (propriedadeDaLicenca.NossoNumeroMascara.Length - 1)
                 || documento.NossoNumero.Contains("-")))
            {
                return;
            }

            // E.g. '123' becomes '00000123' and then '00000123-d'; that '-' makes the second call,
            // from the digitable line, return early.
            var nossoNumeroSemDv = documento.NossoNumero.RemovaSimbolos().TrimStart('0').PadLeft(propriedadeDaLicenca.NossoNumeroMascara.Length, '0');
            documento.NossoNumero = CalcularNossoNumero(documento, nossoNumeroSemDv);
        }

        private string CalcularLinhaDigitável(DocumentoCobranca documento)
        {
            var campoLivre = ObterCampoLivreDoParaCodigoDeBarras(documento);
            var numeroDoBanco = documento.NumeroBanco.Split('-')[0];
            var moeda = 9;
            var primeiraLinha = numeroDoBanco + moeda + campoLivre.Substring(0, 5);
            var primeiroDigito = _moduloDeCalculo.CalculaDigitoModulo10(primeiraLinha, true);
            var segundaLinha = campoLivre.Substring(5, 10);
            var segundoDigito = _moduloDeCalculo.CalculaDigitoModulo10(segundaLinha, true);
            var terceiraLinha = campoLivre.Substring(15, 10);
            var terceiroDigito = _moduloDeCalculo.CalculaDigitoModulo10(terceiraLinha, true);
            var quartoDigito = documento.CodigoDeBarras.Substring(4, 1);
            var ultimos14Digitos = documento.CodigoDeBarras.Substring(5, 14);
            var linhaDigitavel = primeiraLinha.Substring(0, 5) + "." + primeiraLinha.Substring(5, 4) + primeiroDigito;
            linhaDigitavel = linhaDigitavel + " " + segundaLinha.Substring(0, 5) + "." + segundaLinha.Substring(5, 5) + segundoDigito;
            linhaDigitavel = linhaDigitavel + " " + terceiraLinha.Substring(0, 5) + "." + terceiraLinha.Substring(5, 5) + terceiroDigito;
            linhaDigitavel = linhaDigitavel + " " + quartoDigito;
            linhaDigitavel = linhaDigitavel + " " + ultimos14Digitos;
            return linhaDigitavel;
        }

        private string CalculaDigitoDoBancoEObterNumero(string numeroBanco)
        {
            // Null or empty input is returned unchanged; otherwise '-' and the mod-11 digit of the
            // part before any '-' are appended.
            return string.IsNullOrEmpty(numeroBanco) ? numeroBanco : numeroBanco + "-" + _moduloDeCalculo.CalculaDigitoModulo11(numeroBanco.Split('-')[0]).To<string>();
        }
        public string CalcularNossoNumero(DocumentoCobranca documento, string nossoNumeroParaCalcular = null)
        {
            var propriedadeDaLicenca = LayoutBancario.PropriedadeDaLicenca;
            // Without a number given, ObterProximoNossoNumero(0) supplies one; the account's last
            // number is not updated here.
            var numeroDoDocumento = nossoNumeroParaCalcular ?? ObterProximoNossoNumero(0);
            var agenciaDotNet =
                documento.ContaCorrenteCedente.NumeroDaAgencia.Split('-')[0];
            var contaDotNet = documento.ContaCorrenteCedente.NumeroDaConta.Split('-')[0];
            agenciaDotNet = agenciaDotNet.PadLeft(propriedadeDaLicenca.AgenciaMascara.Split('-')[0].Length, '0');
            contaDotNet = contaDotNet.PadLeft(propriedadeDaLicenca.ContaMascara.Split('-')[0].Length, '0');
            var carteira = ContaCorrenteCobranca.Carteira.Codigo.PadLeft(3, '0');


            // Mask widths are 0, so agency and account before '-' enter unpadded, e.g. '1234' +
            // '56789' + '109' + '00000123' feeds the mod-10 digit; only 'number-digit' is
            // returned.
            var campoLivre = agenciaDotNet + contaDotNet + carteira + numeroDoDocumento;

            var digitoVerif = _moduloDeCalculo.CalculaDigitoModulo10(campoLivre, true);

            return numeroDoDocumento + "-" + digitoVerif;
        }

        public override Dictionary<DocumentoCobranca, MemoryStream> ObterBoletoParaImpressao(List<DocumentoCobranca> documentosCobranca)
        {
            using var boleto = new ImpressaoBoleto();
            // No field adjustments are made before printing, unlike the Banco Fibra processor.
            CalcularBoleto(documentosCobranca);
            return boleto.ObterBoletoParaImpressao(documentosCobranca, ContaCorrenteCobranca.LayoutDeBoleto,
                                                   ContaCorrenteCobranca.LayoutDeBoletoStream);
        }
    }
}
