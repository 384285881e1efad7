/*
 * Computes the payable fields of bank 655 boletos and then prints them. CalcularBoleto sends each
 * document through a fixed order. It sets the bank number with a modulo-11 digit, takes the
 * carteira from ContaCorrenteCobranca, creates a nosso número when none is set, builds the
 * 44-digit barcode, and finally builds the digitable line, which reads parts back out of the
 * barcode. Field widths come from the masks in LayoutBancario.PropriedadeDaLicenca, and the last
 * issued nosso número is stored on ContaCorrenteCobranca.
 */
using System.Collections.Generic;
using System.IO;
using System.Linq;
using MeldeVel.Infra.Arquivos.CobrancaBancaria.BancoVotorantim.Cnab240;
using MeldeVel.Infra.Arquivos.CobrancaBancaria.BancoVotorantim.Cnab400;
using MeldeVel.Infra.Arquivos.ModulosDeCalculos;
using MeldeVel.Infra.Tipos.Extensoes;

namespace MeldeVel.Infra.Arquivos.CobrancaBancaria.BancoVotorantim
{
    public class BancoVotorantimProcessarBoleto : BaseProcessadorDeBoleto
    {

        private readonly ModuloCalculo _moduloDeCalculo;
        private const int Zero = 0;
        private const int NumeroUm = 1;
        private const int NumeroOnze = 11;

