/*
 * Computes the bank fields of each boleto and prepares documents for printing. CalcularBoleto
 * gives every document the bank number with its check digit, issues a nosso número where one is
 * blank, then builds the barcode and, from it, the digitable line. Both reuse one campo livre
 * built from agency, carteira, nosso número and account. Widths come from the license masks read
 * through LayoutBancario.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using MeldeVel.Infra.Arquivos.CobrancaBancaria.BancoMiradex.Cnab400;
using MeldeVel.Infra.Arquivos.ModulosDeCalculos;
using MeldeVel.Infra.Tipos.Extensoes;

namespace MeldeVel.Infra.Arquivos.CobrancaBancaria.BancoMiradex
{
    public class BancoMiradexProcessarBoleto : BaseProcessadorDeBoleto
    {
        private readonly ModuloCalculo _moduloDeCalculo;
      

        private const int Zero = 0;
        private const int NumeroUm = 1;
        private const int NumeroOnze = 11;

        public BancoMiradexProcessarBoleto()
        {
            LayoutsBancario = new List<ILayoutDeCobranca>
            {
                new BancoMiradexCob400Layout(),
            };
            _moduloDeCalculo = new ModuloCalculo();
        }

        public override void CalcularBoleto(List<DocumentoCobranca> documentosCobranca)
        {
            // Every document gets the first document's bank number; an empty list gives null and
            // the loop does nothing.
            var numeroBanco = documentosCobranca.FirstOrDefault()?.NumeroBanco;
            var banco = CalculaDigitoDoBancoEObterNumero(numeroBanco);
            foreach (var documento in documentosCobranca)
            {
                documento.NumeroBanco = banco;
                if (string.IsNullOrEmpty(documento.NossoNumero?.Trim()))
                {
                    documento.NossoNumero = CalcularNossoNumero(documento);
                    // Keeps only the mask's 11 leading characters, dropping the check digit, so
                    // the stored last number is the bare sequence.
                    ContaCorrenteCobranca.UltimoNossoNumero = documento.NossoNumero.NoSimbols().Substring(0, LayoutBancario.PropriedadeDaLicenca.NossoNumeroMascara.NoSimbols().Length);
                }
                // The barcode must be set before the digitable line, which copies its check digit
                // and value positions.
                documento.CodigoDeBarras = CalcularCodigoBarras(documento);
                documento.LinhaDigitavel = CalcularLinhaDigitável(documento);

            }
        }

        private string CalculaDigitoDoBancoEObterNumero(string numeroBanco)
        {
            // Drops any suffix after '-' and appends a fresh modulo 11 digit, so "712" and "712-x"
            // both become "712-" plus the computed digit; null or empty passes through unchanged.
            return string.IsNullOrEmpty(numeroBanco) ? numeroBanco : $"{numeroBanco.Split('-')[0]}-{_moduloDeCalculo.CalculaDigitoModulo11(numeroBanco.Split('-')[0]).To<string>()}";
        }

        private string CalcularCodigoBarras(DocumentoCobranca documento)
        {
            var numeroBanco = documento.NumeroBanco.Split('-')[0];
            var codigoMoeda = 9;
            var valor = documento.ValorDocumento;
            var fatorVencimento = _moduloDeCalculo.CalculaFatorVencimento(documento.DataVencimento);
            // Two decimals with separators removed, left-padded to 10 digits: 1234.5 becomes
            // 123450 and then 0000123450.
            var valorFormatado = valor.ToString("N2").RemoveCharacter(",.", "").PadLeft(10, '0');
            var campoLivre = ObterCampoLivreDoParaCodigoDeBarras(documento);
            var codigoDeBarrasSemDv = $"{numeroBanco}{codigoMoeda}{fatorVencimento}{valorFormatado}{campoLivre}";
            var resto = _moduloDeCalculo.ObterRestoDoCalculoModulo11(codigoDeBarrasSemDv, NumeroUm);

            // Remainders 0, 1 and 10 give check digit 1; any other gives 11 minus the remainder,
            // e.g. 4 gives 7.
            var listaRestosParaDvP = new List<string> { Zero.ToString(), NumeroUm.ToString(), "10" };
            var dv = listaRestosParaDvP.Contains(resto.ToString())
                ? NumeroUm.ToString()
                : (NumeroOnze - resto).ToString();

            // The check digit goes in at position 4, after bank code and currency digit; taking 39
            // characters after it needs the unchecked string to be at least 43 long.
            var codigoDeBarras = $"{codigoDeBarrasSemDv.Substring(0, 4)}{dv}{codigoDeBarrasSemDv.Substring(4, 39)}";
            return codigoDeBarras;
        }

        private string ObterCampoLivreDoParaCodigoDeBarras(DocumentoCobranca documento)
        {
            var layout = LayoutBancario.PropriedadeDaLicenca;
            var tamanhoMascaraAgencia = layout.AgenciaMascara.NoSimbols().Length - 1;
            // Agency is cut to the mask digits minus its check digit (5), then normalised to 4:
            // "0123-4" gives 00123 and then 0123, while 12345 keeps only 1234.
            var agencia = documento.ContaCorrenteCedente.NumeroDaAgencia.Split('-')[0].PadLeft(tamanhoMascaraAgencia, '0').Substring(0, tamanhoMascaraAgencia);
            agencia = agencia.TrimStart('0').PadLeft(4, '0').Substring(0, 4);
            var carteira = documento.Carteira;
            var tamanhoMascaraConta = layout.ContaMascara.NoSimbols().Length - 1;
            // Account without its check digit, padded or cut to 7 digits: "12345-6" gives 0012345.
            var conta = documento.ContaCorrenteCedente.NumeroDaConta.Split('-')[0].TrimStart('0').PadLeft(tamanhoMascaraConta, '0').Substring(0, tamanhoMascaraConta);
            var nossoNumeroLimpo = documento.NossoNumero.Split('-')[0].PadLeft(layout.NossoNumeroMascara.NoSimbols().Length, '0').Substring(0, layout.NossoNumeroMascara.NoSimbols().Length);

            var convenio = Zero.ToString();
            // Agency 4, nosso número 11, account 7 and convenio 1 make 23 characters, so a
            // 2-character carteira yields the 25 that the digitable line slices.
            var campoLivre = $"{agencia}{carteira}{nossoNumeroLimpo}{conta}{convenio}";
            return campoLivre;
        }

        private string CalcularLinhaDigitável(DocumentoCobranca documento)
        {
            var campoLivre = ObterCampoLivreDoParaCodigoDeBarras(documento);
            var numeroBanco = documento.NumeroBanco.Split('-')[0];
            var numeroMoeda = NumeroOnze - 2;
            var campo1 = $"{numeroBanco}{numeroMoeda}{campoLivre.Substring(0, 5)}";
            var dv1 = _moduloDeCalculo.CalculaDigitoModulo10(campo1, true);

            var campo2 = campoLivre.Substring(5, 10);
            var dv2 = _moduloDeCalculo.CalculaDigitoModulo10(campo2, true);

            var campo3 = campoLivre.Substring(15, 10);
            var dv3 = _moduloDeCalculo.CalculaDigitoModulo10(campo3, true);
            // Reads the barcode's general check digit and the 14 characters after it, so
            // CodigoDeBarras has to be set first.
            var dv4 = documento.CodigoDeBarras.Substring(4, 1);
            var campoValor = documento.CodigoDeBarras.Substring(5, 14);

            var linhaDigitavelFormatada =
                $"{campo1.Substring(0, 5)}.{campo1.Substring(5, 4)}{dv1}";
            linhaDigitavelFormatada += $" {campo2.Substring(0, 5)}.{campo2.Substring(5, 5)}{dv2}";
            linhaDigitavelFormatada += $" {campo3.Substring(0, 5)}.{campo3.Substring(5, 5)}{dv3}";
            linhaDigitavelFormatada += $" {dv4}";
            linhaDigitavelFormatada += $" {campoValor}";
            return linhaDigitavelFormatada;
        }

        public string CalcularNossoNumero(DocumentoCobranca documento, string proxNossoNumero = null)
        {
            var numeroSequencial = proxNossoNumero ?? ObterProximoNossoNumero(0);
            var carteira = documento.Carteira.PadLeft(2, '0');
            var cadeia = $"{carteira}{numeroSequencial}";
            var resto = _moduloDeCalculo.ObterRestoDoCalculoModulo11Base7(cadeia, NumeroUm);

            // Remainder 0 gives digit 0, remainder 1 gives the letter P, otherwise 11 minus the
            // remainder: 3 gives 8.
            var dv = resto == 0 ? resto.ToString() : resto == 1 ? "P" : (NumeroOnze - resto).ToString();
            var nossoNumero = $"{numeroSequencial}-{dv}";
            return nossoNumero;
        }

        public override Dictionary<DocumentoCobranca, MemoryStream> ObterBoletoParaImpressao(List<DocumentoCobranca> documentosCobranca)
        {
            int mascaraNossoNumero = LayoutBancario.PropriedadeDaLicenca.NossoNumeroMascara.Length;
            using (var impressaoBoleto = new ImpressaoBoleto())
            {
                // Runs before the edits below, so whatever it computes sees the documents as they
                // were passed in.
                ContaCorrenteCobranca.CalcularBoleto(documentosCobranca);
                var siglaEspecieDocumento = LayoutBancario.ObterSiglaEspeciesDeDocumentos();
                
                documentosCobranca.ForEach(d =>
                {
                    if(d.DescontoFinanceiro > 0)
                    {
                        d.ValorDesconto = d.DescontoFinanceiro;
                    }
                    // Replaces the type with its sigla when the key is listed; an unknown key
                    // yields a default pair whose null Value keeps the original.
                    d.TipoDocumento =
                        siglaEspecieDocumento.FirstOrDefault(x => x.Key == d.TipoDocumento).Value ?? d.TipoDocumento;
                    d.ContaCorrenteCedente.NumeroDaAgencia =
                        d.ContaCorrenteCedente.NumeroDaAgencia.TrimStart('0').PadLeft(4, '0');
                    // Splits the stripped number into the mask's 11 characters, '-', and the 12th;
                    // a null NossoNumero becomes just "-", and fewer than 12 characters makes
                    // Substring throw.
                    var nossoNumeroStr = d.NossoNumero?.NoSimbols()?.Substring(0, mascaraNossoNumero) + "-" + d.NossoNumero?.NoSimbols().Substring(mascaraNossoNumero, 1);
                    d.NossoNumero = nossoNumeroStr;
                });

                return impressaoBoleto.ObterBoletoParaImpressao(documentosCobranca,
                    ContaCorrenteCobranca.LayoutDeBoleto, ContaCorrenteCobranca.LayoutDeBoletoStream);
            }
        }
    }
}
