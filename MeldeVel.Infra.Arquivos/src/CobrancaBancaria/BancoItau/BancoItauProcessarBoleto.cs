/*
 * Computes boleto data for a batch of collection documents. The bank number gets a modulo-11
 * digit, the nosso número is filled or recomputed with a modulo-10 digit, and the barcode and
 * typeable line are then built from it. Both the barcode and the typeable line come from the same
 * campo livre, which reads the active layout's license masks (LayoutBancario.PropriedadeDaLicenca)
 * and the shared ContaCorrenteCobranca, so both must be set before CalcularBoleto runs. The
 * barcode must be stored on the document before the typeable line is built, because the line
 * copies its check digit and value block. ObterBoletoParaImpressao runs the whole calculation,
 * reformats fields for display and passes the documents on to ImpressaoBoleto or to carnê
 * printing.
 */
using MeldeVel.Infra.Arquivos.Bancos;
using MeldeVel.Infra.Arquivos.CobrancaBancaria.BancoItau.Cnab240SOF.Cnab240;
using MeldeVel.Infra.Arquivos.CobrancaBancaria.BancoItau.Cnab400SOF;
using MeldeVel.Infra.Arquivos.Extensoes;
using MeldeVel.Infra.Arquivos.ModulosDeCalculos;
using MeldeVel.Infra.Tipos.Extensoes;
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace MeldeVel.Infra.Arquivos.CobrancaBancaria.BancoItau
{
    public class BancoItauProcessarBoleto : BaseProcessadorDeBoleto
    {
        /// <summary>
        /// Shared helper for the modulo-10 and modulo-11 check digits and the due-date factor used
        /// below.
        /// </summary>
        private readonly ModuloCalculo _moduloDeCalculo;
        /// <summary>
        /// Kept so RecalcularNossoNumeroSemDv can tell, by layout code, whether the active layout
        /// is the Ixmevik CNAB 400 one.
        /// </summary>
        private readonly BancoItauCob400LayoutIxmevik _bancoItauCob400LayoutIxmevik;

        /// <summary>
        /// Wallet code that, together with the Ixmevik CNAB 400 layout, triggers the nosso número
        /// check-digit recalculation inside the campo livre.
        /// </summary>
        private const string CodigoCarteiraIxmevik112 = "112";

        private readonly BancoItauCob240LayoutIxmevik _bancoItauCob240LayoutIxmevik;


        public BancoItauProcessarBoleto()
        {
            _bancoItauCob400LayoutIxmevik = new BancoItauCob400LayoutIxmevik();
            _bancoItauCob240LayoutIxmevik = new BancoItauCob240LayoutIxmevik();


            // The order of this list is what callers receive; the two Ixmevik instances are kept in
            // fields so their layout codes can be compared later.
            LayoutsBancario = new List<ILayoutDeCobranca>
            {
                new Cnab400.BancoItauCob400Layout(),
                new Cnab240.BancoItauCob240Layout(),
                new Cnab400Vnd.BancoItauCob400VndLayout(),
                new Cnab240Deb.BancoItauCob240DebLayout(),
                _bancoItauCob400LayoutIxmevik,
                new Cnab400DDP.BancoItauCob400DdpLayout(),
                new CalnoLin.BancoItauCob444LayoutCysaTia(),
                new CNAB400LSI.BancoItauCob400LayoutLsInt(),
                new Cnab444FRTS.BancoItauCob444FrtsLayout(),
                _bancoItauCob240LayoutIxmevik
            };
            _moduloDeCalculo = new ModuloCalculo();
        }

        public override void CalcularBoleto(List<DocumentoCobranca> documentosCobranca)
        {
            // The bank number is taken from the first document only and applied to all of them. It
            // is rebuilt as the part before '-' plus its modulo-11 digit.
            var numeroBanco = CalculaDigitoDoBancoEObterNumero(documentosCobranca.FirstOrDefault()?.NumeroBanco);
            foreach (var documento in documentosCobranca)
            {
                documento.NumeroBanco = numeroBanco;
                // The wallet always comes from the collection account and overwrites the
                // document's value, because the campo livre and RecalcularNossoNumeroSemDv both
                // read documento.Carteira.
                documento.Carteira = ContaCorrenteCobranca.Carteira.Codigo;
                // For a blank or whitespace nosso número, a new one is drawn and the account's
                // last-used number advances to it without the check digit. For example,
                // "00001235-d" with an 8-digit mask stores "00001235".
                if (string.IsNullOrEmpty(documento.NossoNumero?.Trim()))
                {
                    documento.NossoNumero = CalcularNossoNumero(documento);
                    ContaCorrenteCobranca.UltimoNossoNumero = documento.NossoNumero.NoSimbols()
                        .Substring(0, LayoutBancario.PropriedadeDaLicenca.NossoNumeroMascara.NoSimbols().Length);
                }
                else if (documento.RecalcularNossoNumero)
                {
                    // The given value goes as-is to CalcularNossoNumero, which appends '-' and a
                    // modulo-10 digit.
                    documento.NossoNumero = CalcularNossoNumero(documento, documento.NossoNumero);
                }

                // Must run before the typeable line, which copies the barcode's check digit and
                // its factor/value block.
                documento.CodigoDeBarras = CalcularCodigoBarras(documento);
                documento.LinhaDigitavel = CalcularLinhaDigitável(documento);
            }
        }

        private string CalculaDigitoDoBancoEObterNumero(string numeroBanco)
        {
            // Null or empty passes through unchanged. Otherwise anything after the first '-' is
            // replaced by a freshly computed modulo-11 digit, so "123" and "123-0" both become
            // "123-" plus the digit of "123".
            return string.IsNullOrEmpty(numeroBanco)
                ? numeroBanco
                : $"{numeroBanco.Split('-')[0]}-{_moduloDeCalculo.CalculaDigitoModulo11(numeroBanco.Split('-')[0]).To<string>()}";
        }

        private string CalcularCodigoBarras(DocumentoCobranca documento)
        {
            string bancoSemDigitoVerificador = documento.NumeroBanco.Split('-')[0];
            int moeda = 9;
            decimal valor = documento.ValorDocumento;
            int fatorVencimento = _moduloDeCalculo.CalculaFatorVencimento(documento.DataVencimento);
            // The value becomes ten digits of cents: N2 rounds to two decimals and both separators
            // are stripped. For example, 1234.5 gives "1,234.50" or "1.234,50" by culture, then
            // "123450", then "0000123450"; PadLeft never trims longer values.
            string valorDoDocumento = valor.ToString("N2")
                                          .RemoveCharacter(",.")
                                          .PadLeft(10, '0');
            string campoLivreCodigoDeBarras = ObterCampoLivreDoParaCodigoDeBarras(documento);

            // With a 3-digit bank, the currency digit, a 4-digit factor and a 10-digit value, the
            // campo livre must be 25 characters to give the 43 characters that Substring(4, 39)
            // relies on.
            string codigoBarras = $"{bancoSemDigitoVerificador}{moeda}{fatorVencimento}{valorDoDocumento}{campoLivreCodigoDeBarras}";
            int dvCodigoDeBarras = _moduloDeCalculo.CalculaDigitoModulo11(codigoBarras);

            // The check digit is inserted after bank and currency, at position 4 of the
            // 44-character result. A base shorter than 43 throws ArgumentOutOfRangeException, and
            // a longer one is cut.
            string codigoDeBarrasComDv = $"{codigoBarras.Substring(0, 4)}{dvCodigoDeBarras}{codigoBarras.Substring(4, 39)}";
            return codigoDeBarrasComDv;
        }

        /// <summary>
        /// Builds carteira, then nosso número without symbols (check digit included), then agência,
        /// then conta with its digit, then a fixed "000"; it is called once for the barcode and
        /// once for the typeable line.
        /// </summary>
        private string ObterCampoLivreDoParaCodigoDeBarras(DocumentoCobranca documento)
        {
            // May rewrite documento.NossoNumero before it is read below. On the second call the
            // number already contains '-', so it is left alone and both calls yield the same campo
            // livre.
            RecalcularNossoNumeroSemDv(documento);
            var propriedadeDaLicenca = LayoutBancario.PropriedadeDaLicenca;
            // Agência is the part before '-', zero-padded to the symbol-free mask length and cut
            // to that length if longer; for example, "12-3" with mask "0000" gives "0012".
            string agencia = documento.ContaCorrenteCedente.NumeroDaAgencia.Split('-')[0]
                .PadLeft(propriedadeDaLicenca.AgenciaMascara.NoSimbols().Length, '0')
                .Substring(0, propriedadeDaLicenca.AgenciaMascara.NoSimbols().Length);
            string carteira = documento.Carteira;
            // Account number and digit are joined before padding, so the digit ends up last; a
            // value longer than the mask keeps only its leading characters.
            string conta = (documento.ContaCorrenteCedente.NumeroDaConta + documento.ContaCorrenteCedente.DigitoVerificadorDaConta)
                .PadLeft(propriedadeDaLicenca.ContaMascara.NoSimbols().Length, '0')
                .Substring(0, propriedadeDaLicenca.ContaMascara.NoSimbols().Length);
            string nossoNumero = documento.NossoNumero?.NoSimbols();
            string campoLivre = $"{carteira}{nossoNumero}{agencia}{conta}000";
            return campoLivre;
        }
        /// <summary>
        /// Strips symbols and leading zeros, then zero-pads to the mask's full length with its
        /// symbols counted. It returns the number with a modulo-10 digit computed against the
        /// collection account's cedente.
        /// </summary>
        public string RecalcularDvNossoNumero(string nossoNumero)
        {
            var propriedadeDaLicenca = LayoutBancario.PropriedadeDaLicenca;
            string nossoNumeroParaCalcular = nossoNumero.RemovaSimbolos().TrimStart('0')
                .PadLeft(propriedadeDaLicenca.NossoNumeroMascara.Length, '0');
            return CalcularNossoNumero(ContaCorrenteCobranca.ContaCedente, nossoNumeroParaCalcular);

        }

        /// <summary>
        /// Only applies to the Ixmevik CNAB 400 layout with wallet 112; every other case leaves the
        /// number unchanged.
        /// </summary>
        private void RecalcularNossoNumeroSemDv(DocumentoCobranca documento)
        {
            //Caso não seja Ixmevik retorna e não calcula
            if (LayoutBancario.CodigoDoLayout != _bancoItauCob400LayoutIxmevik.CodigoDoLayout || documento.Carteira != CodigoCarteiraIxmevik112) return;
            var propriedadeDaLicenca = LayoutBancario.PropriedadeDaLicenca;

            // Só recalcula quando o nosso número existe, tem no máximo uma casa a menos que o NossoNumeroMascara
            // e ainda não traz o dígito verificador (sem "-"): na carteira 112 do Ixmevik mantém-se o número
            // e calcula-se o dígito verificador.
            if (string.IsNullOrEmpty(documento.NossoNumero) ||
                documento.NossoNumero?.RemovaSimbolos()?.TrimStart('0').Length > propriedadeDaLicenca.NossoNumeroMascara.Length - 1 ||
                documento.NossoNumero.Contains("-")) return;

            // Nesse caso só removo qualquer símbolo e preencho com zeros à esquerda, caso tenha algum zero
            // a mais deixei para ser removido na hora de calcular o nosso número
            string nossoNumeroParaCalcular =
                MeldeVel.Infra.Tipos.Extensoes.ExtensoesDeString.RemovaSimbolos(documento.NossoNumero).TrimStart('0').PadLeft(propriedadeDaLicenca.NossoNumeroMascara.Length, '0');
            // After this the number contains '-', which makes later calls for the same document
            // return early.
            documento.NossoNumero = CalcularNossoNumero(documento, nossoNumeroParaCalcular);
        }

        private string CalcularLinhaDigitável(DocumentoCobranca documento)
        {
            // Recomputed rather than taken from the barcode; the '-' check in
            // RecalcularNossoNumeroSemDv keeps it identical.
            string campoLivreParaLinhaDigitavel = ObterCampoLivreDoParaCodigoDeBarras(documento);
            string bancoSemDigitoVerificador = documento.NumeroBanco.Split('-')[0];
            // The first field is the bank, currency 9 and the first 5 campo livre characters,
            // giving 9 digits plus a modulo-10 digit. The second and third fields are the next two
            // 10-character blocks.
            string primeiroCampo = $"{bancoSemDigitoVerificador}{9}{campoLivreParaLinhaDigitavel.Substring(0, 5)}";

            int dvPrimeiroCampo = _moduloDeCalculo.CalculaDigitoModulo10(primeiroCampo);

            string segundoCampo = campoLivreParaLinhaDigitavel.Substring(5, 10);

            int dvSegundoCampo = _moduloDeCalculo.CalculaDigitoModulo10(segundoCampo);

            string terceiroCampo = campoLivreParaLinhaDigitavel.Substring(15, 10);

            int dvTerceiroCampo = _moduloDeCalculo.CalculaDigitoModulo10(terceiroCampo);

            // Reads the stored barcode, so CodigoDeBarras must already be set: position 4 is the
            // general check digit, and positions 5 to 18 hold the 4-digit factor plus the 10-digit
            // value.
            string dvCodigoDeBarras = documento.CodigoDeBarras.Substring(4, 1);

            string fatorVcTotal = documento.CodigoDeBarras.Substring(5, 14);

            // Groups are split 5.5 with their digit at the end, followed by the barcode digit and
            // the factor/value block, all separated by spaces, e.g. "AAAAA.BBBBd CCCCC.CCCCCd
            // DDDDD.DDDDDd K FFFFVVVVVVVVVV".
            string linhaDigitavelComDv =
                $"{primeiroCampo.Substring(0, 5)}.{primeiroCampo.Substring(5, 4)}{dvPrimeiroCampo}" +
                $" {segundoCampo.Substring(0, 5)}.{segundoCampo.Substring(5, 5)}{dvSegundoCampo}" +
                $" {terceiroCampo.Substring(0, 5)}.{terceiroCampo.Substring(5, 5)}{dvTerceiroCampo}" +
                $" {dvCodigoDeBarras}" +
                $" {fatorVcTotal}";

            return linhaDigitavelComDv;
        }

        /// <summary>
        /// Uses the document's own cedente account; a null number makes the overload draw the next
        /// one in sequence.
        /// </summary>
        private string CalcularNossoNumero(DocumentoCobranca documento,
                                           string nossoNumeroParaCalcular = null)
        {
            string nossoNumeroComDv = CalcularNossoNumero(documento.ContaCorrenteCedente, nossoNumeroParaCalcular);

            return nossoNumeroComDv;
        }

        private string CalcularNossoNumero(IIdentificacaoDaContaCorrente contaCorrente, string nossoNumeroParaCalcular)
        {
            var propriedadeDaLicenca = LayoutBancario.PropriedadeDaLicenca;
            // A null input consumes the next sequence number from the base class.
            string nossoNumero = nossoNumeroParaCalcular ?? ObterProximoNossoNumero();
            string agencia = contaCorrente.NumeroDaAgencia.Split('-')[0];
            string conta = contaCorrente.NumeroDaConta.Split('-')[0];

            // Padding uses only the mask part before '-' and never truncates, unlike the campo
            // livre, which cuts to length.
            agencia = agencia.PadLeft(propriedadeDaLicenca.AgenciaMascara.Split('-')[0].Length, '0');
            conta = conta.PadLeft(propriedadeDaLicenca.ContaMascara.Split('-')[0].Length, '0');
            // The wallet comes from the collection account, not from the document, and is padded
            // to 3 digits.
            string carteira = ContaCorrenteCobranca.Carteira.Codigo.PadLeft(3, '0');

            string campoAutenticacao = $"{agencia}{conta}{carteira}{nossoNumero}";
            // Modulo-10 runs over agência, conta, carteira and nosso número, e.g. "0012" + "03456"
            // + "112" + "00001234", and the result is returned as "00001234-d".
            int dvNossoNumero = _moduloDeCalculo.CalculaDigitoModulo10(campoAutenticacao);
            string nossoNumeroComDv = $"{nossoNumero}-{dvNossoNumero}";

            return nossoNumeroComDv;
        }


        public override Dictionary<DocumentoCobranca, MemoryStream> ObterBoletoParaImpressao(List<DocumentoCobranca> documentosCobranca)
        {
            // Disposed when the method returns, after either print path has produced its result.
            using var impressaoBoleto = new ImpressaoBoleto();
            // Runs the full calculation first, so every document has nosso número, barcode and
            // typeable line before print formatting.
            CalcularBoleto(documentosCobranca);
            var siglaEspecieDocumento = LayoutBancario.ObterSiglaEspeciesDeDocumentos();

            documentosCobranca.ForEach(d =>
            {
                // Only a positive financial discount replaces ValorDesconto; zero or negative
                // leaves it untouched.
                if (d.DescontoFinanceiro > 0.00M)
                {
                    d.ValorDesconto = d.DescontoFinanceiro;
                }

                // When no key matches, FirstOrDefault yields a pair with a null Value and the
                // original type is kept.
                d.TipoDocumento = siglaEspecieDocumento.FirstOrDefault(x => x.Key == d.TipoDocumento).Value ?? d.TipoDocumento;
                // Takes the first mask-length digits, then '-', then the next digit, e.g.
                // "000012345" with an 8-digit mask gives "00001234-5"; fewer digits than mask
                // length plus one throws.
                d.NossoNumero = d.NossoNumero.NoSimbols().Substring(0, LayoutBancario.PropriedadeDaLicenca.NossoNumeroMascara.NoSimbols().Length) + "-" + d.NossoNumero.NoSimbols().Substring(LayoutBancario.PropriedadeDaLicenca.NossoNumeroMascara.NoSimbols().Length, 1);
            });
            // Carnê printing applies only when the account asks for it and the modality is not
            // Pix; otherwise a normal boleto is built from the account's layout and its stream.
            if (ContaCorrenteCobranca.EhImpressaoCarne && ContaCorrenteCobranca.ModalidadeDeCobranca != ModalidadeDeBoletoEnum.Pix)
            {
                return PrepararEImprimirCarnes(documentosCobranca, impressaoBoleto);
            }

            return impressaoBoleto.ObterBoletoParaImpressao(documentosCobranca, ContaCorrenteCobranca.LayoutDeBoleto,
                ContaCorrenteCobranca.LayoutDeBoletoStream);
        }
    }
}
