/*
 * Builds Banrisul boleto data for charge documents. For each document it sets the bank number with
 * its check digit, generates a nosso número when none is given, trims the agreement code, and
 * builds the barcode and digitable line. The free field shared by the barcode and the digitable
 * line, and the generated nosso número, each get two check digits: a mod-10 digit and a Banrisul
 * mod-11 rule that can raise the first. ObterBoletoParaImpressao runs that calculation, reshapes
 * some fields for display and passes the documents to ImpressaoBoleto.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using MeldeVel.Infra.Arquivos.CobrancaBancaria.BancoBanrisul.Cnb150;
using MeldeVel.Infra.Arquivos.CobrancaBancaria.BancoBanrisul.Cnb400;
using MeldeVel.Infra.Arquivos.CobrancaBancaria.BancoBanrisul.Cnab240;
using MeldeVel.Infra.Arquivos.ModulosDeCalculos;
using MeldeVel.Infra.Tipos.Extensoes;

namespace MeldeVel.Infra.Arquivos.CobrancaBancaria.BancoBanrisul
{
    public class BancoBanrisulProcessarBoleto : BaseProcessadorDeBoleto
    {
        private readonly ModuloCalculo _moduloDeCalculo;

        private const int Zero = 0;

        private const int NumeroUm = 1;

        private const int NumeroNove = 9;

        /// <summary>
        /// First digit of the free field; NumeroUm comes next and NumeroQuarenta is the fixed pair
        /// written before the two check digits.
        /// </summary>
        private const int CobrancaDireta = 2;

        private const int NumeroQuarenta = 40;

        public BancoBanrisulProcessarBoleto()
        {
            // Registers the 400, 150 and 240 layouts; the calculations read LayoutBancario and
            // ContaCorrenteCobranca, which this class does not set, so both must be ready before
            // CalcularBoleto runs.
            LayoutsBancario = new List<ILayoutDeCobranca>()
            {
                new BancoBanrisulCob400Layout(),
                new BancoBanrisulCob150Layout(),
                new BancoBanrisulCob240Layout(),
            };
            _moduloDeCalculo = new ModuloCalculo();
        }

        public override void CalcularBoleto(List<DocumentoCobranca> documentosCobranca)
        {
            // The bank number is taken from the first document only and copied to all; an empty
            // list gives null and the loop does nothing.
            var numeroBanco = CalculaDigitoDoBancoEObterNumero(documentosCobranca.FirstOrDefault()?.NumeroBanco);

            foreach (DocumentoCobranca documento in documentosCobranca)
            {
                documento.NumeroBanco = numeroBanco;
                documento.Carteira = ContaCorrenteCobranca.Carteira.Codigo;

                BloquearConvonioVazioSeNecessario();

                if (string.IsNullOrEmpty(documento.NossoNumero?.Trim()))
                {
                    // Only the leading mask-length digits are kept as the account's last number,
                    // e.g. "12345678.90" with an 8-digit mask stores "12345678", dropping the two
                    // check digits.
                    documento.NossoNumero = CalcularNossoNumero();
                    ContaCorrenteCobranca.UltimoNossoNumero =
                        documento.NossoNumero.NoSimbols().Substring(0, LayoutBancario.PropriedadeDaLicenca.NossoNumeroMascara.NoSimbols().Length);
                }

                // Order matters: the barcode reads the agreement code trimmed here, and the
                // digitable line copies characters 4 to 18 of the stored barcode, so these three
                // assignments must stay in this sequence.
                documento.CodigoConvenio = ObterConvenioFormatado(documento);
                documento.CodigoDeBarras = CalcularCodigoBarras(documento);
                documento.LinhaDigitavel = CalcularLinhaDigitável(documento);
            }
        }

        private string ObterConvenioFormatado(DocumentoCobranca documento)
        {

            IPropriedadeDaLicenca propriedades = LayoutBancario.PropriedadeDaLicenca;

            int tamanhoMascaraConvenio = propriedades.ConvenioMascara.Length;

            // The agreement code is padded to the mask length and its first dot removed; a code
            // without dots is padded to the mask's digits instead, so the same digits follow.
            string convenioCompletado = documento.CodigoConvenio.PadLeft(tamanhoMascaraConvenio, '0');

            var indExcesao = convenioCompletado.IndexOf('.');

            convenioCompletado = indExcesao < 0
                ? documento.CodigoConvenio.PadLeft(propriedades.ConvenioMascara.NoSimbols().Length, '0')
                : convenioCompletado.Remove(indExcesao, 1);

            // Drops the first four characters, e.g. with a 13-character mask "0012345678.12" loses
            // its dot to become "001234567812" and "34567812" is returned; at least four
            // characters are needed here.
            var convenioRetorno = convenioCompletado.Substring(4, (convenioCompletado.Length - 4));


            return convenioRetorno;
        }

        private string CalculaDigitoDoBancoEObterNumero(string numeroBanco)
        {
            // The part before '-' is kept and its mod-11 digit appended after a new '-', so any
            // digit already present is replaced; null or empty is returned as is.
            return string.IsNullOrEmpty(numeroBanco)
                ? numeroBanco
                : $"{numeroBanco.Split('-')[0]}-{_moduloDeCalculo.CalculaDigitoModulo11(numeroBanco.Split('-')[0]).To<string>()}";
        }

        private string CalcularCodigoBarras(DocumentoCobranca documento)
        {
            string codigoBanco = documento.NumeroBanco.Split('-')[0];
            int moeda = 9;
            decimal valorDocumento = documento.ValorDocumento;
            int fatorVencimento = _moduloDeCalculo.CalculaFatorVencimento(documento.DataVencimento);
            // The value becomes ten digits with no separators, e.g. 1234.56 formats as "1,234.56"
            // under a culture using those separators and becomes "0000123456".
            string valorDocumentoComZeros = valorDocumento.ToString("N2").RemoveCharacter(",.", "").PadLeft(10, '0');
            string campoLivre = ObterCampoLivreDoParaCodigoDeBarras(documento);


            string codigoDeBarras = codigoBanco + moeda + fatorVencimento + valorDocumentoComZeros + campoLivre;

            var digitoCodigoBarras = _moduloDeCalculo.CalculaDigitoModulo11(codigoDeBarras);
            // The mod-11 digit over the joined text goes in at index 4, after bank and currency;
            // Substring(4, 39) needs at least 43 characters and drops anything past them.
            var resultado = codigoDeBarras.Substring(0, 4) + digitoCodigoBarras + codigoDeBarras.Substring(4, 39);


            return resultado;
        }

        private string ObterCampoLivreDoParaCodigoDeBarras(DocumentoCobranca documento)
        {
            IPropriedadeDaLicenca prop = LayoutBancario.PropriedadeDaLicenca;

            // The agency field is two digits shorter than the digits of the agency mask.
            int tamanhoAgencia = prop.AgenciaMascara.NoSimbols().Length - 2;

            // Takes the part before '.', left-pads with zeros and keeps the leftmost characters,
            // e.g. "123.4" at width 4 gives "0123" and "12345" gives "1234"; the next statement
            // re-pads it to the same width.
            string numberoAgenciaTruncada = documento.ContaCorrenteCedente.NumeroDaAgencia
                .Split('.')[0]
                .PadLeft(tamanhoAgencia, '0')
                .Substring(0, tamanhoAgencia);

            numberoAgenciaTruncada = numberoAgenciaTruncada
                .TrimStart('0')
                .PadLeft(tamanhoAgencia, '0')
                .Substring(0, tamanhoAgencia);

            // CodigoConvenio has already been trimmed by ObterConvenioFormatado; the part before
            // any remaining dot is fitted to seven characters, keeping the leftmost.
            string codigoConvenioComZeros = documento.CodigoConvenio.Split('.')[0];
            string codigoConvenioTruncado = codigoConvenioComZeros
                .PadLeft(7, '0')
                .Substring(0, 7);

            // Generated numbers put '.', not '-', before their check digits, so the split keeps
            // the whole text and the cut to mask length drops the suffix, e.g. "12345678.90" with
            // an 8-digit mask gives "12345678".
            string documentoNossoNumero = documento.NossoNumero
                .Split('-')[0]
                .PadLeft(prop.NossoNumeroMascara.NoSimbols().Length, '0')
                .Substring(0, prop.NossoNumeroMascara.NoSimbols().Length);

            // With the two check digits this must reach 25 characters, the length the barcode and
            // digitable-line slices expect.
            string campoLivre = $"{CobrancaDireta}{NumeroUm}{numberoAgenciaTruncada}{codigoConvenioTruncado}{documentoNossoNumero}{NumeroQuarenta}";

            int digito01 = _moduloDeCalculo.CalculaDigitoModulo10(campoLivre, true);
            // digito01 is passed by ref because the mod-11 step may raise it, and the returned
            // text must use the adjusted value.
            int digito02 = CalculaModulo11Banrisul(campoLivre, ref digito01);

            return $"{campoLivre}{digito01}{digito02}";
        }

        private string CalcularLinhaDigitável(DocumentoCobranca documento)
        {
            // The free field is rebuilt rather than read from the barcode, so it must give the
            // same text as in CalcularCodigoBarras.
            string campoLivre = ObterCampoLivreDoParaCodigoDeBarras(documento);

            string codigoBanco = documento.NumeroBanco.Split('-')[0];

            // Printed as five characters, a dot, four more and the mod-10 digit, which assumes a
            // three-character bank code.
            string primeiraParte = codigoBanco + NumeroNove + campoLivre.Substring(0, 5);
            int digitoMod10PrimeiraParte = _moduloDeCalculo.CalculaDigitoModulo10(primeiraParte, true);
            string segundaParte = campoLivre.Substring(5, 10);
            int digitoMod10SegundaParte = _moduloDeCalculo.CalculaDigitoModulo10(segundaParte, true);
            string terceiraParte = campoLivre.Substring(15, 10);
            int digitoMod10TerceiraParte = _moduloDeCalculo.CalculaDigitoModulo10(terceiraParte, true);
            // The fourth group is the barcode's general check digit; the fifth is its 14
            // characters of due-date factor and value.
            string quartaParte = documento.CodigoDeBarras.Substring(4, 1);
            string quintaParte = documento.CodigoDeBarras.Substring(5, 14);


            string resultado = primeiraParte.Substring(0, 5) + "." + primeiraParte.Substring(5, 4) + digitoMod10PrimeiraParte;
            resultado += " " + segundaParte.Substring(0, 5) + "." + segundaParte.Substring(5, 5) + digitoMod10SegundaParte;
            resultado += " " + terceiraParte.Substring(0, 5) + "." + terceiraParte.Substring(5, 5) + digitoMod10TerceiraParte;
            resultado += " " + quartaParte;
            resultado += " " + quintaParte;

            return resultado;
        }

        private string CalcularNossoNumero()
        {
            string proximoNossoNumero = ObterProximoNossoNumero(Zero);

            var digito01 = _moduloDeCalculo.CalculaDigitoModulo10(proximoNossoNumero, true);
            var digito02 = CalculaModulo11Banrisul(proximoNossoNumero, ref digito01);

            var digito = $"{digito01}{digito02}";

            // The result is the base number, a dot and both check digits, e.g. "12345678" with
            // digits 9 and 0 becomes "12345678.90".
            return proximoNossoNumero + "." + digito;
        }

        private int CalculaModulo11Banrisul(string proximoNossoNumero, ref int digito01)
        {
            // The remainder is taken over the number followed by the current first digit.
            var resto = _moduloDeCalculo.ObterRestoDoCalculoModulo11Base7($"{proximoNossoNumero}{digito01}", 1);

            int retorno;

            // Remainder 0 gives 0 and a remainder r above 1 gives 11 - r, e.g. 3 gives 8;
            // remainder 1 has no valid digit, so the first digit is raised by one, 9 wrapping to
            // 0, and the step is repeated.
            switch (resto)
            {
                case 0:
                    retorno = Zero;
                    break;
                case 1:
                    digito01 = digito01 == NumeroNove ? Zero : digito01 + 1;
                    retorno = CalculaModulo11Banrisul(proximoNossoNumero, ref digito01);
                    break;
                default:
                    retorno = 11 - resto;
                    break;
            }

            return retorno;
        }

        public override Dictionary<DocumentoCobranca, MemoryStream> ObterBoletoParaImpressao(List<DocumentoCobranca> documentosCobranca)
        {
            using (var impressao = new ImpressaoBoleto())
            {
                // Calculation runs first, so the display edits below leave the barcode and
                // digitable line unchanged but do change the documents the caller holds.
                CalcularBoleto(documentosCobranca);
                var ehLayout240 = LayoutBancario.CodigoDoLayout.Contains("240");
                var siglaEspecieDocumento = LayoutBancario.ObterSiglaEspeciesDeDocumentos();

                documentosCobranca.ForEach(d =>
                {
                    if (d.DescontoFinanceiro > 0)
                    {
                        d.ValorDesconto = d.DescontoFinanceiro;
                    }
                    // A type code with no matching pair yields a default pair whose null Value
                    // keeps the original code.
                    d.TipoDocumento = siglaEspecieDocumento.FirstOrDefault(x => x.Key == d.TipoDocumento).Value ?? d.TipoDocumento;

                    var nossoNumero = d.NossoNumero.NoSimbols();

                    // Re-inserts the check-digit dot before the last two characters, e.g.
                    // "1234567890" becomes "12345678.90"; at least two characters are needed.
                    d.NossoNumero = $"{nossoNumero.Substring(0, nossoNumero.Length - 2)}.{nossoNumero.Substring(nossoNumero.Length - 2, 2)}";

                    if (ehLayout240)
                    {
                        // The part before '.' loses its leading zeros and is padded to at least
                        // four digits, e.g. "00123.4" becomes "0123".
                        d.ContaCorrenteCedente.NumeroDaAgencia =
                            d.ContaCorrenteCedente.NumeroDaAgencia.Split('.')[0].TrimStart('0').PadLeft(4, '0');
                        d.CodigoConvenio = d.CodigoConvenio.Replace(".", "");
                    }
                });

                return impressao.ObterBoletoParaImpressao(documentosCobranca, ContaCorrenteCobranca.LayoutDeBoleto, ContaCorrenteCobranca.LayoutDeBoletoStream);
            }
        }
    }
}
