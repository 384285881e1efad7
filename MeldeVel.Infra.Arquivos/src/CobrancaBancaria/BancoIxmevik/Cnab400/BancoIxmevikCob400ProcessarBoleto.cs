/*
 * Computes and prints boletos for bank 637 on the CNAB400 layout. CalcularBoleto appends a
 * modulo-11 digit to the bank number and gives every document that number and the account's
 * wallet. It fills a blank nosso número from the next sequence value, then builds the barcode and,
 * from it, the digitable line, in that order. Barcode and line share one 25-character free field
 * built from the account and the document. ObterBoletoParaImpressao runs that calculation,
 * rewrites fields into their printed form and passes the list to carnê or single-boleto printing.
 */
using MeldeVel.Infra.Arquivos.Layouts;
using MeldeVel.Infra.Arquivos.ModulosDeCalculos;
using MeldeVel.Infra.Tipos.Extensoes;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace MeldeVel.Infra.Arquivos.CobrancaBancaria.BancoIxmevik.Cnab400 {
    internal class BancoIxmevikCob400ProcessarBoleto : BaseProcessadorDeBoleto {
        private readonly ModuloCalculo _moduloDeCalculo;
        private const int Zero = 0;
        private const int NumeroUm = 1;
        private const int NumeroOnze = 11;
        private const int NumeroDez = 10;

        /// <summary>
        /// Printed wallet descriptions. Codes not listed here, such as "2" or "101", keep their
        /// code when printed, and the padding spaces are trimmed off on use.
        /// </summary>
        private readonly Dictionary<string, string> _listaDescricaoCarteira = new Dictionary<string, string> {
                        ["1"] = "Simples c/ Registro    ",
                        ["3"] = "Caucionada c/ Registro ",
                        ["4"] = "Descontada c/ Registro ",
                        ["5"] = "Rápida c/ Registro     "
                    };

        public BancoIxmevikCob400ProcessarBoleto () {
            LayoutsBancario = new List<ILayoutDeCobranca> { new BancoIxmevikCob400Layout () { } };
            _moduloDeCalculo = new ModuloCalculo ();
        }

        public override void CalcularBoleto (List<DocumentoCobranca> documentosCobranca) {
            // The bank number is taken from the first document only and applied to all of them; an
            // empty list yields null, which the loop never uses.
            var numeroBancoComDigito =
                CalcularDigitoDoBancoEObterNumero (documentosCobranca.FirstOrDefault ()?.NumeroBanco);
            foreach (var documento in documentosCobranca) {
                documento.NumeroBanco = numeroBancoComDigito;
                documento.Carteira = ContaCorrenteCobranca.Carteira.Codigo;

                BloquearConvonioVazioSeNecessario ();

                // A newly generated number is saved as the account's last number, cut to the
                // 12-character mask length, so the next call continues the sequence; the cut
                // assumes the generated value has at least 12 characters.
                if (string.IsNullOrEmpty (documento.NossoNumero?.Trim ())) {
                    documento.NossoNumero = CalcularNossoNumero ();
                    ContaCorrenteCobranca.UltimoNossoNumero =
                        documento.NossoNumero.Substring (0, LayoutBancario.PropriedadeDaLicenca.NossoNumeroMascara.Length);
                }
                documento.CodigoDeBarras = CalcularCodigoDeBarras (documento);
                // This must run after the barcode is built, because the line copies the barcode's
                // check digit and the 14 characters that follow it.
                documento.LinhaDigitavel = CalcularLinhaDigitavel (documento);
            }
        }

        private string CalcularDigitoDoBancoEObterNumero (string numeroBanco) {

            // Null or empty input passes through unchanged; otherwise the digit is computed from
            // the part before any hyphen, so "637" becomes "637-d", where d is its modulo-11
            // digit.
            return string.IsNullOrEmpty (numeroBanco) ? numeroBanco : numeroBanco + "-" + _moduloDeCalculo.CalculaDigitoModulo11 (numeroBanco.Split ('-')[0]).To<string> ();
        }

        private string CalcularCodigoDeBarras (DocumentoCobranca documento) {
            var bancoSemDigito = documento.NumeroBanco.Split ('-')[0];
            var valorDocumento = documento.ValorDocumento;
            var fatorVencimento = _moduloDeCalculo.CalculaFatorVencimento (documento.DataVencimento);

            // The amount is formatted with two decimals, its separators are removed and it is
            // padded to ten digits: 1234.50 gives "123450" and then "0000123450".
            var valorDocumentoSemCaracter = valorDocumento.ToString ("N2").RemoveCharacter (",.").PadLeft (NumeroDez, '0');
            var campoLivreDoCodigoDeBarras = ObterCampoLivreDoParaCodigoDeBarras (documento);
            // Concatenates the bank, the digit 9, the due-date factor, the ten-digit value and the
            // 25-character free field. The check digit goes after the first four characters, and
            // taking 39 characters from index 4 assumes a four-character factor, for 44 characters
            // in all.
            var codigoDeBarras = bancoSemDigito + 9 + fatorVencimento + valorDocumentoSemCaracter + campoLivreDoCodigoDeBarras;
            var restoDoCalculoMod = _moduloDeCalculo.ObterRestoDoCalculoModulo11 (codigoDeBarras, NumeroDez);
            var dv = restoDoCalculoMod;
            var listaInvalidos = new List<int> { Zero, NumeroUm, NumeroDez };
            // Remainders 0, 1 and 10 are replaced by 1; any other remainder is used directly as
            // the digit.
            if (listaInvalidos.Contains (restoDoCalculoMod)) {
                dv = NumeroUm;
            }
            var codigoDeBarrasCompleto = codigoDeBarras.Substring (0, 4) + dv + codigoDeBarras.Substring (4, 39);
            return codigoDeBarrasCompleto;
        }

        private string ObterCampoLivreDoParaCodigoDeBarras (DocumentoCobranca documento) {

            var propriedadeDaLicenca = LayoutBancario.PropriedadeDaLicenca;

            var numeroMoeda = Zero.ToString ();
            // OutrasInformacoes3 goes through NoSimbols, is padded to the seven-character mask
            // length and is cut to seven: "1234" becomes "0001234".
            var contaCedente = ContaCorrenteCobranca.OutrasInformacoes3?.Trim ().NoSimbols ().PadLeft (propriedadeDaLicenca.OutrasInformacao3Mascara.NoSimbols ().Length, '0').Substring (0, (propriedadeDaLicenca.OutrasInformacao3Mascara.NoSimbols ().Length));
            // Leading zeros are dropped, then the number is padded back to 13 characters and cut
            // to its first 13.
            var nossoNumero = documento.NossoNumero?.NoSimbols ().TrimStart ('0').PadLeft (13, '0').Substring (0, 13);

            // A non-blank OutrasInformacoes1 overrides the document's wallet. Either value is
            // left-padded to three characters, so "1" becomes "001".
            var carteira = !string.IsNullOrEmpty (ContaCorrenteCobranca.OutrasInformacoes1?.Trim ()) ? ContaCorrenteCobranca.OutrasInformacoes1?.Trim ().PadLeft (3, '0') : documento.Carteira.Trim ().PadLeft (3, '0');

            var campoLivreCodigoBarras = "9" + contaCedente + nossoNumero + numeroMoeda + carteira;

            return campoLivreCodigoBarras;
        }

        private string CalcularLinhaDigitavel (DocumentoCobranca documento) {
            var campoLivreDoCodigoDeBarras = ObterCampoLivreDoParaCodigoDeBarras (documento);

            var bancoSemDigito = documento.NumeroBanco.Split ('-')[0];
            var dvC = 9;
            // Field one has nine characters: the bank, the same 9 that follows the bank in the
            // barcode, and the first five free-field characters. Fields two and three are
            // free-field characters 5–14 and 15–24.
            var campoUm = bancoSemDigito + dvC + campoLivreDoCodigoDeBarras.Substring (0, 5);
            var dv1 = _moduloDeCalculo.CalculaDigitoModulo10 (campoUm, true);

            var campoDois = campoLivreDoCodigoDeBarras.Substring (5, 10);
            var dv2 = _moduloDeCalculo.CalculaDigitoModulo10 (campoDois, true);

            var campoTres = campoLivreDoCodigoDeBarras.Substring (15, 10);
            var dv3 = _moduloDeCalculo.CalculaDigitoModulo10 (campoTres, true);

            var campoQuatro = documento.CodigoDeBarras.Substring (4, 1);
            var campoCinco = documento.CodigoDeBarras.Substring (5, 14);

            var linhaDigitavelCompleta = campoUm.Substring (0, 5) + "." + campoUm.Substring (5, 4) + dv1.ToString ();
            linhaDigitavelCompleta = linhaDigitavelCompleta + " " + campoDois.Substring (0, 5) + "." + campoDois.Substring (5, 5) + dv2.ToString (); ;
            linhaDigitavelCompleta = linhaDigitavelCompleta + " " + campoTres.Substring (0, 5) + "." + campoTres.Substring (5, 5) + dv3.ToString (); ;
            linhaDigitavelCompleta = linhaDigitavelCompleta + " " + campoQuatro;
            linhaDigitavelCompleta = linhaDigitavelCompleta + " " + campoCinco;

            return linhaDigitavelCompleta;
        }

        private string CalcularNossoNumero () {
            var nossoNumero = ObterProximoNossoNumero (Zero);
            var restoCalculoNossoNumero = _moduloDeCalculo.ObterRestoDoCalculoModulo11 (nossoNumero, NumeroUm);

            // The digit is 11 minus the remainder, or 0 when the remainder is 0 or 1. For example,
            // a remainder of 3 gives 8, producing a result like "000000000123-8".
            var digitoVerificador = NumeroOnze - restoCalculoNossoNumero;

            if (restoCalculoNossoNumero == Zero || restoCalculoNossoNumero == NumeroUm) {
                digitoVerificador = Zero;
            }

            return $"{nossoNumero}-{digitoVerificador}";
        }
        public override Dictionary<DocumentoCobranca, MemoryStream> ObterBoletoParaImpressao (List<DocumentoCobranca> documentosCobranca) {
            using (var impressaoBoleto = new ImpressaoBoleto ())
            {
                CalcularBoleto (documentosCobranca);
                var siglaEspecieDocumento = LayoutBancario.ObterSiglaEspeciesDeDocumentos ();
                var licenca = LayoutBancario.PropriedadeDaLicenca;
                documentosCobranca.ForEach (d =>
                {
                    if (d.DescontoFinanceiro > 0)
                    {
                        d.ValorDesconto = d.DescontoFinanceiro;
                    }

                    d.SiglaMoeda = "REAL";
                    // FirstOrDefault on a dictionary with no matching key yields a null Value, so
                    // the original code is kept when no abbreviation exists.
                    d.TipoDocumento = siglaEspecieDocumento.FirstOrDefault (x => x.Key == d.TipoDocumento).Value ?? d.TipoDocumento;
                    var b = d.NossoNumero?.NoSimbols ().TrimStart ('0').PadLeft (13, '0').MaxLength (13);
                    // This is built from the wallet code before the next line replaces Carteira
                    // with its description, so the two lines must stay in this order.
                    d.NossoNumero = d.Carteira + "/" + b;

                    d.Carteira = _listaDescricaoCarteira?.FirstOrDefault (x => x.Key == d.Carteira).Value?.Trim () ?? d.Carteira;
                    d.NumeroDocumento = d.NumeroDocumento?.Replace ("_", "-");
                });
                // Carnê printing is used only when the account asks for it and its modality is not
                // Pix; otherwise the account's boleto layout and its stream are used.
                var dados = ContaCorrenteCobranca.EhImpressaoCarne && ContaCorrenteCobranca.ModalidadeDeCobranca != ModalidadeDeBoletoEnum.Pix ? PrepararEImprimirCarnes (documentosCobranca, impressaoBoleto, null) : impressaoBoleto.ObterBoletoParaImpressao (documentosCobranca, ContaCorrenteCobranca.LayoutDeBoleto, ContaCorrenteCobranca.LayoutDeBoletoStream);
                return dados;
            }
        }
    }
}
