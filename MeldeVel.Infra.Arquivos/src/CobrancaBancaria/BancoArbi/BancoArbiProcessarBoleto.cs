/*
 * Builds the payment-slip data for a collection account: CalcularBoleto gives each document a bank
 * number with a modulo-11 digit, its wallet from ContaCorrenteCobranca, a nosso número when none
 * was given, and then the barcode and the typed line. The barcode joins bank, currency 9, due-date
 * factor, value and a free field built from agency, wallet, OutrasInformacoes1 and nosso número.
 * The typed line is cut from that same free field and from the finished barcode, so the barcode
 * must exist first. ObterBoletoParaImpressao runs this calculation, rewrites some fields into
 * their printed forms and hands the list to ImpressaoBoleto.
 */
using MeldeVel.Infra.Arquivos.CobrancaBancaria.BancoArbi.Cnab400;
using MeldeVel.Infra.Arquivos.ModulosDeCalculos;
using System;
using System.Collections.Generic;
using System.Linq;
using MeldeVel.Infra.Tipos.Extensoes;

namespace MeldeVel.Infra.Arquivos.CobrancaBancaria.BancoArbi
{
    public class BancoArbiProcessarBoleto : BaseProcessadorDeBoleto
    {
        #region Atributos
        private readonly ModuloCalculo _moduloDeCalculo;
        private const int Zero = 0;
        private const int NumeroUm = 1;
        private const int NumeroOnze = 11;
        #endregion

        public BancoArbiProcessarBoleto()
        {
            LayoutsBancario = new List<ILayoutDeCobranca> { new BancoArbiCob400Layout() };
            _moduloDeCalculo = new ModuloCalculo();

        }

        public override void CalcularBoleto(List<DocumentoCobranca> documentosCobranca)
        {
            // The bank number is taken from the first document only and stamped on every document;
            // an empty list yields null and the loop body never runs.
            var numeroBanco = CalculaDigitoDoBancoEObterNumero(documentosCobranca.FirstOrDefault()?.NumeroBanco);

            foreach (var documento in documentosCobranca)
            {

                documento.NumeroBanco = numeroBanco;
                documento.Carteira = ContaCorrenteCobranca.Carteira.Codigo;

                // A nosso número is generated only when it is null, empty or whitespace; a given
                // one is kept as is, check digit included.
                if (string.IsNullOrEmpty(documento.NossoNumero?.Trim()))
                {
                    documento.NossoNumero = CalcularNossoNumero(documento);
                    // Stores the number without its check digit: the symbol-free value is cut to
                    // the digit count of the nosso número mask, so with a 10-digit mask
                    // 0000000123-4 stores 0000000123.
                    ContaCorrenteCobranca.UltimoNossoNumero = documento.NossoNumero.NoSimbols().Substring(0, LayoutBancario.PropriedadeDaLicenca.NossoNumeroMascara.NoSimbols().Length);
                }

                // Order matters, because CalcularLinhaDigitável reads the check digit and the
                // factor and value block back out of CodigoDeBarras.
                documento.CodigoDeBarras = CalcularCodigoBarras(documento);
                documento.LinhaDigitavel = CalcularLinhaDigitável(documento);

            }

        }

        private string CalculaDigitoDoBancoEObterNumero(string numeroBanco)
        {
            // Keeps only the part before any hyphen and appends a fresh modulo-11 digit, so "123"
            // and "123-0" both become "123-d"; null or empty passes through unchanged.
            return string.IsNullOrEmpty(numeroBanco) ? numeroBanco :
                $"{numeroBanco.Split('-')[0]}-{_moduloDeCalculo.CalculaDigitoModulo11(numeroBanco.Split('-')[0]).To<string>()}";
        }

