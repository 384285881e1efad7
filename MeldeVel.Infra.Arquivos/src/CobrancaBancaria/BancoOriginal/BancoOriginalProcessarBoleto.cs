/*
 * Fills in boleto data on a list of charge documents. It normalises the bank number, gives each
 * document without one a new nosso numero, and derives the barcode and the typed line from one
 * free field built from branch, carteira, operation number and nosso numero. CalcularBoleto must
 * store the barcode before the typed line, because the typed line copies its last groups from it.
 * It also records the latest nosso numero on the shared ContaCorrenteCobranca.
 * ObterBoletoParaImpressao runs that calculation, reformats each document for printing and hands
 * the list to ImpressaoBoleto.
 */
#region Using

using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using MeldeVel.Infra.Arquivos.CobrancaBancaria.BancoOriginal.Cnab400;
using MeldeVel.Infra.Arquivos.ModulosDeCalculos;
using MeldeVel.Infra.Tipos.Extensoes;

#endregion

namespace MeldeVel.Infra.Arquivos.CobrancaBancaria.BancoOriginal
{
    public class BancoOriginalProcessarBoleto : BaseProcessadorDeBoleto
    {
        /// <summary>
        /// Used by every calculation here for the modulo 10 and modulo 11 check digits and the
        /// due-date factor.
        /// </summary>
        private readonly ModuloCalculo _moduloDeCalculo;

        public BancoOriginalProcessarBoleto()
        {
            // Only the CNAB 400 layout is registered; LayoutBancario, which the methods below read
            // for masks, is inherited.
            LayoutsBancario = new List<ILayoutDeCobranca>
            {
                new BancoOriginalCob400Layout()
            };

            _moduloDeCalculo = new ModuloCalculo();
        }

        public override void CalcularBoleto(List<DocumentoCobranca> documentosCobranca)
        {
            // Every document gets the bank number derived from the first one; an empty list gives
            // null and the loop does nothing.
            var numeroBanco = CalculaDigitoDoBancoEObterNumero(documentosCobranca.FirstOrDefault()?.NumeroBanco);

            foreach (var documento in documentosCobranca)
            {
                documento.NumeroBanco = numeroBanco;
                documento.Carteira = ContaCorrenteCobranca.Carteira.Codigo;

                // An existing nosso numero is kept; only null, empty or whitespace-only values get
                // a new one.
                if (string.IsNullOrEmpty(documento.NossoNumero?.Trim()))
                {
                    documento.NossoNumero = CalcularNossoNumero();

                    // The stored last number is the first N characters after NoSimbols, where N is
                    // the mask length without symbols (10 for '0000000000'); a shorter value makes
                    // Substring throw.
                    var digitoNossoNumero = documento.NossoNumero.NoSimbols().Substring(0, LayoutBancario.PropriedadeDaLicenca.NossoNumeroMascara.NoSimbols().Length);

                    ContaCorrenteCobranca.UltimoNossoNumero = digitoNossoNumero;
                }


                // CalcularLinhaDigitável reads CodigoDeBarras from the document, so the barcode
                // must be stored first.
                documento.CodigoDeBarras = CalcularCodigoBarras(documento);
                documento.LinhaDigitavel = CalcularLinhaDigitável(documento);
            }
        }

        /// <summary>
        /// Keeps only the text before the first '-', so '212' and '212-x' both become 212, '-' and
        /// its modulo 11 digit; null or empty input is returned unchanged.
        /// </summary>
        private string CalculaDigitoDoBancoEObterNumero(string numeroBanco)
        {
            if (string.IsNullOrEmpty(numeroBanco))
                return numeroBanco;

            return $"{numeroBanco.Split('-')[0]}-{_moduloDeCalculo.CalculaDigitoModulo11(numeroBanco.Split('-')[0]).To<string>()}";
        }

