/*
 * Fills in Banco do Brasil bank-slip fields and then prints the documents. Each document gets a
 * bank number with a modulo 11 check digit, the account's carteira, a nosso número when none is
 * given, a barcode and a typed line. The convênio mask length from ObterMascaraConvenio picks both
 * the nosso número format and the free-field layout: 4 or 6 use one rule, and 7 or any other
 * length use the other. The barcode must exist before the typed line, because the typed line
 * copies its check digit and its factor-and-amount digits. Generating a nosso número advances
 * UltimoNossoNumero on the shared ContaCorrenteCobranca.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using MeldeVel.Infra.Arquivos.CobrancaBancaria.BancoDoBrasil.Cbr454.Convenio7;
using MeldeVel.Infra.Arquivos.CobrancaBancaria.BancoDoBrasil.Cnab150;
using MeldeVel.Infra.Arquivos.CobrancaBancaria.BancoDoBrasil.Cnab240.Convenio4;
using MeldeVel.Infra.Arquivos.CobrancaBancaria.BancoDoBrasil.Cnab240.Convenio6;
using MeldeVel.Infra.Arquivos.CobrancaBancaria.BancoDoBrasil.Cnab240.Convenio7;
using MeldeVel.Infra.Arquivos.CobrancaBancaria.BancoDoBrasil.Cnab400.Convenio6;
using MeldeVel.Infra.Arquivos.CobrancaBancaria.BancoDoBrasil.Cnab400.Convenio7;
using MeldeVel.Infra.Arquivos.ModulosDeCalculos;
using MeldeVel.Infra.Tipos.Extensoes;

namespace MeldeVel.Infra.Arquivos.CobrancaBancaria.BancoDoBrasil
{
    public class BancoDoBrasilProcessarBoleto : BaseProcessadorDeBoleto
    {
        private readonly ModuloCalculo _moduloDeCalculo;

        private const string NumeroZero = "0";

        /// <summary>
        /// Used as the padded width of the amount field and as the length of each ten-character
        /// free-field slice in the typed line; its text "10" is also the remainder that becomes the
        /// "X" check digit.
        /// </summary>
        private const int NumeroDez = 10;

        public BancoDoBrasilProcessarBoleto()
        {
            // Seven layouts are registered; LayoutBancario, read throughout, supplies the
            // convênio, agency and account masks and the layout code used below.
            LayoutsBancario = new List<ILayoutDeCobranca>
            {
                new BancoDoBrasilCob240Convenio4Layout(),
                new BancoDoBrasilCob240Convenio6Layout(),
                new BancoDoBrasilCob240Convenio7Layout(),
                new BancoDoBrasilCbr641Convenio7Layout(),
                new BancoDoBrasilCbr641Convenio6Layout(),
                new BancoDoBrasilCob150DebitoCcLayout(),
                new BancoDoBrasilCob250Convenio7Layout()
            };

            _moduloDeCalculo = new ModuloCalculo();
        }

        public override void CalcularBoleto(List<DocumentoCobranca> documentosCobranca)
        {
            // The first document's bank number is reused for every document in the list; an empty
            // list gives null here and the loop then does nothing.
            var numeroBanco = CalculaDigitoDoBancoEObterNumero(documentosCobranca.FirstOrDefault()?.NumeroBanco);

            foreach (var documento in documentosCobranca)
            {
                documento.NumeroBanco = numeroBanco;
                documento.Carteira = ContaCorrenteCobranca.Carteira.Codigo;
                BloquearConvonioVazioSeNecessario();


                // Only blank nosso números are generated, so a caller-supplied value is kept and
                // consumes no sequence number.
                if (string.IsNullOrEmpty(documento.NossoNumero?.Trim()))
                {
                    documento.NossoNumero = CalcularNossoNumero();
                }

                // Order matters: CalcularLinhaDigitável reads CodigoDeBarras, so the barcode has
                // to be assigned first.
                documento.CodigoDeBarras = CalcularCodigoBarras(documento);
                documento.LinhaDigitavel = CalcularLinhaDigitável(documento);
            }
        }


        private string CalculaDigitoDoBancoEObterNumero(string numeroBanco)
        {
            // Null or empty passes through unchanged, so every document then gets that null or
            // empty bank number.
            if (string.IsNullOrEmpty(numeroBanco)) return numeroBanco;

            // Only the part before the first hyphen feeds the modulo 11 digit, while the whole
            // input, including any existing suffix, is kept in front of the appended "-digit".
            var digitoVerificador = _moduloDeCalculo.CalculaDigitoModulo11(numeroBanco.Split('-')[0]);

            return numeroBanco + "-" + digitoVerificador.To<string>();
        }

        private string CalcularCodigoBarras(DocumentoCobranca documento)
        {
            var codBanco = documento.NumeroBanco.Split('-')[0];
            var codMoeda = 9;
            var fatorVencimento = _moduloDeCalculo.CalculaFatorVencimento(documento.DataVencimento);
            var valorDocumento = ObterValorDoDocumento(documento);

            var campoLivre = ObterCampoLivreDoParaCodigoDeBarras(documento);

            // Bank code, currency "9", due-date factor, padded amount and free field are joined;
            // the general check digit is computed over this string, which does not yet contain it.
            var parteCodigoDeBarras = codBanco + codMoeda + fatorVencimento + valorDocumento + campoLivre;

            var dvInc = _moduloDeCalculo.CalculaDigitoModulo11(parteCodigoDeBarras);

            // The digit is inserted at index 4, right after a three-digit bank code plus currency;
            // Substring(4, 39) needs the joined string to have at least 43 characters, otherwise
            // it throws.
            var pCodBarra = parteCodigoDeBarras.Substring(0, 4) + dvInc +
                            parteCodigoDeBarras.Substring(4, 39);

            return pCodBarra;
        }

        private object ObterValorDoDocumento(DocumentoCobranca documento)
        {
            // For foreign currency the amount is forced to zero, so the field becomes ten zeros;
            // otherwise 123.45 formats as "123.45", loses its separators to "12345" and pads to
            // "0000012345". PadLeft never truncates, so an amount with more than ten digits makes
            // the field longer.
            var valorDoDocumento = documento.MoedaEstrangeira ? decimal.Zero : documento.ValorDocumento;

            return (documento.MoedaEstrangeira ? valorDoDocumento.ToString("N5").RemoveCharacter(",.", "") :
                valorDoDocumento.ToString("N2").RemoveCharacter(",.", "")).PadLeft(NumeroDez, '0');
        }


        private string ObterMascaraConvenio()
        {
            var tamanhoConvenioNaContaCorrente = ContaCorrenteCobranca.CodigoConvenio.Length;

            // A non-empty license mask is used as is; otherwise "0" is padded to the length of
            // CodigoConvenio, e.g. "123456" gives "000000", because callers only switch on the
            // length.
            var mascaraConvenio = LayoutBancario.PropriedadeDaLicenca.ConvenioMascara.Length != 0
                ? LayoutBancario.PropriedadeDaLicenca.ConvenioMascara
                : decimal.Zero.ToString(CultureInfo.InvariantCulture).PadLeft(tamanhoConvenioNaContaCorrente, '0');

            return mascaraConvenio;
        }

        private string ObterCampoLivreDoParaCodigoDeBarras(DocumentoCobranca documento)
        {
            string parteCodigoBarras;
            var convenio = ObterMascaraConvenio();

            // Lengths 4 and 6 take the agency/account layout; 7 and every other length take the
            // 7-position layout.
            switch (convenio.Length)
            {
                case 7:
                    parteCodigoBarras = ObterCampoLivreDoParaCodigoDeBarrasConvenio7Posicoes(documento);
                    break;
                case 4:
                case 6:
                    parteCodigoBarras = ObterCampoLivreDoParaCodigoDeBarrasConvenio4E6Posicoes(documento);
                    break;
                default:
                    parteCodigoBarras = ObterCampoLivreDoParaCodigoDeBarrasConvenio7Posicoes(documento);
                    break;
            }

            return parteCodigoBarras;
        }

        private string ObterCampoLivreDoParaCodigoDeBarrasConvenio4E6Posicoes(DocumentoCobranca documento)
        {
            var carteira = documento.Carteira;
            var propriedade = LayoutBancario.PropriedadeDaLicenca;
            var numeroNossoNumero = documento.NossoNumero.Split('-')[0];
            // Keeps the text before the hyphen, left-pads it to 11 and keeps the first 11
            // characters.
            numeroNossoNumero = numeroNossoNumero.PadLeft(11, '0').Substring(0, 11);

            var numeroAgencia = ContaCorrenteCobranca.ContaCedente.NumeroDaAgencia.Split('-')[0];
            var mascaraAgencia = propriedade.AgenciaMascara.Split('-')[0];
            numeroAgencia = numeroAgencia.PadLeft(mascaraAgencia.Length, '0');
            // The agency is padded to the mask's digit count and four characters are taken from
            // mask length minus 4: "123-4" with mask "00000-A" gives "00123", then "0123". A mask
            // with fewer than four digits makes the start negative and Substring throws.
            numeroAgencia = numeroAgencia.Substring(mascaraAgencia.Length - 4, 4);

            var numeroConta = ContaCorrenteCobranca.ContaCedente.NumeroDaConta.Split('-')[0];
            var mascaraConta = propriedade.ContaMascara.Split('-')[0];
            numeroConta = numeroConta.PadLeft(mascaraConta.Length, '0');
            // Same rule with eight characters: "12345-6" with mask "00000000-A" gives "00012345".
            numeroConta = numeroConta.Substring(mascaraConta.Length - 8, 8);
            // With a two-character carteira the free field is 11 + 4 + 8 + 2 = 25 characters.
            return
                $@"{numeroNossoNumero}{numeroAgencia}{numeroConta}{carteira}";
        }

        private string ObterCampoLivreDoParaCodigoDeBarrasConvenio7Posicoes(DocumentoCobranca documento)
        {
            var numeroNossoNumero = documento.NossoNumero.Split('-')[0];
            // The length test counts the whole stored value, hyphen and check digit included, and
            // is skipped for layouts whose code contains "DEB" in any letter case.
            if (documento.NossoNumero.Length < 14 && LayoutBancario.CodigoDoLayout.ToUpper().Contains("DEB") == false)
            {
                throw new Exception("Nosso Número com máscara incorreta para o convênio de 7 dígitos");
            }
            // After padding, 17 characters are kept; with the six-character prefix and a
            // two-character carteira the field is 25 long.
            numeroNossoNumero = numeroNossoNumero.PadLeft(17, '0').Substring(0, 17);
            var carteira = documento.Carteira;

            var numeroConvenio = NumeroZero.PadLeft(6, '0');
            return $@"{numeroConvenio}{numeroNossoNumero}{carteira}";
        }

        private string CalcularLinhaDigitável(DocumentoCobranca documento)
        {
            // The free field is built again from the same document, so it matches the one inside
            // CodigoDeBarras.
            var campoLivre = ObterCampoLivreDoParaCodigoDeBarras(documento);

            var parteBanco = documento.NumeroBanco.Split('-')[0];
            // Field 1 is bank code, currency "9" and the first five free-field characters: nine
            // characters, shown as 5.4 plus a modulo 10 digit. Fields 2 and 3 are free-field
            // characters 5–14 and 15–24, shown as 5.5, each with its own digit.
            var parteBcoEmoeda = parteBanco + 9 + campoLivre.Substring(0, 5);

            var digito1 = _moduloDeCalculo.CalculaDigitoModulo10(parteBcoEmoeda, true);

            var campoLivrePart1 = campoLivre.Substring(5, NumeroDez);
            var digito2 = _moduloDeCalculo.CalculaDigitoModulo10(campoLivrePart1, true);

            var campoLivrePart2 = campoLivre.Substring(15, NumeroDez);
            var digito3 = _moduloDeCalculo.CalculaDigitoModulo10(campoLivrePart2, true);
            // The general check digit and barcode characters 5 to 18 (due-date factor and amount)
            // are copied from the barcode, not recomputed.
            var dvInc = documento.CodigoDeBarras.Substring(4, 1);

            var campoGeralCodBarras =
                documento.CodigoDeBarras.Substring(5, 14);

            var PCampo1 = parteBcoEmoeda.Substring(0, 5) + "." + parteBcoEmoeda.Substring(5, 4) + digito1;

            PCampo1 = PCampo1 + " " + campoLivrePart1.Substring(0, 5) + "." +
                      campoLivrePart1.Substring(5, 5) + digito2;

            PCampo1 = PCampo1 + " " + campoLivrePart2.Substring(0, 5) + "." +
                      campoLivrePart2.Substring(5, 5) + digito3;

            PCampo1 = PCampo1 + " " + dvInc;

            PCampo1 = PCampo1 + " " + campoGeralCodBarras;

            return PCampo1;
        }

        private string CalcularNossoNumero()
        {
            string nossoNumeroCalculado;

            var convenio = ObterMascaraConvenio();

            // Same length rule as the free field, so the nosso número format always matches the
            // free-field layout chosen later.
            switch (convenio.Length)
            {
                case 7:
                    nossoNumeroCalculado = CalculaNossoNumeroConvenio7Posicoes(LayoutBancario.PropriedadeDaLicenca);
                    break;
                case 4:
                case 6:
                    nossoNumeroCalculado = CalculaNossoNumeroConvenio4E6Posicoes(LayoutBancario.PropriedadeDaLicenca);
                    break;
                default:
                    nossoNumeroCalculado = CalculaNossoNumeroConvenio7Posicoes(LayoutBancario.PropriedadeDaLicenca);
                    break;
            }

            return nossoNumeroCalculado;
        }

        private string CalculaNossoNumeroConvenio4E6Posicoes(IPropriedadeDaLicenca propriedadelicenca)
        {
            // Each call takes the next sequence number and records it on the account, so
            // generating for several documents advances UltimoNossoNumero once per document.
            var numero = ObterProximoNossoNumero(0);
            ContaCorrenteCobranca.UltimoNossoNumero = numero;
            // The convênio is padded to the license mask length and the sequence number is
            // appended after it.
            var resultado = ContaCorrenteCobranca.CodigoConvenio.PadLeft(propriedadelicenca.ConvenioMascara.Length, '0') + numero;
            // The reverse modulo 11 remainder becomes the check digit; a remainder of 10 cannot
            // fit one digit and is written "X", giving "convênio+número-X".
            var resto = _moduloDeCalculo.ObterRestoDoCalculoModulo11Reverso(resultado, 1);
            var digitoVerificador = resto.ToString();
            if (digitoVerificador == NumeroDez.ToString())
            {
                digitoVerificador = "X";
            }

            return $"{resultado}-{digitoVerificador}";
        }

        private string CalculaNossoNumeroConvenio7Posicoes(IPropriedadeDaLicenca propriedadelicenca)
        {
            var numero = ObterProximoNossoNumero(0);
            ContaCorrenteCobranca.UltimoNossoNumero = numero;
            // No check digit here, so the value has no hyphen and the 7-position free field uses
            // it whole.
            var resultado = ContaCorrenteCobranca.CodigoConvenio.PadLeft(propriedadelicenca.ConvenioMascara.Length, '0') + numero;
            return $"{resultado}";
        }

        public override Dictionary<DocumentoCobranca, MemoryStream> ObterBoletoParaImpressao(List<DocumentoCobranca> documentosCobranca)
        {
            // The printer is disposed when the method returns, after the dictionary of streams has
            // been produced.
            using (var impressao = new ImpressaoBoleto())
            {
                // Calculation runs first so that the printer receives the barcode, the typed line
                // and the nosso número.
                CalcularBoleto(documentosCobranca);
                Dictionary<DocumentoCobranca, MemoryStream> arquivoPdf;
                var dictionary = LayoutBancario.ObterSiglaEspeciesDeDocumentos();
                documentosCobranca.ForEach(d =>
                {
                    // A positive financial discount overwrites ValorDesconto; zero or a negative
                    // value leaves it untouched.
                    if (d.DescontoFinanceiro > 0)
                    {
                        d.ValorDesconto = d.DescontoFinanceiro;
                    }

                    // When no species key matches, FirstOrDefault yields a default pair whose
                    // Value is null, so ?? keeps the original type.
                    d.TipoDocumento = dictionary.FirstOrDefault(x => x.Key == d.TipoDocumento)
                                          .Value ?? d.TipoDocumento;

                    PreencherMoedaEstrangeiraSeNecessario(d);
                });

                // Carnê printing applies only to accounts flagged for it whose modality is not
                // Pix; every other case goes through ImpressaoBoleto with the account's layout.
                if (ContaCorrenteCobranca.EhImpressaoCarne
                    && ContaCorrenteCobranca.ModalidadeDeCobranca !=
                        ModalidadeDeBoletoEnum.Pix)
                {
                    arquivoPdf = PrepararEImprimirCarnes(documentosCobranca, impressao, null);
                }
                else
                {
                    arquivoPdf = impressao.ObterBoletoParaImpressao(documentosCobranca,
                        ContaCorrenteCobranca.LayoutDeBoleto, ContaCorrenteCobranca.LayoutDeBoletoStream);
                }

                return arquivoPdf;
            }
        }

        private void PreencherMoedaEstrangeiraSeNecessario(DocumentoCobranca documento)
        {
            // Only foreign-currency documents get the currency name and code "02"; their barcode
            // amount was already zeroed in ObterValorDoDocumento.
            if (!documento.MoedaEstrangeira) return;
            documento.SiglaMoeda = "Dólar";
            documento.Moeda = "02";
        }

    }
}