        public BancoVotorantimProcessarBoleto()
        {
            LayoutsBancario = new List<ILayoutDeCobranca>
                              {
                                  new BancoVotorantimCob400Layout(),
                                  new BancoVotorantimCob240Layout()
                              };
            _moduloDeCalculo = new ModuloCalculo();
        }
        public override void CalcularBoleto(List<DocumentoCobranca> documentosCobranca)
        {
            // The bank number is taken from the first document only and the same value is written
            // to every document; an empty list yields null and the loop does nothing.
            var numeroBanco = CalculaDigitoDoBancoEObterNumero(documentosCobranca.FirstOrDefault()?.NumeroBanco);

            foreach (var documento in documentosCobranca)
            {
                documento.NumeroBanco = numeroBanco;
                documento.Carteira = ContaCorrenteCobranca.Carteira.Codigo;
                BloquearConvonioVazioSeNecessario();
                if (string.IsNullOrEmpty(documento.NossoNumero?.Trim()))
                {
                    documento.NossoNumero = CalcularNossoNumero();
                    // Records the new number on the shared account, cut after removing symbols to
                    // the nine-character length of NossoNumeroMascara; Substring throws if the
                    // stripped number is shorter.
                    ContaCorrenteCobranca.UltimoNossoNumero = documento.NossoNumero.NoSimbols().Substring(0, LayoutBancario.PropriedadeDaLicenca.NossoNumeroMascara.NoSimbols().Length);
                }
                // The barcode must be set before the digitable line, which copies its check digit
                // and due-date/value block from CodigoDeBarras.
                documento.CodigoDeBarras = CalcularCodigoBarras(documento);
                documento.LinhaDigitavel = CalcularLinhaDigitável(documento);
            }
        }
        private string CalculaDigitoDoBancoEObterNumero(string numeroBanco)
        {
            // Null or empty input is returned unchanged; otherwise anything after the dash is
            // discarded and the digit is recomputed from the part before it.
            return string.IsNullOrEmpty(numeroBanco) ? numeroBanco : $"{numeroBanco.Split('-')[0]}-{_moduloDeCalculo.CalculaDigitoModulo11(numeroBanco.Split('-')[0]).To<string>()}";
        }
        private string CalcularCodigoBarras(DocumentoCobranca documento)
        {
            var codBanco = documento.NumeroBanco.Split('-')[0];
            const int codindoMoeda = 9;
            var valorDocumento = documento.ValorDocumento;
            var fatorVencimento = _moduloDeCalculo.CalculaFatorVencimento(documento.DataVencimento);
            // N2 followed by removing commas and dots gives the amount in cents: 1234.5 becomes
            // 123450, then 0000123450. PadLeft does not truncate, so only amounts up to
            // 99,999,999.99 fit in 10 digits.
            var valorDoDocumento = valorDocumento.ToString("N2").RemoveCharacter(",.").PadLeft(10, '0');
            var livreDoCodigoDeBarras = ObterCampoLivreDoParaCodigoDeBarras(documento);
            var codigoBarrasSemDigito = codBanco + codindoMoeda + fatorVencimento +valorDoDocumento + livreDoCodigoDeBarras;
            var digitoCalculado = _moduloDeCalculo.ObterRestoDoCalculoModulo11(codigoBarrasSemDigito, NumeroUm);
            var listaDigitoComZero = new List<string> {Zero.ToString(), NumeroUm.ToString(), (NumeroOnze - NumeroUm).ToString()};
            // A remainder of 0, 1 or 10 gives digit 1; any other remainder r gives 11 - r, so 3
            // gives 8.
            var digito = listaDigitoComZero.Contains(digitoCalculado.ToString())
                          ? NumeroUm.ToString()
                          : (NumeroOnze - digitoCalculado).ToString();
            
            // The string is 43 long: a 3-digit bank code, currency digit 9, a four-digit due-date
            // factor, 10 value digits and the 25-character free field. Inserting the digit at
            // index 4 gives 44 characters.
            var codigoDeBarras = codigoBarrasSemDigito.Substring(0, 4) + digito + codigoBarrasSemDigito.Substring(4, 39);
            return codigoDeBarras;
        }
        /// <summary>
        /// Builds the 25-character free field shared by barcode and digitable line: agreement code
        /// cut or zero-padded to 10 (so "12345" becomes "0000012345"), carteira padded to 3, nosso
        /// número without symbols padded to 10, then "00".
        /// </summary>
        private string ObterCampoLivreDoParaCodigoDeBarras(DocumentoCobranca documento)
        {
            var propriedade = LayoutBancario.PropriedadeDaLicenca;
            var convenio = documento.CodigoConvenio.PadLeft(propriedade.ConvenioMascara.Length, '0').Substring(0, propriedade.ConvenioMascara.Length);
            var carteira = documento.Carteira.PadLeft(3, '0');
            var nossoNumero = documento.NossoNumero.NoSimbols().PadLeft(propriedade.NossoNumeroMascara.NoSimbols().Length + 1, '0');
            return $"{convenio}{carteira}{nossoNumero}00";
        }
        private string CalcularLinhaDigitável(DocumentoCobranca documento)
        {
            var campoLivre = ObterCampoLivreDoParaCodigoDeBarras(documento);
            var codBanco = documento.NumeroBanco.Split('-')[0];
            var codigoEMoeda = codBanco + 9; ;
            var primeiroCampo = codigoEMoeda + campoLivre.Substring(0, 5);
            var dv1 = _moduloDeCalculo.CalculaDigitoModulo10(primeiroCampo, true);
            var segundoCampo = campoLivre.Substring(5, 10);
            var dv2 = _moduloDeCalculo.CalculaDigitoModulo10(segundoCampo, true);
            var terceiroCampo = campoLivre.Substring(15, 10);
            var dv3 = _moduloDeCalculo.CalculaDigitoModulo10(terceiroCampo, true);
            var dv4 = documento.CodigoDeBarras.Substring(4,1);
            var campoUmDoFatorVencimentoeValorDoBoleto   = documento.CodigoDeBarras.Substring(5,14);
            // Each of the first three groups is printed as five characters, a dot, and the
            // remaining characters followed by its modulo-10 digit.
            var linhaDigital = primeiroCampo.Substring(0, 5) + "." + primeiroCampo.Substring(5, 4) + dv1;

            linhaDigital += " " + segundoCampo.Substring(0, 5) + "." + segundoCampo.Substring(5, 5) + dv2;

            linhaDigital += " " + terceiroCampo.Substring(0, 5) + "." + terceiroCampo.Substring(5, 5) + dv3;

            linhaDigital += " " + dv4;

            linhaDigital += " " + campoUmDoFatorVencimentoeValorDoBoleto;

            return linhaDigital;
        }
        /// <summary>
        /// Appends a dash and check digit to the next base number: a remainder of 0 or 1 gives 0,
        /// and any other remainder r gives 11 - r, so a remainder of 4 yields "-7".
        /// </summary>
        private string CalcularNossoNumero()
        {
            var nossoNumeroSemDigito = ObterProximoNossoNumero();
            var digitoCalculado = _moduloDeCalculo.ObterRestoDoCalculoModulo11Reverso(nossoNumeroSemDigito, 10);
            var digito = (digitoCalculado == Zero || digitoCalculado == NumeroUm ? Zero.ToString() : (NumeroOnze - digitoCalculado).ToString());
            return $"{nossoNumeroSemDigito}-{digito}";
        }

        public override Dictionary<DocumentoCobranca, MemoryStream> ObterBoletoParaImpressao(List<DocumentoCobranca> documentosCobranca)
        {
            using (var impressaoBoleto = new ImpressaoBoleto())
            {
                // Calculation runs first so the barcode and digitable line exist before printing.
                CalcularBoleto(documentosCobranca);
                var siglaEspecieDocumento = LayoutBancario.ObterSiglaEspeciesDeDocumentos();
                documentosCobranca.ForEach(d =>
                {
                    if (d.DescontoFinanceiro > decimal.Zero)
                    {
                        d.ValorDesconto = d.DescontoFinanceiro;
                    }
                    // When no key matches, FirstOrDefault returns a default pair whose Value is
                    // null, so the original TipoDocumento is kept.
                    d.TipoDocumento = siglaEspecieDocumento.FirstOrDefault(x=>x.Key == d.TipoDocumento).Value ?? d.TipoDocumento;
                });
                return impressaoBoleto.ObterBoletoParaImpressao(documentosCobranca, ContaCorrenteCobranca.LayoutDeBoleto, ContaCorrenteCobranca.LayoutDeBoletoStream);
            }
        }
    }
}
