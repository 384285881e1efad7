/*
 * Computes the barcode, digitable line and nosso número for bank 741 CNAB 400 boletos, then builds
 * the printable version. CalcularBoleto changes each document in place: bank digit, carteira, a
 * new nosso número when blank, then the barcode and linha digitável from a 25-character free
 * field. ObterBoletoParaImpressao runs CalcularBoleto first. It then overwrites several fields
 * with display text before sending the documents to ImpressaoBoleto.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using MeldeVel.Infra.Arquivos.CobrancaBancaria.BancoRibeiraoPreto.Cnab400;
using MeldeVel.Infra.Arquivos.ModulosDeCalculos;
using MeldeVel.Infra.Tipos.Extensoes;

namespace MeldeVel.Infra.Arquivos.CobrancaBancaria.BancoRibeiraoPreto
{
    internal class RibeiraoPretoCob400ProcessarBoleto : BaseProcessadorDeBoleto
    {
        private readonly ModuloCalculo _moduloDeCalculo;

        public RibeiraoPretoCob400ProcessarBoleto()
        {
            LayoutsBancario = new List<ILayoutDeCobranca>
            {
                new RibeiraoPretoCob400Layout()
            };
            _moduloDeCalculo = new ModuloCalculo();
        }
        public override void CalcularBoleto(List<DocumentoCobranca> documentosCobranca)
        {
            // The bank number comes only from the first document and is copied to all of them. For
            // an empty list this is null and the loop does nothing.
            var numeroBanco = CalcularDigitoDoBancoEObterNumero(documentosCobranca.FirstOrDefault()?.NumeroBanco);
            foreach (var documento in documentosCobranca)
            {
                documento.NumeroBanco = numeroBanco;
                documento.Carteira = ContaCorrenteCobranca.Carteira.Codigo;
                if (string.IsNullOrEmpty(documento.NossoNumero?.Trim()))
                {
                    documento.NossoNumero = CalcularNossoNumero(documento);
                    // Stores the first ten characters (mask length), so "0000000123-4" is saved as
                    // "0000000123".
                    ContaCorrenteCobranca.UltimoNossoNumero = documento.NossoNumero.Substring(0, LayoutBancario.PropriedadeDaLicenca.NossoNumeroMascara.Length);
                }
                // The barcode has to be built before the linha digitável, which copies its check
                // digit and its factor-and-value digits.
                documento.CodigoDeBarras = CalcularCodigoDeBarras(documento);
                documento.LinhaDigitavel = CalcularLinhaDigitavel(documento);
            }
        }
        private string CalcularDigitoDoBancoEObterNumero(string numeroBanco)
        {
            // Drops any existing digit and recomputes it with modulo 11. Null or empty input is
            // returned unchanged, and a later Split on it would throw.
            return string.IsNullOrEmpty(numeroBanco) ? numeroBanco : numeroBanco.Split('-')[0] + "-" + _moduloDeCalculo.CalculaDigitoModulo11(numeroBanco.Split('-')[0]).To<string>();
        }
        private string CalcularCodigoDeBarras(DocumentoCobranca documento)
        {
            var numeroBanco = documento.NumeroBanco.Split('-')[0];
            var codigoMoeda = 9;
            var valor = documento.ValorDocumento;
            var fatorVencimento = _moduloDeCalculo.CalculaFatorVencimento(documento.DataVencimento);
            // The separators in ",." are removed whatever the culture, so 1234.56 becomes
            // "1,234.56" or "1.234,56", then "123456", then "0000123456".
            var vlr = valor.ToString("N2").RemoveCharacter(",.", "").PadLeft(10, '0');
            var campoLivre = ObterCampoLivreDoParaCodigoDeBarras(documento);
            var str = numeroBanco + codigoMoeda + fatorVencimento + vlr + campoLivre;
            var dig = _moduloDeCalculo.CalculaDigitoModulo11(str);
            // The modulo-11 digit goes in at position 5. Substring(4, 39) expects str to be 43
            // characters: 3 bank, 1 currency, the factor, 10 value and the 25-character free
            // field, giving a 44-character barcode.
            var bar = str.Substring(0, 4) + dig + str.Substring(4, 39);
            return bar;
        }
        private string ObterCampoLivreDoParaCodigoDeBarras(DocumentoCobranca documento)
        {
            var propriedadeDaLicenca = LayoutBancario.PropriedadeDaLicenca;
            // Takes the digits before '-', left-pads them to four and cuts them to four, so "12-3"
            // gives "0012".
            var numeroDaAgencia = documento.ContaCorrenteCedente.NumeroDaAgencia.Split('-')[0].PadLeft(propriedadeDaLicenca.AgenciaMascara.Split('-')[0].Length, '0').Substring(0, propriedadeDaLicenca.AgenciaMascara.Split('-')[0].Length);
            var carteira = documento.Carteira.PadLeft(3, '0');
            // A null OutrasInformacoes1 makes this segment null, so the concatenation leaves it
            // out and the free field is seven characters short.
            var outrasInformacoes = this.ContaCorrenteCobranca.OutrasInformacoes1?.NoSimbols().PadLeft(propriedadeDaLicenca.OutrasInformacao1Mascara.NoSimbols().Length, '0').Substring(0, propriedadeDaLicenca.OutrasInformacao1Mascara.NoSimbols().Length);
            var nossoNumero = documento.NossoNumero?.NoSimbols();
            // Expected layout: 4 agency + 3 carteira + 7 operation + 11 nosso número with its
            // digit = 25 characters, which CalcularLinhaDigitavel slices at 0–5, 5–15 and 15–25.
            var campoLivre = numeroDaAgencia + carteira + outrasInformacoes + nossoNumero;
            return campoLivre;
        }
        private string CalcularLinhaDigitavel(DocumentoCobranca documento)
        {
            var campoLivre = ObterCampoLivreDoParaCodigoDeBarras(documento);
            var bancoCodigoSemDigito = documento.NumeroBanco.Split('-')[0];
            var codigoDaMoeda = 9;
            var campo1SemDigito = bancoCodigoSemDigito + codigoDaMoeda + campoLivre.Substring(0, 5);
            var campo1 = _moduloDeCalculo.CalculaDigitoModulo10(campo1SemDigito, true);
            var campo2SemDigito = campoLivre.Substring(5, 10);
            var campo2 = _moduloDeCalculo.CalculaDigitoModulo10(campo2SemDigito, true);
            var campo3SemDigito = campoLivre.Substring(15, 10);
            var campo3 = _moduloDeCalculo.CalculaDigitoModulo10(campo3SemDigito, true);
            // Field 4 is the barcode's check digit and field 5 is its next 14 characters, the
            // due-date factor plus the value.
            var campo4 = documento.CodigoDeBarras.Substring(4, 1);
            var campo5 = documento.CodigoDeBarras.Substring(5, 14);
            // Field 1 is bank(3) + currency "9" + the first five free-field characters, printed as
            // 5 digits, a dot, 4 digits and the modulo-10 digit.
            var linhaDigitavel = campo1SemDigito.Substring(0, 5) + "." + campo1SemDigito.Substring(5, 4) + campo1;
            linhaDigitavel += " " + campo2SemDigito.Substring(0, 5) + "." + campo2SemDigito.Substring(5, 5) + campo2;
            linhaDigitavel += " " + campo3SemDigito.Substring(0, 5) + "." + campo3SemDigito.Substring(5, 5) + campo3;
            linhaDigitavel += " " + campo4;
            linhaDigitavel += " " + campo5;
            return linhaDigitavel;
        }
        private string CalcularNossoNumero(DocumentoCobranca documento)
        {
            // The check digit below covers agency + carteira + number, not the number alone.
            var nossoNumero = ObterProximoNossoNumero(0);
            var propriedadeDaLicenca = LayoutBancario.PropriedadeDaLicenca;
            var numeroDaAgencia = documento.ContaCorrenteCedente.NumeroDaAgencia.Split('-')[0];
            // Unlike the free field, this pads the agency without cutting it, so an agency longer
            // than four digits changes the input to the check digit.
            numeroDaAgencia = numeroDaAgencia.PadLeft(propriedadeDaLicenca.AgenciaMascara.Split('-')[0].Length, '0');
            var carteira = this.ContaCorrenteCobranca.Carteira.Codigo.PadLeft(3, '0');
            var str = numeroDaAgencia + carteira + nossoNumero;
            var dig = _moduloDeCalculo.CalculaDigitoModulo10(str, true);
            return $"{nossoNumero}-{dig}";
        }
        public override Dictionary<DocumentoCobranca, System.IO.MemoryStream> ObterBoletoParaImpressao(List<DocumentoCobranca> documentosCobranca)
        {
            using (var impressaoDeBoleto = new ImpressaoBoleto())
            {
                // After CalcularBoleto the documents hold real values. The loop below replaces
                // NossoNumero, Carteira and TipoDocumento with display text, so the documents no
                // longer hold the values behind the barcode.
                CalcularBoleto(documentosCobranca);
                var siglaEspecieDocumento = LayoutBancario.ObterSiglaEspeciesDeDocumentos();
                documentosCobranca.ForEach(d =>
                {
                    if (d.DescontoFinanceiro > 0)
                    {
                        d.ValorDesconto = d.DescontoFinanceiro;
                    }
                    // Strips symbols and puts '-' before the last character, so "0000000123-4" and
                    // "00000001234" both become "0000000123-4".
                    var nossoNumero = $"{d.NossoNumero.NoSimbols().Substring(0, d.NossoNumero.NoSimbols().Length - 1)}-{d.NossoNumero.NoSimbols().Substring(d.NossoNumero.NoSimbols().Length - 1)}";
                    var contaAgenciaFormatada = $"{d.ContaCorrenteCedente.NumeroDaAgencia}/{d.Carteira}/{nossoNumero}";
                    // A missing key gives a default pair with a null Value, so the original
                    // TipoDocumento is kept.
                    d.TipoDocumento = siglaEspecieDocumento.FirstOrDefault(x => x.Key == d.TipoDocumento).Value ?? d.TipoDocumento;
                    d.UsoDoBanco = this.ContaCorrenteCobranca.OutrasInformacoes1;
                    d.NossoNumero = contaAgenciaFormatada;
                    // This runs after contaAgenciaFormatada has used the numeric carteira, so only
                    // the printed carteira field shows the label.
                    d.Carteira = d.Carteira == "110" ? "CB SIMPLES" : d.Carteira;
                });
                return impressaoDeBoleto.ObterBoletoParaImpressao(documentosCobranca, this.ContaCorrenteCobranca.LayoutDeBoleto, this.ContaCorrenteCobranca.LayoutDeBoletoStream);
            }
        }
    }
}
