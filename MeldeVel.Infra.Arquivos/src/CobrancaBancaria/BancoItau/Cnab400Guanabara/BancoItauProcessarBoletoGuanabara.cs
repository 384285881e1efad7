/*
 * Fills in the bank number with its check digit, the carteira, the nosso número, the barcode and
 * the typeable line for each billing document, then hands the documents to boleto or carnê
 * printing. CalcularBoleto drives the work and builds the barcode before the typeable line,
 * because the line copies the barcode's check digit and the characters after it. Both are built
 * from the same free field, made from carteira, nosso número, agency and account padded to the
 * layout masks. ObterBoletoParaImpressao reruns CalcularBoleto first, so printing always uses
 * freshly computed values.
 */
using System.Collections.Generic;
using System.IO;
using System.Linq;

using MeldeVel.Infra.Arquivos.ModulosDeCalculos;
using MeldeVel.Infra.Tipos.Extensoes;

namespace MeldeVel.Infra.Arquivos.CobrancaBancaria.BancoItau.Cnab400Guanabara
{
    public class BancoItauProcessarBoletoGuanabara : BaseProcessadorDeBoleto
    {
        private readonly ModuloCalculo _moduloDeCalculo;

        public BancoItauProcessarBoletoGuanabara()
        {
            LayoutsBancario = new List<ILayoutDeCobranca> { new BancoItauCob400LayoutGuanabara() };
            _moduloDeCalculo = new ModuloCalculo();
        }

        public override void CalcularBoleto(List<DocumentoCobranca> documentosCobranca)
        {
            // The bank number of the first document, with a recomputed check digit, is written to
            // every document; an empty list passes null here and the loop body never runs.
            string numeroDoBancoCalculado = CalculaDigitoDoBancoEObterNumero(documentosCobranca.FirstOrDefault()?.NumeroBanco);

            foreach (DocumentoCobranca documento in documentosCobranca)
            {
                documento.NumeroBanco = numeroDoBancoCalculado;

                documento.Carteira = ContaCorrenteCobranca.Carteira.Codigo;

                // Only documents whose nosso número is null, empty or whitespace get a new one;
                // numbers already present are kept as given.
                if (string.IsNullOrEmpty(documento.NossoNumero?.Trim()))
                {
                    documento.NossoNumero = CalcularNossoNumero(documento);

                    // Stores the new number without its check digit as the account's last used
                    // number: the value after NoSimbols is cut to the mask's digit count, so with
                    // an 8-digit mask "12345678-3" becomes "12345678".
                    ContaCorrenteCobranca.UltimoNossoNumero = documento.NossoNumero.NoSimbols().Substring(0, LayoutBancario.PropriedadeDaLicenca.NossoNumeroMascara.NoSimbols().Length);
                }

                // The barcode has to be set before the typeable line, which reads characters 4 to
                // 18 of CodigoDeBarras.
                documento.CodigoDeBarras = CalcularCodigoBarras(documento);

                documento.LinhaDigitavel = CalcularLinhaDigitável(documento);
            }
        }

        private string CalculaDigitoDoBancoEObterNumero(string numeroBanco)
        {
            // Null or empty input is returned unchanged; otherwise the part before the first
            // hyphen gets a hyphen and its modulo-11 digit, so "123" and "123-0" both become
            // "123-" followed by the digit computed for "123".
            return string.IsNullOrEmpty(numeroBanco)
                ? numeroBanco
                : $"{numeroBanco.Split('-')[0]}-{_moduloDeCalculo.CalculaDigitoModulo11(numeroBanco.Split('-')[0]).To<string>()}";
        }