        private string CalcularCodigoBarras(DocumentoCobranca documento)
        {
            var numeroBanco = documento.NumeroBanco.Split('-')[0];
            const int moeda = 9;
            var valorDoDocumento = documento.ValorDocumento;
            var fatorDeVencimento = _moduloDeCalculo.CalculaFatorVencimento(documento.DataVencimento);
            // The two-decimal text has its separators removed by RemoveCharacter and is
            // left-padded to 10 digits, so 1234.50 gives 0000123450.
            var valorDocumento = valorDoDocumento.ToString("N2").RemoveCharacter(",.", "").PadLeft(10, '0');
            var campoLivre = ObterCampoLivreDoParaCodigoDeBarras(documento);
            var codigoParaCodigoDeBarras = numeroBanco + moeda + fatorDeVencimento + valorDocumento + campoLivre;

            // The modulo-11 digit is computed over the 43 characters without it and then inserted
            // at index 4; Substring(4, 39) throws if the joined string is shorter than 43.
            var digito = _moduloDeCalculo.CalculaDigitoModulo11(codigoParaCodigoDeBarras);

            var codigoBarra = codigoParaCodigoDeBarras.Substring(0, 4) + digito + codigoParaCodigoDeBarras.Substring(4, 39);

            return codigoBarra;
        }

        private string ObterCampoLivreDoParaCodigoDeBarras(DocumentoCobranca documento)
        {
            var propriedadeDaLicenca = LayoutBancario.PropriedadeDaLicenca;
            var tamanhoCampoAgenciaCodigoBarras = propriedadeDaLicenca.AgenciaMascara.Split('-')[0].Length;
            const int tamanhoCampoCarteiraCodigoBarras = 3;
            string agenciaParaCodigoBarras = documento.ContaCorrenteCedente.NumeroDaAgencia.Split('-')[0];
            // Leading zeros are stripped and the agency is re-padded to the mask width; a longer
            // value keeps only its leftmost characters, so width 4 turns "0123-4" into "0123".
            agenciaParaCodigoBarras = agenciaParaCodigoBarras.Trim().TrimStart('0').PadLeft(tamanhoCampoAgenciaCodigoBarras, '0').Substring(0, tamanhoCampoAgenciaCodigoBarras);
            var carteiraParaCodigoBarras = documento.Carteira.PadLeft(tamanhoCampoCarteiraCodigoBarras, '0');
            // OutrasInformacoes1 loses its symbols and leading zeros and is then padded or cut to
            // the exact length of its mask.
            var outrasInformacoes1 = ExtensoesDeString.RemovaSimbolos(ContaCorrenteCobranca.OutrasInformacoes1).TrimStart('0').PadLeft(propriedadeDaLicenca.OutrasInformacao1Mascara.Length, '0').Substring(0, propriedadeDaLicenca.OutrasInformacao1Mascara.Length);
            // The nosso número goes in with its check digit and at whatever length it has; the
            // typed line needs the whole free field to be at least 25 characters.
            var nossoNumeroParaCodigoBarras = documento.NossoNumero?.NoSimbols();

            return agenciaParaCodigoBarras + carteiraParaCodigoBarras + outrasInformacoes1 + nossoNumeroParaCodigoBarras;
        }

        private string CalcularLinhaDigitável(DocumentoCobranca documento)
        {
            var campoLivre = ObterCampoLivreDoParaCodigoDeBarras(documento);
            var numeroBanco = documento.NumeroBanco.Split('-')[0];

            // Field one is bank, currency 9 and the first five free-field characters; fields two
            // and three take free-field characters 5 to 14 and 15 to 24, and each of the three
            // gets its own modulo-10 digit.
            var campoUm = numeroBanco + 9 + campoLivre.Substring(0, 5);
            var digitoVerificadorCampoUm = _moduloDeCalculo.CalculaDigitoModulo10(campoUm, true);

            var campoDois = campoLivre.Substring(5, 10);
            var digitoVerificadorCampoDois = _moduloDeCalculo.CalculaDigitoModulo10(campoDois, true);

            var campoTres = campoLivre.Substring(15, 10);
            var digitoVerificadorCampoTres = _moduloDeCalculo.CalculaDigitoModulo10(campoTres, true);
            // Field four is the barcode's general check digit at index 4, and field five is the 14
            // characters after it.
            var digitoVerificadorCampoQuatro = documento.CodigoDeBarras.Substring(4, 1);

            var campoCinco = documento.CodigoDeBarras.Substring(5, 14);

            // Each of the first three fields is split after its fifth character with a dot, with
            // its digit appended, giving groups such as AAAAA.BBBBD.
            var linhaDigitavel = campoUm.Substring(0, 5) + "." + campoUm.Substring(5, 4) + digitoVerificadorCampoUm;
            linhaDigitavel += " " + campoDois.Substring(0, 5) + "." + campoDois.Substring(5, 5) + digitoVerificadorCampoDois;
            linhaDigitavel += " " + campoTres.Substring(0, 5) + "." + campoTres.Substring(5, 5) + digitoVerificadorCampoTres;
            linhaDigitavel += " " + digitoVerificadorCampoQuatro;
            linhaDigitavel += " " + campoCinco;

            return linhaDigitavel;

        }

