/*
 * Fills in Safra boleto data and prepares the documents for printing. CalcularBoleto gives every
 * document the bank number, with a check digit recomputed from the first document's number, and
 * the account's carteira. It generates a nosso número where none is set, then builds the barcode
 * and, after it, the linha digitável, which copies digits out of that barcode. Both codes use the
 * same 25-character free field, built from the document's agency, account and nosso número.
 * ObterBoletoParaImpressao runs that calculation before it rewrites agency and account into print
 * form, so the codes are computed from the stored values.
 */
using System.Collections.Generic;
using System.IO;
using System.Linq;
using MeldeVel.Infra.Arquivos.CobrancaBancaria.BancoSafra.Cnab240;
using MeldeVel.Infra.Arquivos.CobrancaBancaria.BancoSafra.Cnab400;
using MeldeVel.Infra.Arquivos.ModulosDeCalculos;
using MeldeVel.Infra.Tipos.Extensoes;

namespace MeldeVel.Infra.Arquivos.CobrancaBancaria.BancoSafra
{
    public class BancoSafraCobProcessarBoleto : BaseProcessadorDeBoleto
    {
        private readonly ModuloCalculo _moduloDeCalculo;

        public BancoSafraCobProcessarBoleto()
        {
            LayoutsBancario = new List<ILayoutDeCobranca>
            {
                new BancoSafraCob240Layout(),
                new BancoSafraCob400Layout()
            };

            _moduloDeCalculo = new ModuloCalculo();
        }

        public override void CalcularBoleto(List<DocumentoCobranca> documentosCobranca)
        {
            // The bank number is read once from the first document and applied to all of them; an
            // empty list yields null, and a null or empty number passes through unchanged.
            var numeroBanco = CalculaDigitoDoBancoEObterNumero(documentosCobranca.FirstOrDefault()?.NumeroBanco);

            foreach (var documento in documentosCobranca)
            {
                documento.NumeroBanco = numeroBanco;
                documento.Carteira = ContaCorrenteCobranca.Carteira.Codigo;

                // Only a blank or whitespace-only nosso número is generated. After generation,
                // UltimoNossoNumero keeps the leading characters of the new number, as many as
                // NossoNumeroMascara has, so eight for "00000000".
                if (string.IsNullOrEmpty(documento.NossoNumero?.Trim()))
                {
                    documento.NossoNumero = CalcularNossoNumero();
                    ContaCorrenteCobranca.UltimoNossoNumero = documento.NossoNumero.Substring(0, LayoutBancario.PropriedadeDaLicenca.NossoNumeroMascara.Length);
                }

                // The barcode must be set before the digitable line, because
                // CalcularLinhaDigitável reads documento.CodigoDeBarras from position 4 for
                // fifteen characters.
                documento.CodigoDeBarras = CalcularCodigoBarras(documento);
                documento.LinhaDigitavel = CalcularLinhaDigitável(documento);
            }
        }

        /// <summary>
        /// Keeps the part before the first '-' and appends a modulo-11 digit computed from it, so
        /// "422" and "422-5" both become "422-" followed by that digit.
        /// </summary>
        private string CalculaDigitoDoBancoEObterNumero(string numeroBanco)
            => string.IsNullOrEmpty(numeroBanco) ? numeroBanco : $"{numeroBanco.Split('-')[0]}-{_moduloDeCalculo.CalculaDigitoModulo11(numeroBanco.Split('-')[0]).To<string>()}";

        private string CalcularCodigoBarras(DocumentoCobranca documento)
        {
            var codigoBanco = documento.NumeroBanco.Split('-')[0];
            var moeda = 9;
            var valorDoDocumento = documento.ValorDocumento;
            var fatorVencimento = _moduloDeCalculo.CalculaFatorVencimento(documento.DataVencimento);
            // The value is formatted with two decimals, stripped of ',' and '.', and left-padded
            // to ten digits: 1234.5 gives "1,234.50" under a culture using those separators, then
            // "123450", then "0000123450".
            var zeros = valorDoDocumento.ToString("N2").RemoveCharacter(",.").PadLeft(10, '0');
            var campoLivre = ObterCampoLivreDoParaCodigoDeBarras(documento);

            var doCodigoDeBarrasSemDigitoVerificador = $"{codigoBanco}{moeda}{fatorVencimento}{zeros}{campoLivre}";

            var digitoDoCodigoDeBarra = _moduloDeCalculo.CalculaDigitoModulo11(doCodigoDeBarrasSemDigitoVerificador);
            // The check digit goes in at position 4, right after bank code and currency.
            // Substring(4, 39) needs the unsigned string to hold at least 43 characters and throws
            // otherwise; anything past 43 is dropped.
            var codigoDeBarras = doCodigoDeBarrasSemDigitoVerificador.Substring(0, 4) + digitoDoCodigoDeBarra + doCodigoDeBarrasSemDigitoVerificador.Substring(4, 39);

            return codigoDeBarras;
        }

        private string ObterCampoLivreDoParaCodigoDeBarras(DocumentoCobranca documento)
        {
            // Free field: "7", agency in five digits, account number in eight digits plus its
            // check digit, nosso número in nine digits and a closing "2", 25 characters in all.
            // The agency loses symbols and leading zeros, then is padded and cut to five, so
            // "0345" becomes "00345".
            var agencia = documento.ContaCorrenteCedente.NumeroDaAgencia.NoSimbols().TrimStart('0').PadLeft(5, '0').Substring(0, 5);
            var conta = documento.ContaCorrenteCedente.NumeroDaConta.Split('-')[0].TrimStart('0').PadLeft(8, '0') + documento.ContaCorrenteCedente.DigitoVerificadorDaConta?.PadLeft(1, '0');
            // The nosso número is padded to nine digits or cut to its first nine.
            var nosso = documento.NossoNumero?.NoSimbols().PadLeft(9, '0').Substring(0, 9);
            var campoLivre = "7" + agencia + conta + nosso + "2";

            return campoLivre;
        }

