/*
 * Fills in the Sicredi boleto fields for a batch of billing documents and prepares them for
 * printing. CalcularBoleto gives every document the bank number with its modulo-11 digit and the
 * account's carteira code, creates a nosso número only where one is missing, then builds the
 * barcode and, from it, the digitable line. Both rebuild the same 25-character free field from
 * carteira, nosso número, agency, cedente code and a control digit. ObterBoletoParaImpressao runs
 * that calculation, then rewrites fields into display form before handing the batch to
 * ImpressaoBoleto.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using MeldeVel.Infra.Arquivos.ModulosDeCalculos;
using MeldeVel.Infra.Tipos.Extensoes;
using MeldeVel.Infra.Arquivos.CobrancaBancaria.BancoSicredi.Cnab150;
using MeldeVel.Infra.Arquivos.CobrancaBancaria.BancoSicredi.Cnab240;
using MeldeVel.Infra.Arquivos.CobrancaBancaria.BancoSicredi.Cnab400;

namespace MeldeVel.Infra.Arquivos.CobrancaBancaria.BancoSicredi
{
    public class BancoSicrediProcessarBoleto : BaseProcessadorDeBoleto
    {
        /// <summary>
        /// Shared by all check-digit and due-date-factor calculations below; created once per
        /// processor.
        /// </summary>
        private readonly ModuloCalculo _moduloDeCalculo;
        /// <summary>
        /// NumeroNove serves as the currency digit, the nosso número width in the free field and
        /// the upper bound of a check digit.
        /// </summary>
        private const int NumeroOnze = 11;
        private const int NumeroNove = 9;
        private const int NumeroZero = 0;
        private const int NumeroUm = 1;

        public BancoSicrediProcessarBoleto()
        {
            // Registers the CNAB400, CNAB240 and CNAB150 automatic-debit layouts this processor
            // can work with.
            LayoutsBancario = new List<ILayoutDeCobranca>
            {
                new BancoSicrediCob400Layout(),
                new BancoSicrediCob240Layout(),
                new BancoSicrediCob150DebitoCcLayout()
            };
            _moduloDeCalculo = new ModuloCalculo();
        }

        public override void CalcularBoleto(List<DocumentoCobranca> documentosCobranca)
        {
            // The bank number comes from the first document only and is copied to all; an empty
            // list yields null and the loop does nothing. "748" becomes "748-" plus its modulo-11
            // digit.
            var numeroBanco = CalculaDigitoDoBancoEObterNumero(documentosCobranca.FirstOrDefault()?.NumeroBanco);
            foreach (var documento in documentosCobranca)
            {
                documento.NumeroBanco = numeroBanco;
                documento.Carteira = ContaCorrenteCobranca.Carteira.Codigo;
                BloquearConvonioVazioSeNecessario();

                // An existing nosso número is kept, so re-running the calculation does not request
                // a new number; only null, empty or blank values get one.
                if (string.IsNullOrEmpty(documento.NossoNumero?.Trim()))
                {
                    documento.NossoNumero = CalcularNossoNumero(documento);
                }

                // The barcode must be set first: CalcularLinhaDigitável reads its check digit and
                // its factor-plus-value block from documento.CodigoDeBarras.
                documento.CodigoDeBarras = CalcularCodigoBarras(documento);
                documento.LinhaDigitavel = CalcularLinhaDigitável(documento);
            }
        }

        private string CalculaDigitoDoBancoEObterNumero(string numeroBanco)
        {
            // Only the part before any '-' feeds the modulo-11 digit, while the whole input is
            // kept in front of the appended "-digit".
            return string.IsNullOrEmpty(numeroBanco) ? numeroBanco : numeroBanco + "-" + _moduloDeCalculo.CalculaDigitoModulo11(numeroBanco.Split('-')[0]).To<string>();
        }

        private string CalcularCodigoBarras(DocumentoCobranca documento)
        {
            var codigoBanco = documento.NumeroBanco.Split('-')[0];
            var moeda = NumeroNove;
            var valorDocumento = documento.ValorDocumento;
            var fatorVencimento = _moduloDeCalculo.CalculaFatorVencimento(documento.DataVencimento);
            // N2 output uses the current culture's separators, which RemoveCharacter is given as
            // ",."; the resulting digits are left-padded to 10.
            var valorDoDocumentoFormatado = valorDocumento.ToString("N2").RemoveCharacter(",.", "").PadLeft(10, '0');

            var campoLivre = ObterCampoLivreDoParaCodigoDeBarras(documento);

            var codigoSemDigitoVerificador = codigoBanco + moeda + fatorVencimento + valorDoDocumentoFormatado + campoLivre;
            var codigoBarraDigitoVerificador = _moduloDeCalculo.CalculaDigitoModulo11(codigoSemDigitoVerificador);
            // The check digit is inserted at index 4, right after bank code and currency;
            // Substring(4, 39) needs at least 43 characters, e.g. 3-digit bank, 1 currency,
            // 4-digit factor, 10-digit value and 25-character free field, giving a 44-character
            // barcode.
            var codigoDeBarras = codigoSemDigitoVerificador.Substring(0, 4) + codigoBarraDigitoVerificador + codigoSemDigitoVerificador.Substring(4, 39);

            return codigoDeBarras;
        }

        private string ObterCampoLivreDoParaCodigoDeBarras(DocumentoCobranca documento)
        {
			// Fixed trailing characters of the free field, appended after the cedente code.
			var outrasInformacoes1 = "1";
            var outrasInformacoes2 = "0";
            var propriedadeDaLicenca = LayoutBancario.PropriedadeDaLicenca;
            // Only the first character of the carteira code and of its type is used.
            var tipoCobranca = ContaCorrenteCobranca.Carteira.Codigo?.Substring(0, 1);
            var tipoCarteira = ContaCorrenteCobranca.Carteira.Tipo?.Substring(0, 1);
            // PadLeft never truncates, so the nosso número fills exactly 9 positions only when it
            // has at most 9 digits.
            var nossoNumeroSemMascara = documento.NossoNumero?.NoSimbols().PadLeft(NumeroNove, '0');
            // Agency and agency digit are padded and then cut to the widths from AgenciaMascara (4
            // and 2 for "0000-00"), so "123" becomes "0123" and "12345" becomes "1234"; the
            // cedente code is fitted the same way to ConvenioMascara's 5 digits.
            var agencia = documento.ContaCorrenteCedente.NumeroDaAgencia.Split('-')[0].PadLeft(propriedadeDaLicenca.AgenciaMascara.Split('-')[0].Length, '0').Substring(0, propriedadeDaLicenca.AgenciaMascara.Split('-')[0].Length);
            var digitoAgencia = documento.ContaCorrenteCedente.DigitoVerificadorDaAgencia.PadLeft(propriedadeDaLicenca.AgenciaMascara.Split('-')[1].Length, '0').Substring(0, propriedadeDaLicenca.AgenciaMascara.Split('-')[1].Length);
            var codigoCedente = ContaCorrenteCobranca.CodigoConvenio.PadLeft(propriedadeDaLicenca.ConvenioMascara.NoSimbols().Length, '0').Substring(0, propriedadeDaLicenca.ConvenioMascara.NoSimbols().Length);

            
            // 1 + 1 + 9 + 4 + 2 + 5 + 1 + 1 = 24 characters before the control digit, 25 after it;
            // the digitable line slices exactly 25.
            var campoLivre = tipoCobranca + tipoCarteira + nossoNumeroSemMascara + agencia + digitoAgencia + codigoCedente + outrasInformacoes1 + outrasInformacoes2;

            var valorNumeroDeControle = _moduloDeCalculo.ObterRestoDoCalculoModulo11(campoLivre, 1);
            var calculoControleFinal = NumeroOnze - valorNumeroDeControle;
            // Control digit is 11 minus the modulo-11 remainder, with remainders 0 and 1 mapped to
            // 0: remainder 3 gives 8, remainder 1 gives 0 instead of 10.
            if (valorNumeroDeControle == NumeroZero || valorNumeroDeControle == NumeroUm)
                calculoControleFinal = NumeroZero;

            campoLivre += calculoControleFinal.ToString();
            return campoLivre;
        }

        private string CalcularLinhaDigitável(DocumentoCobranca documento)
        {
            // Recomputed from the same inputs as the barcode's free field, so both agree as long
            // as nothing on the document changed in between.
            var campoLivre = ObterCampoLivreDoParaCodigoDeBarras(documento);
            var codigoBanco = documento.NumeroBanco.Split('-')[0];
            // Field 1 is bank code, currency 9 and the first 5 free-field characters plus a
            // modulo-10 digit; fields 2 and 3 are free-field characters 5 to 14 and 15 to 24, each
            // with its own modulo-10 digit.
            var campoBancoMoeda = codigoBanco + NumeroNove.ToString() + campoLivre.Substring(0, 5);
            var campoBancoMoedaDAC = _moduloDeCalculo.CalculaDigitoModulo10(campoBancoMoeda, true);

            var campoLivreCompleto = campoLivre.Substring(5, 10);
            var campoLivreCompletoDAC = _moduloDeCalculo.CalculaDigitoModulo10(campoLivreCompleto, true);

            var campoLivreCompleto2 = campoLivre.Substring(15, 10);

            var campoLivreCompletoDAC2 = _moduloDeCalculo.CalculaDigitoModulo10(campoLivreCompleto2, true);

            // Field 4 is the barcode check digit at index 4, field 5 the 14 characters after it,
            // which with a 4-digit factor are factor and value.
            var digitoVerificador = documento.CodigoDeBarras.Substring(4, 1);
            var fatorVencimentoValorDoDocumento = documento.CodigoDeBarras.Substring(5, 14);

            // Each of the first three fields is split after 5 characters with a dot, and all
            // fields are separated by spaces.
            var linhaDigitável = campoBancoMoeda.Substring(0, 5) + "." + campoBancoMoeda.Substring(5, 4) + campoBancoMoedaDAC;
            linhaDigitável += " " + campoLivreCompleto.Substring(0, 5) + "." + campoLivreCompleto.Substring(5, 5) + campoLivreCompletoDAC;
            linhaDigitável += " " + campoLivreCompleto2.Substring(0, 5) + "." + campoLivreCompleto2.Substring(5, 5) + campoLivreCompletoDAC2;
            linhaDigitável += " " + digitoVerificador;
            linhaDigitável += " " + fatorVencimentoValorDoDocumento;

            return linhaDigitável;
        }

        private string CalcularNossoNumero(DocumentoCobranca documento)
        {
            // Two-digit year as an int, used both to request the next sequential number and as the
            // leading part of the nosso número.
            var ano = DateTime.Today.ToString("yy").To<int>();
            var propriedadeDaLicenca = LayoutBancario.PropriedadeDaLicenca;
            var ultimoNossoNumero = ObterProximoNossoNumero(ano);
            var agencia = documento.ContaCorrenteCedente.NumeroDaAgencia.Split('-')[0];
            var digitoAgencia = documento.ContaCorrenteCedente.DigitoVerificadorDaAgencia;

            // Stores the new sequence on the account, padded to NossoNumeroMascara's 5 digits; the
            // composite below uses the unpadded ultimoNossoNumero.
            ContaCorrenteCobranca.UltimoNossoNumero = ultimoNossoNumero.NoSimbols().PadLeft(LayoutBancario.PropriedadeDaLicenca.NossoNumeroMascara.NoSimbols().Length, '0');
            var outrasInformacoes1 = !string.IsNullOrEmpty(ContaCorrenteCobranca.OutrasInformacoes1?.Trim()) ? ContaCorrenteCobranca.OutrasInformacoes1?.Trim() : "2";

            agencia = agencia.PadLeft(propriedadeDaLicenca.AgenciaMascara.Split('-')[0].Length, '0');
            digitoAgencia = digitoAgencia.PadLeft(propriedadeDaLicenca.AgenciaMascara.Split('-')[1].Length, '0');
            var convenio = documento.CodigoConvenio?.Trim().PadLeft(LayoutBancario.PropriedadeDaLicenca.ConvenioMascara.NoSimbols().Length, '0');

            // The check digit covers agency, agency digit, convênio, year, prefix and sequence,
            // but the returned value keeps only year, prefix and sequence plus "-digit".
            var nossoNumero = agencia + digitoAgencia + convenio + ano + outrasInformacoes1 + ultimoNossoNumero;
            var valorNumeroDeControle = _moduloDeCalculo.ObterRestoDoCalculoModulo11(nossoNumero, 1);
            var calculoControleFinal = NumeroOnze - valorNumeroDeControle;
            // 11 minus the remainder, with 10 and 11 (remainders 1 and 0) replaced by 0; remainder
            // 4 gives 7.
            if (calculoControleFinal > NumeroNove)
                calculoControleFinal = NumeroZero;

            var nossoNumeroFinal = ano + outrasInformacoes1 + ultimoNossoNumero + "-" + calculoControleFinal.ToString();
            return nossoNumeroFinal;
        }

        public override Dictionary<DocumentoCobranca, MemoryStream> ObterBoletoParaImpressao(List<DocumentoCobranca> documentosCobranca)
        {
            using (var impressao = new ImpressaoBoleto())
            {
                // Calculation runs before the display rewrite below, because the barcode and free
                // field need the unformatted nosso número.
                CalcularBoleto(documentosCobranca);
                var siglaEspecieDocumento = LayoutBancario.ObterSiglaEspeciesDeDocumentos();

                documentosCobranca.ForEach(d =>
                {
                    // A positive DescontoFinanceiro overrides ValorDesconto; zero or negative
                    // leaves it unchanged.
                    if (d.DescontoFinanceiro > 0)
                    {
                        d.ValorDesconto = d.DescontoFinanceiro;
                    }
                    // Replaces the document type with its sigla when the layout table has that
                    // key, otherwise keeps the original code.
                    d.TipoDocumento = siglaEspecieDocumento.FirstOrDefault(x => x.Key == d.TipoDocumento).Value ?? d.TipoDocumento;

                    // Reformats the nosso número digits as 2/6-last, e.g. "242000015" becomes
                    // "24/200001-5"; fewer than 8 digits makes Substring throw.
                    var nossoNumeroParte1 = d.NossoNumero.NoSimbols().Substring(0, 2);
                    var nossoNumeroParte2 = d.NossoNumero.NoSimbols().Substring(2, 6);
                    var nossoNumeroParte3 = d.NossoNumero.NoSimbols().Substring(d.NossoNumero.NoSimbols().Length - 1, 1);
                    d.NossoNumero = nossoNumeroParte1 + "/" + nossoNumeroParte2 + "-" + nossoNumeroParte3;
                    d.NumeroDocumento = d.NumeroDocumento.RemoveCharacter("_", " ");
                });

                // The ImpressaoBoleto instance is disposed when this method returns, after
                // producing the streams keyed by document.
                return impressao.ObterBoletoParaImpressao(documentosCobranca, ContaCorrenteCobranca.LayoutDeBoleto, ContaCorrenteCobranca.LayoutDeBoletoStream);
            }
        }
    }
}
