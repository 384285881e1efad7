/*
 * Computes the Banese bill data for a batch of documents. Each document gets the bank number with
 * a modulo-11 digit, the account's wallet code and, if it has none, a new nosso número. The
 * 44-position barcode and the typeable line are then built from a free field made of agency,
 * account, nosso número and bank number, followed by two check digits. The typeable line copies
 * slices of the barcode, so the barcode must be set first. Printing recalculates the documents
 * before it maps discounts and document-type abbreviations.
 */
using MeldeVel.Infra.Arquivos.ModulosDeCalculos;
using MeldeVel.Infra.Tipos.Extensoes;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace MeldeVel.Infra.Arquivos.CobrancaBancaria.BancoBanese
{
    public class BancoBaneseProcessarBoleto : BaseProcessadorDeBoleto
    {
        private readonly ModuloCalculo _moduloDeCalculo;
        #region Constantes

        private const int Zero = 0;
        private const int NumeroUm = 1;
        private const int NumeroNove = 9;
        private const int NumeroOnze = 11;
        #endregion

        public BancoBaneseProcessarBoleto()
        {
            LayoutsBancario = new List<ILayoutDeCobranca>
            {
                new Cnab240.BancoBaneseCob240Layout()
            };
            _moduloDeCalculo = new ModuloCalculo();
        }

        public override void CalcularBoleto(List<DocumentoCobranca> documentosCobranca)
        {
            // The bank number comes from the first document only and is written to every document.
            // An empty list or a missing number gives null or empty, which passes through
            // unchanged.
            var numeroBanco = CalculaDigitoDoBancoEObterNumero(documentosCobranca.FirstOrDefault()?.NumeroBanco);

            foreach (var documento in documentosCobranca)
            {
                documento.NumeroBanco = numeroBanco;
                documento.Carteira = ContaCorrenteCobranca.Carteira.Codigo;

                BloquearConvonioVazioSeNecessario();

                if (string.IsNullOrEmpty(documento.NossoNumero?.Trim()))
                {
                    documento.NossoNumero = CalcularNossoNumero();
                    // Keeps as many leading characters of the NoSimbols form as the license mask's
                    // NoSimbols form has, so a trailing digit beyond the mask is dropped.
                    ContaCorrenteCobranca.UltimoNossoNumero = documento.NossoNumero.NoSimbols()
                        .Substring(0, LayoutBancario.PropriedadeDaLicenca.NossoNumeroMascara.NoSimbols().Length);
                }

                documento.CodigoDeBarras = CalcularCodigoBarras(documento);
                documento.LinhaDigitavel = CalcularLinhaDigitável(documento);
            }
        }

        private string CalculaDigitoDoBancoEObterNumero(string numeroBanco)
        {
            // Any existing digit after a hyphen is discarded and recomputed, so "047" and "047-x"
            // both come out as "047-" plus the same digit.
            return string.IsNullOrEmpty(numeroBanco) ? numeroBanco : $"{numeroBanco}-{_moduloDeCalculo.CalculaDigitoModulo11(numeroBanco.Split('-')[0]).To<string>()}";

        }


        private string CalcularCodigoBarras(DocumentoCobranca documento)
        {
            var numeroDoBanco = documento.NumeroBanco.Split('-')[0];
            const int moeda = NumeroNove;
            var valorDocumento = documento.ValorDocumento;
            var fatorDeVencimento = _moduloDeCalculo.CalculaFatorVencimento(documento.DataVencimento);
            // Two decimals with separators removed, left-padded to 10. For example, 1234.5 gives
            // "1,234.50", then "123450", then "0000123450". A longer value is not cut.
            var valorDocumento10Posicoes = valorDocumento.ToString("N2")
                .RemoveCharacter(",.").PadLeft(10, '0');

            var campoLivreCodigoDeBarras = ObterCampoLivreDoParaCodigoDeBarras(documento);

            // Bank (3), currency 9, due factor, value (10) and free field, concatenated before the
            // general check digit is inserted.
            var parcialCodigoBarras = $"{numeroDoBanco}{moeda}{fatorDeVencimento}" +
                                      $"{valorDocumento10Posicoes}{campoLivreCodigoDeBarras}";
            var digito = _moduloDeCalculo.CalculaDigitoModulo11(parcialCodigoBarras);

            // The digit goes at index 4, after bank and currency. Substring(4, 39) needs at least
            // 43 characters and ignores any beyond them.
            var codigoDeBarrasFinal = $"{parcialCodigoBarras.Substring(0, 4)}" +
                                      $"{digito}{parcialCodigoBarras.Substring(4, 39)}";

            return codigoDeBarrasFinal;
        }

        private string ObterCampoLivreDoParaCodigoDeBarras(DocumentoCobranca documento)
        {
            var propLicenca = LayoutBancario.PropriedadeDaLicenca;
            var tamMaximoAgencia = propLicenca.AgenciaMascara.Split('-')[0].Length;
            // The agency, without its digit and leading zeros, is padded and cut to one less than the
            // length of the mask's part before the hyphen ("045" gives "45"); the account is padded
            // and cut to the full length.
            var agencia = documento.ContaCorrenteCedente.NumeroDaAgencia.Split('-')[0].Trim().TrimStart('0').PadLeft(tamMaximoAgencia - 1, '0').Substring(0, tamMaximoAgencia - 1);
            var tamMaximaContaCorrente = propLicenca.ContaMascara.Split('-')[0].Length;
            // A missing account becomes all zeros, and an over-long one keeps its leftmost
            // characters.
            var conta = (documento?.ContaCorrenteCedente.NumeroDaConta?.Split('-')[0] ?? "").PadLeft(tamMaximaContaCorrente, '0').Substring(0, tamMaximaContaCorrente);
            var nossoNumero = documento.NossoNumero.NoSimbols();
            var numeroDoBanco = documento.NumeroBanco.Split('-')[0];

            var parteDaChaveSemDv = $"{agencia}{conta}{nossoNumero}{numeroDoBanco}";

            //Calcula o DV da chave
            var digito01 = _moduloDeCalculo.CalculaDigitoModulo10(parteDaChaveSemDv);
            // The first digit is passed by ref because the modulo-11 step may change it, and the
            // changed value is the one appended.
            var digito02 = CalculaModulo11Banese(parteDaChaveSemDv, ref digito01);
            
            var campoDaChaveDV =
                $"{parteDaChaveSemDv}{digito01}{digito02}";

            return campoDaChaveDV;
        }

        /// <summary>
        /// Uses the base-7 modulo-11 remainder of the key plus the first digit. A remainder of 0
        /// gives 0. A remainder of 1 increments the first digit, with 9 wrapping to 0, and
        /// recomputes. Any other remainder r gives 11 - r, so a remainder of 4 gives 7.
        /// </summary>
        private int CalculaModulo11Banese(string chaveAsbace, ref int digito01)
        {
            var restoDoCalculo = _moduloDeCalculo.ObterRestoDoCalculoModulo11Base7($"{chaveAsbace}{digito01}", 1);
            int digito;
            switch (restoDoCalculo)
            {
                case 0:
                    digito = 0;
                    break;
                case 1:
                    digito01 = digito01 == 9 ? 0 : digito01 + 1;
                    digito = CalculaModulo11Banese(chaveAsbace, ref digito01);
                    break;
                default:
                    digito = NumeroOnze - restoDoCalculo;
                    break;
            }

            return digito;
        }

        /// <summary>
        /// Rebuilds the free field and splits it into 5, 10 and 10 characters. Each part, with the
        /// bank and currency prefix on the first, gets its own modulo-10 digit and is printed as
        /// "xxxxx.xxxx(x)d".
        /// </summary>
        private string CalcularLinhaDigitável(DocumentoCobranca documento)
        {
            var campoLivreCobranca = ObterCampoLivreDoParaCodigoDeBarras(documento);
            var numeroDoBanco = documento.NumeroBanco.Split('-')[0];
            var partSum = $"{numeroDoBanco}{NumeroNove}{campoLivreCobranca.Substring(0, 5)}";
            var digAutoConfSum = _moduloDeCalculo.CalculaDigitoModulo10(partSum);
            var partLivre = campoLivreCobranca.Substring(5, 10);
            var digAutoPartLivre = _moduloDeCalculo.CalculaDigitoModulo10(partLivre);
            var partFinalLivre = campoLivreCobranca.Substring(15, 10);
            var digPartFinalLivre = _moduloDeCalculo.CalculaDigitoModulo10(partFinalLivre);
            // Reads the general digit and the factor-plus-value slice straight from
            // CodigoDeBarras, so CalcularCodigoBarras must already have run for this document.
            var digitoDoCodigoBarrasGeral = documento.CodigoDeBarras.Substring(4, 1);
            var fatorVencimentoEvalorDoDocumento = documento.CodigoDeBarras.Substring(5, 14);

            //Primeiro grupo
            var campoLinhaDigitavel = partSum.Substring(0, 5) + "." + partSum.Substring(5, 4) + digAutoConfSum;
            campoLinhaDigitavel += " " + partLivre.Substring(0, 5) + "." + partLivre.Substring(5, 5) + digAutoPartLivre;
            campoLinhaDigitavel += " " + partFinalLivre.Substring(0, 5) + "." + partFinalLivre.Substring(5, 5) + digPartFinalLivre;
            campoLinhaDigitavel += " " + digitoDoCodigoBarrasGeral;
            campoLinhaDigitavel += " " + fatorVencimentoEvalorDoDocumento;

            return campoLinhaDigitavel;
        }

        /// <summary>
        /// The digit is 11 minus the modulo-11 remainder, except that remainders 0 and 1 give 0.
        /// For example, a remainder of 3 gives digit 8 and a result of "&lt;number&gt;-8".
        /// </summary>
        private string CalcularNossoNumero()
        {
            var nossoNumeroSemDigito = ObterProximoNossoNumero(0);

            //CALCULO DO DV DO NOSSO NUMERO
            var tamanhoDoNossoNumero = nossoNumeroSemDigito;
            var restoDoCalculo = _moduloDeCalculo.ObterRestoDoCalculoModulo11(tamanhoDoNossoNumero, NumeroUm);

            var digito = NumeroOnze - restoDoCalculo;

            if (restoDoCalculo == Zero || restoDoCalculo == NumeroUm)
            {
                digito = Zero;
            }

            return nossoNumeroSemDigito + "-" + digito;
        }

        /// <summary>
        /// Every document is recalculated before printing. A positive DescontoFinanceiro replaces
        /// ValorDesconto. TipoDocumento becomes its abbreviation when a key matches and is
        /// otherwise kept.
        /// </summary>
        public override Dictionary<DocumentoCobranca, MemoryStream> ObterBoletoParaImpressao(List<DocumentoCobranca> documentosCobranca)
        {
            using (var impresssoaBoleto = new ImpressaoBoleto())
            {
                CalcularBoleto(documentosCobranca);

                var siglaEspecieDocumento = LayoutBancario.ObterSiglaEspeciesDeDocumentos();

                documentosCobranca.ForEach(d =>
                {
                    if (d.DescontoFinanceiro > Zero)
                    {
                        d.ValorDesconto = d.DescontoFinanceiro;
                    }
                    d.TipoDocumento = siglaEspecieDocumento.FirstOrDefault(x => x.Key == d.TipoDocumento).Value ?? d.TipoDocumento;
                });

                return impresssoaBoleto
                    .ObterBoletoParaImpressao(documentosCobranca, ContaCorrenteCobranca.LayoutDeBoleto,
                        ContaCorrenteCobranca.LayoutDeBoletoStream);
            }
        }
    }
}