        private string CalcularCodigoBarras(DocumentoCobranca documento)
        {
            string numeroBanco = documento.NumeroBanco.Split('-')[0];
            // Fixed digit placed right after the bank number; the typeable line repeats the same
            // literal 9.
            int fator = 9;
            decimal valorDocumento = documento.ValorDocumento;
            int fatorVencimento = _moduloDeCalculo.CalculaFatorVencimento(documento.DataVencimento);

            // Both separators are removed, so the result is the same under either culture: 1234.50
            // gives "1,234.50" or "1.234,50", then "123450", then "0000123450".
            string campo1 = valorDocumento.ToString("N2").RemoveCharacter(",.", "").PadLeft(10, '0');
            string campo2 = ObterCampoLivreDoParaCodigoDeBarras(documento);

            string codigoDeBarras = $"{numeroBanco}{fator}{fatorVencimento}{campo1}{campo2}";

            // The modulo-11 digit is computed over the string without the digit, then inserted at
            // position 4.
            int digitoVerificador = _moduloDeCalculo.CalculaDigitoModulo11(codigoDeBarras);

            // Takes exactly 43 characters of the assembled string, giving a 44-character code when
            // the digit is a single character; any longer input is cut off.
            string resultado = codigoDeBarras.Substring(0, 4) + digitoVerificador + codigoDeBarras.Substring(4, 39);

            return resultado;
        }

        private string ObterCampoLivreDoParaCodigoDeBarras(DocumentoCobranca documento)
        {
            IPropriedadeDaLicenca propriedades = LayoutBancario.PropriedadeDaLicenca;

            // Keeps the agency part before the hyphen, then left-pads and truncates it to the
            // mask's digit count, e.g. "12-3" with a four-digit mask becomes "0012".
            string numeroAgencia = documento.ContaCorrenteCedente
                .NumeroDaAgencia.Split('-')[0]
                .PadLeft(propriedades.AgenciaMascara.NoSimbols().Length, '0')
                .Substring(0, propriedades.AgenciaMascara.NoSimbols().Length);

            string carteira = documento.Carteira;

            // The account and its check digit are joined before padding; when the result is longer
            // than the mask, only the leftmost characters are kept.
            string conta = (documento.ContaCorrenteCedente.NumeroDaConta + documento.ContaCorrenteCedente.DigitoVerificadorDaConta)
                .PadLeft(propriedades.ContaMascara.NoSimbols().Length, '0')
                .Substring(0, propriedades.ContaMascara.NoSimbols().Length);

            // A null nosso número stays null here and leaves that segment empty in the
            // interpolated result.
            string nossoNumero = documento.NossoNumero?.NoSimbols().PadLeft(9, '0');

            // The typeable line slices this field at 0–5, 5–15 and 15–25, so it needs at least 25
            // characters.
            return $"{carteira}{nossoNumero}{numeroAgencia}{conta}000";
        }

        /// <summary>
        /// Preenche a linha digitável
        /// </summary>
        /// <param name="documento">Documento de cobrança a ser preenchido os itens da linha digitável</param>
        private string CalcularLinhaDigitável(DocumentoCobranca documento)
        {
            string campo2 = ObterCampoLivreDoParaCodigoDeBarras(documento);

            string numeroBanco = documento.NumeroBanco.Split('-')[0];

            // With a three-digit bank number this is 9 characters, later split as 5, a dot, 4 and
            // the check digit.
            string campo1 = numeroBanco + 9 + campo2.Substring(0, 5);
            int digitoVerificador1 = _moduloDeCalculo.CalculaDigitoModulo10(campo1, true);

            string campo3 = campo2.Substring(5, 10);
            int digitoVerificador2 = _moduloDeCalculo.CalculaDigitoModulo10(campo3, true);

            string campo4 = campo2.Substring(15, 10);
            int digitoVerificador3 = _moduloDeCalculo.CalculaDigitoModulo10(campo4, true);

            // Character 4 is the check digit inserted by CalcularCodigoBarras, and campo6 is the
            // 14 characters that follow it.
            string campo5 = documento.CodigoDeBarras.Substring(4, 1);

            string campo6 = documento.CodigoDeBarras.Substring(5, 14);

            // Each group gets a dot after its fifth character and its own modulo-10 digit
            // appended, e.g. "123451234" becomes "12345.1234" plus the digit.
            campo1 = campo1.Substring(0, 5) + "." + campo1.Substring(5, 4) + digitoVerificador1;
            campo3 = campo3.Substring(0, 5) + "." + campo3.Substring(5, 5) + digitoVerificador2;
            campo4 = campo4.Substring(0, 5) + "." + campo4.Substring(5, 5) + digitoVerificador3;

            string resultado = campo1 + " " + campo3 + " " + campo4 + " " + campo5 + " " + campo6;

            return resultado;
        }

