/*
 * Computes boletos for this bank using a CNAB 400 layout. CalcularBoleto gives each document the
 * bank number with its modulo-11 digit, the account's carteira code and, when blank, a newly
 * allocated nosso número, then builds the barcode and the typed line. The barcode must exist
 * before the typed line, because the typed line copies the barcode's check digit and its
 * due-factor and value digits. ObterBoletoParaImpressao runs that calculation, adjusts discount,
 * document type and nosso número width, and passes the list to ImpressaoBoleto.
 */
using System.Collections.Generic;
using System.IO;
using System.Linq;
using MeldeVel.Infra.Arquivos.CobrancaBancaria.BancoVoiter.Cnab400;
using MeldeVel.Infra.Arquivos.ModulosDeCalculos;
using MeldeVel.Infra.Tipos.Extensoes;

namespace MeldeVel.Infra.Arquivos.CobrancaBancaria.BancoVoiter
{
    public class BancoVoiterProcessarBoleto : BaseProcessadorDeBoleto
    {
        private readonly ModuloCalculo _moduloDeCalculo;
        private const int Zero = 0;
        private const int NumeroUm = 1;
        private const int NumeroOnze = 11;
        public BancoVoiterProcessarBoleto()
        {
            LayoutsBancario = new List<ILayoutDeCobranca>() { new BancoVoiterCob400Layout() };
            _moduloDeCalculo = new ModuloCalculo();
        }

        public override void CalcularBoleto(List<DocumentoCobranca> documentosCobranca)
        {
            // Only the first document's bank number is read, and the result is applied to every
            // document; an empty list yields null and the loop never runs.
            string numeroBancoCalculado = CalculaDigitoDoBancoEObterNumero(documentosCobranca.FirstOrDefault()?.NumeroBanco);

            foreach (var documento in documentosCobranca)
            {
                documento.NumeroBanco = numeroBancoCalculado;
                documento.Carteira = ContaCorrenteCobranca.Carteira.Codigo;

                BloquearConvonioVazioSeNecessario();

                if (string.IsNullOrEmpty(documento.NossoNumero?.Trim()))
                {
                    documento.NossoNumero = CalcularNossoNumero();
                    // Records the last number used on the account, keeping only as many characters
                    // as the mask has digits.
                    ContaCorrenteCobranca.UltimoNossoNumero = documento.NossoNumero.NoSimbols().Substring(Zero,  LayoutBancario.PropriedadeDaLicenca.NossoNumeroMascara.NoSimbols().Length);
                }

                documento.CodigoDeBarras = CalcularCodigoBarras(documento);
                documento.LinhaDigitavel = CalcularLinhaDigitável(documento);
            }
        }
        private string CalculaDigitoDoBancoEObterNumero(string numeroBanco)
        {
            // Any existing suffix after '-' is discarded and recomputed, so "653" and "653-X" both
            // become "653-" plus the modulo-11 digit of 653; null or empty is returned unchanged.
            return string.IsNullOrEmpty(numeroBanco) ? numeroBanco : $"{numeroBanco.Split('-')[Zero]}-{_moduloDeCalculo.CalculaDigitoModulo11(numeroBanco.Split('-')[Zero]).To<string>()}";
        }
        private string CalcularCodigoBarras(DocumentoCobranca documento)
        {
            var codigoDoBanco = documento.NumeroBanco.Split('-')[Zero];
            const int codigoDaMoeda = 9;
            var fatorDevencimento = _moduloDeCalculo.CalculaFatorVencimento(documento.DataVencimento);
            // Formatting with N2 and then removing separators gives whole cents, so 1234.56
            // becomes 123456 and is padded to 0000123456.
            var valorDocumento = documento.ValorDocumento.ToString("N2").RemoveCharacter(",.", "").PadLeft(10, '0');
            var campoLivre = ObterCampoLivreDoParaCodigoDeBarras(documento);

            // Bank (3) + currency (1) + due factor + value (10) + free field (25) should give 43
            // characters before the check digit is added.
            var codigDeBarras = codigoDoBanco + codigoDaMoeda  + fatorDevencimento + valorDocumento + campoLivre;
            var dac = _moduloDeCalculo.CalculaDigitoModulo11(codigDeBarras);
            // The modulo-11 digit is inserted at position 4, giving the 44-character barcode.
            var codigoDeBarrasFinal = codigDeBarras.Substring(Zero, 4) + dac + codigDeBarras.Substring(4, 39);
            return codigoDeBarrasFinal;
        }
        private string ObterCampoLivreDoParaCodigoDeBarras(DocumentoCobranca documento)
        {
            // Leading zeros are trimmed and the value is re-padded to eight, so "00012345" stays
            // "00012345". A longer value keeps only its leftmost eight characters. The convenio on
            // the next line is handled the same way.
            var nossoNumero = documento.NossoNumero.TrimStart('0').PadLeft(8, '0').Substring(Zero, 8);
            var convenio = documento.CodigoConvenio.TrimStart('0').PadLeft(8, '0').Substring(Zero, 8);
            var campoLivre = "30000" + nossoNumero + convenio + "0000";
          
            return campoLivre;
        }
        private string CalcularLinhaDigitável(DocumentoCobranca documento)
        {
            var campoLivre = ObterCampoLivreDoParaCodigoDeBarras(documento);
            var codigoDoBanco = documento.NumeroBanco.Split('-')[Zero];
            const int codigoDaMoeda = 9;
            // Field 1 is the bank, the currency and the first five free-field digits, for example
            // 653 + 9 + 30000 = 653930000, shown as 65393.0000 plus its modulo-10 digit.
            var codigoBanco = codigoDoBanco + codigoDaMoeda + campoLivre.Substring(0, 5);
            var digito1 = _moduloDeCalculo.CalculaDigitoModulo10(codigoBanco, true);

            var campoLivre1 = campoLivre.Substring(5, 10);
            var digito2 = _moduloDeCalculo.CalculaDigitoModulo10(campoLivre1, true);

           var campoLivre2 = campoLivre.Substring(15, 10);
            var digito3 = _moduloDeCalculo.CalculaDigitoModulo10(campoLivre2, true);

            // Field 4 is the barcode's check digit, and field 5 is the 14 characters after it: the
            // due factor and the value.
            var campo4 = documento.CodigoDeBarras.Substring(4, 1);
            var campo5 = documento.CodigoDeBarras.Substring(5, 14);

            var linhaDigitavel = codigoBanco.Substring(0, 5) + "." + codigoBanco.Substring(5,4) + digito1;
            linhaDigitavel += " " + campoLivre1.Substring(0, 5) + "." + campoLivre1.Substring(5,5) + digito2;
            linhaDigitavel += " " + campoLivre2.Substring(0, 5) + "." + campoLivre2.Substring(5,5) + digito3;
            linhaDigitavel += " " + campo4;
            linhaDigitavel += " " + campo5;

            return linhaDigitavel;
        }
        private string CalcularNossoNumero()
        {
            var proximoNumero = ObterProximoNossoNumero(Zero);
            // The base class supplies the next sequence number, which is zero-padded to eight
            // characters.
            return proximoNumero.PadLeft(8, '0');
        }