        private string CalcularNossoNumero(DocumentoCobranca documento, string nossoNumeroParaCalcular = null)
        {
            // Without an explicit number, the next one comes from ObterProximoNossoNumero(0).
            string nossoNumero = nossoNumeroParaCalcular ?? ObterProximoNossoNumero(0);
            var propriedadeDaLicenca = LayoutBancario.PropriedadeDaLicenca;
            // Unlike the free field, this agency is padded but not stripped of leading zeros or
            // cut to the mask width.
            string agencia = documento.ContaCorrenteCedente.NumeroDaAgencia.Split('-')[0].PadLeft(propriedadeDaLicenca.AgenciaMascara.Split('-')[0].Length, '0');
            string carteira = documento.Carteira.PadLeft(3, '0');
            string agenciaCarteiraNossoNumero = agencia + carteira + nossoNumero;
            // The modulo-10 digit covers agency, three-digit wallet and number together, and is
            // returned after a hyphen, as in "0000000123-d".
            var digito = _moduloDeCalculo.CalculaDigitoModulo10(agenciaCarteiraNossoNumero, true);

            return $"{nossoNumero}-{digito}";
        }

        public override Dictionary<DocumentoCobranca, System.IO.MemoryStream> ObterBoletoParaImpressao(List<DocumentoCobranca> documentosCobranca)
        {
            using (var impressaoBoleto = new ImpressaoBoleto())
            {
                // Calculation runs first because barcodes and typed lines are built from the
                // unformatted nosso número that the loop below replaces.
                CalcularBoleto(documentosCobranca);

                var siglaEspecieDocumento = LayoutBancario.ObterSiglaEspeciesDeDocumentos();

                documentosCobranca.ForEach(d =>
                {
                    if (d.DescontoFinanceiro > decimal.Zero)
                    {
                        d.ValorDesconto = d.DescontoFinanceiro;
                    }
                    // Maps the document type to its species abbreviation; an unmatched type yields
                    // a default pair whose null Value keeps the original type.
                    d.TipoDocumento = siglaEspecieDocumento.FirstOrDefault(x => x.Key == d.TipoDocumento).Value ?? d.TipoDocumento;
                    d.NumeroDocumento = d.NumeroDocumento.Replace("_", "-");
                    // The printed nosso número is agency plus its check digit, the three-digit
                    // wallet, then the number cut to the mask digit count and the single digit
                    // after it, as in 01235/009/0000000123-4.
                    d.NossoNumero = $"{d.ContaCorrenteCedente.NumeroDaAgencia.Split('-')[0]}{d.ContaCorrenteCedente.DigitoVerificadorDaAgencia}/{ContaCorrenteCobranca.Carteira.Codigo.PadLeft(3, '0')}/{d.NossoNumero.NoSimbols().Substring(0, LayoutBancario.PropriedadeDaLicenca.NossoNumeroMascara.NoSimbols().Length)}-{d.NossoNumero.NoSimbols().Substring(LayoutBancario.PropriedadeDaLicenca.NossoNumeroMascara.NoSimbols().Length, 1)}";
                });

                // The ImpressaoBoleto instance is disposed once this result has been produced.
                var memoryStream = impressaoBoleto.ObterBoletoParaImpressao(documentosCobranca, ContaCorrenteCobranca.LayoutDeBoleto, ContaCorrenteCobranca.LayoutDeBoletoStream);
                return memoryStream;
            }
        }
    }
}