        private string CalcularLinhaDigitável(DocumentoCobranca documento)
        {
            var campoLivre = ObterCampoLivreDoParaCodigoDeBarras(documento);
            var banco = documento.NumeroBanco.Split('-')[0];
            var moeda = 9;

            // Five groups are built. Group 1 holds the bank code, the currency and the first five
            // free-field characters, nine digits. Groups 2 and 3 hold the next two ten-character
            // slices of the free field. Each of these three gets its own modulo-10 digit and is
            // split five-and-rest with a dot. Group 4 is the barcode check digit at position 4,
            // and group 5 is the 14 characters after it.
            var campo1 = banco + moeda + campoLivre.Substring(0, 5);
            var digitoCampo1 = _moduloDeCalculo.CalculaDigitoModulo10(campo1, true);
            var campo2 = campoLivre.Substring(5, 10);
            var digitoCampo2 = _moduloDeCalculo.CalculaDigitoModulo10(campo2, true);
            var campo3 = campoLivre.Substring(15, 10);
            var digitoCampo3 = _moduloDeCalculo.CalculaDigitoModulo10(campo3, true);
            var campo4 = documento.CodigoDeBarras.Substring(4, 1);
            var campo5 = documento.CodigoDeBarras.Substring(5, 14);

            var linhaDigitavel = $"{campo1.Substring(0, 5)}.{campo1.Substring(5, 4)}{digitoCampo1}";
            linhaDigitavel = $"{linhaDigitavel} {campo2.Substring(0, 5)}.{campo2.Substring(5, 5)}{digitoCampo2}";
            linhaDigitavel = $"{linhaDigitavel} {campo3.Substring(0, 5)}.{campo3.Substring(5, 5)}{digitoCampo3}";
            linhaDigitavel = $"{linhaDigitavel} {campo4}";
            linhaDigitavel = $"{linhaDigitavel} {campo5}";

            return linhaDigitavel;
        }

        private string CalcularNossoNumero()
        {
            // The modulo-11 remainder picks the appended digit: remainder 0 gives 1, remainder 1
            // gives 0, and any other remainder r gives 11 - r, so 4 gives 7.
            var sequenciaComVinteENoveDigitos = ObterProximoNossoNumero();
            var restoModulo11 = _moduloDeCalculo.ObterRestoDoCalculoModulo11(sequenciaComVinteENoveDigitos);

            switch (restoModulo11)
            {
                case 0:
                    return $"{sequenciaComVinteENoveDigitos}1";
                case 1:
                    return $"{sequenciaComVinteENoveDigitos}0";

                default:
                    var digito = 11 - restoModulo11;
                    return $"{sequenciaComVinteENoveDigitos}{digito}";
            }
        }

        public override Dictionary<DocumentoCobranca, MemoryStream> ObterBoletoParaImpressao(List<DocumentoCobranca> documentosCobranca)
        {
            using (var impressaoBoleto = new ImpressaoBoleto())
            {
                // Runs first so the barcode and linha digitável use the account data as stored,
                // before the loop below overwrites agency and account with their print form.
                CalcularBoleto(documentosCobranca);
                var siglaEspecieDocumento = LayoutBancario.ObterSiglaEspeciesDeDocumentos();

                // The agency keeps the part before '-', without leading zeros, padded to five. The
                // account becomes eight digits plus one check digit, taken after the '-' when
                // there is one ("12345-6" gives "000123456") or from DigitoVerificadorDaConta
                // otherwise.
                var agenciaCendente = ContaCorrenteCobranca.ContaCedente.NumeroDaAgencia.Split('-')[0].TrimStart('0').PadLeft(5, '0');
                var conta = ContaCorrenteCobranca.ContaCedente.NumeroDaConta.Split('-');
                var contaCendente = conta.Length > 1 ?  conta[0].TrimStart('0').PadLeft(8, '0') + conta[1].TrimStart('0').PadLeft(1, '0') : conta[0].TrimStart('0').PadLeft(8, '0') + ContaCorrenteCobranca.ContaCedente.DigitoVerificadorDaConta;

                documentosCobranca.ForEach(d =>
                {
                    // Only a positive financial discount replaces ValorDesconto; zero or a
                    // negative value leaves it as it is.
                    if (d.DescontoFinanceiro > 0)
                    {
                        d.ValorDesconto = d.DescontoFinanceiro;
                    }

                    // A type with no entry in the sigla table makes FirstOrDefault return the
                    // default pair, whose null Value falls back to the current TipoDocumento.
                    d.TipoDocumento = siglaEspecieDocumento.FirstOrDefault(x => x.Key == d.TipoDocumento).Value ?? d.TipoDocumento;
                    d.ContaCorrenteCedente.NumeroDaAgencia = agenciaCendente;
                    d.ContaCorrenteCedente.NumeroDaConta = contaCendente;
                });
                return impressaoBoleto.ObterBoletoParaImpressao(documentosCobranca, ContaCorrenteCobranca.LayoutDeBoleto, ContaCorrenteCobranca.LayoutDeBoletoStream);
            }
        }
    }
}