        private string CalcularCodigoBarras(DocumentoCobranca documento)
        {
            var codigoDoBanco = documento.NumeroBanco.Split('-')[0];
            var codigoMoeda = 9;
            var valor = documento.ValorDocumento;
            var fatorVencimento = _moduloDeCalculo.CalculaFatorVencimento(documento.DataVencimento);
            // N2 gives two decimals with group separators in the current culture; once ',' and '.'
            // are removed, 1234.5 becomes 123450 and is padded to 0000123450.
            var valorDoBoleto = valor.ToString("N2").RemoveCharacter(",.").PadLeft(10, '0');
            var campoLivre = ObterCampoLivreDoParaCodigoDeBarras(documento);
            // With a 4-character due factor the parts are 3 + 1 + 4 + 10 + 25 = 43 characters,
            // which the Substring calls below need.
            var codigoDeBarra = codigoDoBanco + codigoMoeda + fatorVencimento + valorDoBoleto + campoLivre;
            var digitoVerificador = _moduloDeCalculo.CalculaDigitoModulo11(codigoDeBarra);

            // The check digit, computed over the 43 characters, is inserted at index 4 after bank
            // and currency, giving 44 characters.
            var codigo = codigoDeBarra.Substring(0, 4) + digitoVerificador + codigoDeBarra.Substring(4, 39);
            return codigo;
        }

        private string ObterCampoLivreDoParaCodigoDeBarras(DocumentoCobranca documento)
        {
            var mascaras = LayoutBancario.PropriedadeDaLicenca;

            // The operation number is padded to the mask length and cut to it, so '123' becomes
            // '0000123' and a longer value keeps its first 7 characters.
            var numeroDaOperacao = ContaCorrenteCobranca.OutrasInformacoes1.Trim().PadLeft(mascaras.OutrasInformacao1Mascara.Length, '0').Substring(0, mascaras.OutrasInformacao1Mascara.Length);
            // Takes the branch digits before '-' and pads or cuts them to 4, so '123-4' gives
            // '0123'.
            var codigoAgencia = documento.ContaCorrenteCedente.NumeroDaAgencia.Split('-')[0].PadLeft(4, '0').Substring(0, 4);
            var tipoDoPadrao = documento.Carteira.PadLeft(3, '0').Substring(0, 3);
            var tamanhoMascara = mascaras.NossoNumeroMascara.Length + 1;
            // The mask length plus one keeps the check digit, so 11 characters for a 10-character
            // mask, with leading zeros added.
            var nossoNumero = documento.NossoNumero.NoSimbols().PadLeft(tamanhoMascara, '0').Substring(0, tamanhoMascara);

            // Branch, carteira, operation number and nosso numero make 4 + 3 + 7 + 11 = 25
            // characters with the current masks.
            return codigoAgencia + tipoDoPadrao + numeroDaOperacao + nossoNumero;
        }

        private string CalcularLinhaDigitável(DocumentoCobranca documento)
        {
            // Rebuilds the free field rather than slicing the barcode, then splits it into 5, 10
            // and 10 characters across the first three groups.
            var codeBarra = ObterCampoLivreDoParaCodigoDeBarras(documento);

            var codigoDoBanco = documento.NumeroBanco.Split('-')[0];
            var codigoMoeda = 9;

            // The first group is the bank code, currency 9 and the first five free-field
            // characters, 9 digits plus a modulo 10 digit.
            var campoLivre01 = codigoDoBanco + codigoMoeda + codeBarra.Substring(0, 5);
            var dv1 = _moduloDeCalculo.CalculaDigitoModulo10(campoLivre01, true);

            var campoLivre02 = codeBarra.Substring(5, 10);
            var dv2 = _moduloDeCalculo.CalculaDigitoModulo10(campoLivre02, true);

            var campoLivre03 = codeBarra.Substring(15, 10);
            var dv3 = _moduloDeCalculo.CalculaDigitoModulo10(campoLivre03, true);

            // The last two groups copy the barcode's check digit at index 4 and the 14 characters
            // after it, the due factor and the amount.
            var dvBarCode = documento.CodigoDeBarras.Substring(4, 1);
            var campoLivre04 = documento.CodigoDeBarras.Substring(5, 14);

            // Each of the first three groups shows five characters, a dot, then the rest with its
            // check digit; spaces separate the groups.
            var codigo = campoLivre01.Substring(0, 5) + "." + campoLivre01.Substring(5, 4) + dv1;
            codigo += " " + campoLivre02.Substring(0, 5) + "." + campoLivre02.Substring(5, 5) + dv2;
            codigo += " " + campoLivre03.Substring(0, 5) + "." + campoLivre03.Substring(5, 5) + dv3;

            codigo += " " + dvBarCode;
            codigo += " " + campoLivre04;

            return codigo;
        }

