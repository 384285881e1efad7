/*
 * Computes the boleto fields for bank 246 documents and passes them on for printing.
 * CalcularBoleto adds the check digit to the bank number, fills in a nosso número when missing,
 * then builds the barcode and, from it, the linha digitável, so the barcode must be set first.
 * Both read the same free field, which is built from agency, carteira, the account's Operação
 * value and the nosso número and sized by the license property masks. ObterBoletoParaImpressao
 * runs that calculation before it adjusts discount and document type for printing.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using MeldeVel.Infra.Arquivos.ModulosDeCalculos;
using MeldeVel.Infra.Tipos.Extensoes;

namespace MeldeVel.Infra.Arquivos.CobrancaBancaria.BancoAbc.Cnab240
{
    public class BancoAbcCob240ProcessarBoleto : BaseProcessadorDeBoleto
    {
        private readonly ModuloCalculo _moduloDeCalculo;
        public BancoAbcCob240ProcessarBoleto()
        {
            LayoutsBancario = new List<ILayoutDeCobranca>
            {
                new BancoAbcCob240Layout()
            };
            _moduloDeCalculo = new ModuloCalculo();
        }

        public override void CalcularBoleto(List<DocumentoCobranca> documentosCobranca)
        {
            // The bank number of the first document is used for the whole batch. An empty list
            // gives null here, and the loop then does nothing.
            var numeroBanco = CalculaDigitoDoBancoEObterNumero(documentosCobranca.FirstOrDefault()?.NumeroBanco);

            foreach (var documento in documentosCobranca)
            {
                documento.NumeroBanco = numeroBanco;
                documento.Carteira = ContaCorrenteCobranca.Carteira.Codigo;

                // Only blank nosso números are generated and existing ones are kept.
                // UltimoNossoNumero then gets the first NossoNumeroMascara.Length characters (ten)
                // of the new value.
                if (string.IsNullOrEmpty(documento.NossoNumero?.Trim()))
                {
                    documento.NossoNumero = CalcularNossoNumero(documento);
                    ContaCorrenteCobranca.UltimoNossoNumero = documento.NossoNumero.Substring(0, LayoutBancario.PropriedadeDaLicenca.NossoNumeroMascara.Length);
                }

                documento.CodigoDeBarras = CalcularCodigoBarras(documento);
                documento.LinhaDigitavel = CalcularLinhaDigitável(documento);
            }
        }

        /// <summary>
        /// Example: "246" and "246-x" both become "246-" plus the modulo 11 digit of "246". Null or
        /// empty is returned unchanged.
        /// </summary>
        private string CalculaDigitoDoBancoEObterNumero(string numeroBanco)
        {
            return string.IsNullOrEmpty(numeroBanco)
                ? numeroBanco
                : numeroBanco + "-" + _moduloDeCalculo.CalculaDigitoModulo11(numeroBanco.Split('-')[0]).To<string>(); ;
        }

        private string CalcularCodigoBarras(DocumentoCobranca documento)
        {
            var numeroBanco = documento.NumeroBanco.Split('-')[0];

            var codigoDaMoeda = 9;
            var fatorDeVencimento = _moduloDeCalculo.CalculaFatorVencimento(documento.DataVencimento);

            // Example: 1234.5 formats as "1,234.50" or "1.234,50", depending on culture. Removing
            // both separators gives "123450", which is padded to "0000123450".
            var valorDocumento = documento.ValorDocumento.ToString("N2").RemoveCharacter(",.").PadLeft(10, '0');

            var campoLivre = ObterCampoLivreDoParaCodigoDeBarras(documento);

            var codigoDeBarras = numeroBanco +
                                 codigoDaMoeda +
                                 fatorDeVencimento +
                                 valorDocumento +
                                 campoLivre;

            // The digit is computed over the barcode without it and then spliced in at index 4.
            // Substring(4, 39) needs exactly 43 characters, so bank, currency, due-date factor,
            // value and free field must add up to 43.
            var digitoModulo11 = _moduloDeCalculo.CalculaDigitoModulo11(codigoDeBarras);

            var codigoDeBarrasComDigitoMod11 = codigoDeBarras.Substring(0, 4) + digitoModulo11 + codigoDeBarras.Substring(4, 39);
            return codigoDeBarrasComDigitoMod11;
        }

        private string ObterCampoLivreDoParaCodigoDeBarras(DocumentoCobranca documento)
        {
            var propriedadeDaLicenca = LayoutBancario.PropriedadeDaLicenca;

            // Only the agency digits before '-' are used, fitted to the four positions of the mask
            // part before '-': "12" becomes "0012" and "12345" is cut to "1234".
            var agencia = documento.ContaCorrenteCedente.NumeroDaAgencia
                .Split('-')[0]
                .PadLeft(propriedadeDaLicenca.AgenciaMascara.Split('-')[0].Length, '0')
                .Substring(0, propriedadeDaLicenca.AgenciaMascara.Split('-')[0].Length);

            var carteira = documento.Carteira.PadLeft(3, '0');

            // The Operação value comes from the collection account, not from the document. It is
            // padded or cut to the length of its mask with symbols removed.
            var outraInformacao1 = this.ContaCorrenteCobranca.OutrasInformacoes1?.NoSimbols().PadLeft(propriedadeDaLicenca.OutrasInformacao1Mascara.NoSimbols().Length, '0')
                .Substring(0, propriedadeDaLicenca.OutrasInformacao1Mascara.NoSimbols().Length);

            var numeroNossoNumeroComDigitoMod11 = documento.NossoNumero?.NoSimbols();

            var campoLivre = agencia + carteira + outraInformacao1 + numeroNossoNumeroComDigitoMod11;
            return campoLivre;
        }

        private string CalcularLinhaDigitável(DocumentoCobranca documento)
        {
            var campoLivre = ObterCampoLivreDoParaCodigoDeBarras(documento);
            var numeroBanco = documento.NumeroBanco.Split('-')[0];
            var moeda = 9;

            // The free field is split into 5, 10 and 10 characters across three groups, each
            // followed by its modulo 10 digit, so it needs at least 25 characters. The first group
            // also carries bank and currency and is shown as 5 and 4 characters.
            var primeiraParteLinhaDigitavel = numeroBanco + moeda + campoLivre.Substring(0, 5);
            var primeiraParteLinhaDigitavelModulo10 = _moduloDeCalculo.CalculaDigitoModulo10(primeiraParteLinhaDigitavel, true);

            var segundaParteLinhaDigitavel = campoLivre.Substring(5, 10);
            var segundaParteLinhaDigitavelModulo10 = _moduloDeCalculo.CalculaDigitoModulo10(segundaParteLinhaDigitavel, true);

            var terceiraParteLinhaDigitavel = campoLivre.Substring(15, 10);
            var terceiraParteLinhaDigitavelModulo10 = _moduloDeCalculo.CalculaDigitoModulo10(terceiraParteLinhaDigitavel, true);

            // Index 4 holds the modulo 11 digit that CalcularBoleto spliced into the barcode, and
            // the next 14 characters form the last group, so CodigoDeBarras must already be set.
            var campoGeralLivre = documento.CodigoDeBarras.Substring(4, 1);

            var campoFatorDeValoreEDataDeVencimento = documento.CodigoDeBarras.Substring(5, 14);

            var linhaDigitavel = primeiraParteLinhaDigitavel.Substring(0, 5) + "." + primeiraParteLinhaDigitavel.Substring(5, 4) + primeiraParteLinhaDigitavelModulo10;
            linhaDigitavel += " " + segundaParteLinhaDigitavel.Substring(0, 5) + "." + segundaParteLinhaDigitavel.Substring(5, 5) + segundaParteLinhaDigitavelModulo10;
            linhaDigitavel += " " + terceiraParteLinhaDigitavel.Substring(0, 5) + "." + terceiraParteLinhaDigitavel.Substring(5, 5) + terceiraParteLinhaDigitavelModulo10;
            linhaDigitavel += " " + campoGeralLivre;
            linhaDigitavel += " " + campoFatorDeValoreEDataDeVencimento;

            return linhaDigitavel;
        }

        private string CalcularNossoNumero(DocumentoCobranca documento)
        {
            // The check digit covers agency (padded to four digits but not cut), carteira and
            // sequence, but only "sequence-digit" is returned.
            var sequencial = ObterProximoNossoNumero(0);
            var propriedadeDaLicenca = LayoutBancario.PropriedadeDaLicenca;

            var agencia = documento.ContaCorrenteCedente.NumeroDaAgencia.Split('-')[0];
            agencia = agencia.PadLeft(propriedadeDaLicenca.AgenciaMascara.Split('-')[0].Length, '0');

            var carteira = this.ContaCorrenteCobranca.Carteira.Codigo.PadLeft(3, '0');

            var nossoNumeroCompletoParaDigitoVerificador = agencia + carteira + sequencial;

            var digitoVerificador = _moduloDeCalculo.CalculaDigitoModulo10(nossoNumeroCompletoParaDigitoVerificador, true);

            return $"{sequencial}-{digitoVerificador}";
        }
        public override Dictionary<DocumentoCobranca, MemoryStream> ObterBoletoParaImpressao(List<DocumentoCobranca> documentosCobranca)
        {
            using (var impressaoBoleto = new ImpressaoBoleto())
            {
                CalcularBoleto(documentosCobranca);
                var siglaEspecieDocumento = LayoutBancario.ObterSiglaEspeciesDeDocumentos();

                documentosCobranca.ForEach(d =>
                {
                    if (d.DescontoFinanceiro > 0)
                    {
                        d.ValorDesconto = d.DescontoFinanceiro;
                    }
                    // Document type codes found in the sigla table are replaced by their sigla. An
                    // unknown code yields the default pair's null Value, so the original code is
                    // kept.
                    d.TipoDocumento = siglaEspecieDocumento.FirstOrDefault(x => x.Key == d.TipoDocumento).Value ?? d.TipoDocumento;
                });
                return impressaoBoleto.ObterBoletoParaImpressao(documentosCobranca, ContaCorrenteCobranca.LayoutDeBoleto, ContaCorrenteCobranca.LayoutDeBoletoStream);
            }
        }
    }
}