        private string CalcularNossoNumero(DocumentoCobranca documento)
        {
            IPropriedadeDaLicenca propriedades = LayoutBancario.PropriedadeDaLicenca;

            string nossoNumero = ObterProximoNossoNumero(0);

            string agencia = documento.ContaCorrenteCedente.NumeroDaAgencia.Split('-')[0];

            string conta = documento.ContaCorrenteCedente.NumeroDaConta.Split('-')[0];

            // Agency and account are padded to the length of their mask's part before the hyphen,
            // not to the symbol-free mask length used in the free field.
            agencia = agencia.PadLeft(propriedades.AgenciaMascara.Split('-')[0].Length, '0');

            conta = conta.PadLeft(propriedades.ContaMascara.Split('-')[0].Length, '0');

            string carteira3Digitos = (ContaCorrenteCobranca.Carteira.Codigo).PadLeft(3, '0');

            // The modulo-10 digit covers agency, account, three-digit carteira and the new number,
            // but only the number and the digit are returned as "number-digit".
            string numeroBoleto = $"{agencia}{conta}{carteira3Digitos}{nossoNumero}";

            int digitoVerificadorDoNossoNumero = _moduloDeCalculo.CalculaDigitoModulo10(numeroBoleto, true);

            return $"{nossoNumero}-{digitoVerificadorDoNossoNumero}";
        }

        public override Dictionary<DocumentoCobranca, MemoryStream> ObterBoletoParaImpressao(List<DocumentoCobranca> documentosCobranca)
        {
            using (ImpressaoBoleto impressao = new ImpressaoBoleto())
            {
                // Recomputes everything first, so the values printed below replace any the
                // documents carried in.
                CalcularBoleto(documentosCobranca);

                Dictionary<string, string> siglaEspecieDocumento = LayoutBancario.ObterSiglaEspeciesDeDocumentos();

                documentosCobranca.ForEach(d =>
                {
                    if (d.DescontoFinanceiro > 0)
                    {
                        d.ValorDesconto = d.DescontoFinanceiro;
                    }

                    // Replaces the document type with its sigla when the dictionary has that key;
                    // otherwise the original code is kept.
                    d.TipoDocumento = siglaEspecieDocumento.FirstOrDefault(x => x.Key == d.TipoDocumento).Value ?? d.TipoDocumento;

                    // Rewrites the nosso número as mask-length digits, a hyphen and the next
                    // character, e.g. "123456783" with an 8-digit mask becomes "12345678-3".
                    d.NossoNumero = $"{d.NossoNumero.NoSimbols().Substring(0, LayoutBancario.PropriedadeDaLicenca.NossoNumeroMascara.NoSimbols().Length)}-{d.NossoNumero.NoSimbols().Substring(LayoutBancario.PropriedadeDaLicenca.NossoNumeroMascara.NoSimbols().Length, 1)}";
                });

                // Carnê printing is used only when the account asks for it and its modality is not
                // Pix; every other case prints with the account's boleto layout.
                if (ContaCorrenteCobranca.EhImpressaoCarne && ContaCorrenteCobranca.ModalidadeDeCobranca != ModalidadeDeBoletoEnum.Pix)
                {
                    return PrepararEImprimirCarnes(documentosCobranca, impressao, null);
                }
                else
                {
                    return impressao.ObterBoletoParaImpressao(documentosCobranca, ContaCorrenteCobranca.LayoutDeBoleto, ContaCorrenteCobranca.LayoutDeBoletoStream);
                }
            }
        }
    }
}