        public override Dictionary<DocumentoCobranca, MemoryStream> ObterBoletoParaImpressao(List<DocumentoCobranca> documentosCobranca)
        {
            // CalcularBoleto is rerun here, so callers do not need to call it first.
            using (ImpressaoBoleto imprimirBoleto = new ImpressaoBoleto())
            {
                CalcularBoleto(documentosCobranca);
                var siglaEspecieDocumento = LayoutBancario.ObterSiglaEspeciesDeDocumentos();
                var propriedadelicenca = LayoutBancario.PropriedadeDaLicenca;

                documentosCobranca.ForEach(d =>
                {
                    if (d.DescontoFinanceiro > decimal.Zero)
                    {
                        d.ValorDesconto = d.DescontoFinanceiro;
                    }
                    // If no sigla matches, FirstOrDefault returns a default pair with a null
                    // Value, so the original type is kept.
                    d.TipoDocumento = siglaEspecieDocumento.FirstOrDefault(x => x.Key == d.TipoDocumento).Value ?? d.TipoDocumento;
                    // Pads to the full mask length and then cuts to it, so "123" becomes
                    // "00000123" and a longer number keeps its first eight characters.
                    string nossoNumero = d.NossoNumero.PadLeft(propriedadelicenca.NossoNumeroMascara.Length, '0').Substring(Zero, propriedadelicenca.NossoNumeroMascara.Length);
                    d.NossoNumero = nossoNumero;
                });
                return imprimirBoleto.ObterBoletoParaImpressao(documentosCobranca, ContaCorrenteCobranca.LayoutDeBoleto, ContaCorrenteCobranca.LayoutDeBoletoStream);
            }
        }
    }
}