        private string CalcularNossoNumero()
        {
            var mascaras = LayoutBancario.PropriedadeDaLicenca;

            // The length of the agency mask's part before '-', 4 for '0000-0'.
            var tamanhoDaMascaraNumeroAgencia = mascaras.AgenciaMascara.Split('-')[0].Length;

            // Leading zeros are trimmed and then restored to the mask length, so '00123' and '123'
            // both give '0123', and a longer branch keeps its first 4 characters. Unlike the free
            // field, this reads the branch from ContaCorrenteCobranca.ContaCedente.
            var numeroAgencia = ContaCorrenteCobranca.ContaCedente.NumeroDaAgencia.Split('-')[0].TrimStart('0').PadLeft(tamanhoDaMascaraNumeroAgencia, '0').Substring(0, tamanhoDaMascaraNumeroAgencia);
            var sequencialNossoNumero = ObterProximoNossoNumero(0);
            var tipoCarteira = ContaCorrenteCobranca.Carteira.Codigo.PadLeft(3, '0');

            // The modulo 10 digit covers the branch, the carteira padded to 3 and the sequence,
            // but only the sequence and the digit are returned, as 'sequence-digit'.
            var numeroParaCalculoDoDigitoVerificador = numeroAgencia + tipoCarteira + sequencialNossoNumero;
            var digitoVerificador = _moduloDeCalculo.CalculaDigitoModulo10(numeroParaCalculoDoDigitoVerificador, true);

            return $"{sequencialNossoNumero}-{digitoVerificador}";
        }

        public override Dictionary<DocumentoCobranca, MemoryStream> ObterBoletoParaImpressao(List<DocumentoCobranca> documentosCobranca)
        {
            using (var impressaoBoleto = new ImpressaoBoleto())
            {
                // The calculation runs first, so the barcode and the typed line use the nosso
                // numero before it is reformatted below.
                CalcularBoleto(documentosCobranca);

                var tiposDeEspecieDeDocumento = LayoutBancario.ObterSiglaEspeciesDeDocumentos();

                documentosCobranca.ForEach(d =>
                {
                    // A positive DescontoFinanceiro replaces ValorDesconto for printing; zero or a
                    // negative value leaves ValorDesconto as it was.
                    if (d.DescontoFinanceiro > 0)
                        d.ValorDesconto = d.DescontoFinanceiro;

                    // The last character after NoSimbols is taken as the check digit and rejoined
                    // with '-', so '12345678901' prints as '1234567890-1'; an empty value makes
                    // Substring throw.
                    var nossoNumero = d.NossoNumero.NoSimbols().Substring(0, d.NossoNumero.NoSimbols().Length - 1);
                    var digitoNossoNumero = d.NossoNumero.NoSimbols().Substring(d.NossoNumero.NoSimbols().Length - 1, 1);

                    // A type with no matching key yields a default pair whose null Value keeps the
                    // original type.
                    d.TipoDocumento = tiposDeEspecieDeDocumento.FirstOrDefault(x => x.Key == d.TipoDocumento).Value ?? d.TipoDocumento;
                    d.NossoNumero = nossoNumero + "-" + digitoNossoNumero;
                });


                // The printer gets the account's boleto layout and its stream, and impressaoBoleto
                // is disposed when the method returns.
                return impressaoBoleto.ObterBoletoParaImpressao(documentosCobranca,
                    ContaCorrenteCobranca.LayoutDeBoleto,
                    ContaCorrenteCobranca.LayoutDeBoletoStream);
            }
        }
    }
}
