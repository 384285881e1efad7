/*
 * Fills in the nosso número, barcode and typeable line of each collection document for bank code
 * 243, then formats the documents and passes them to printing. CalcularBoleto handles one document
 * at a time: it sets the bank number and wallet, assigns or recomputes the nosso número, builds
 * the barcode, and then builds the typeable line from that barcode. ContaCorrenteCobranca and
 * LayoutBancario are inherited and must be set before any call. The free-field builder runs for
 * both the barcode and the typeable line, and it may rewrite NossoNumero.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using MeldeVel.Infra.Arquivos.CobrancaBancaria;
using MeldeVel.Infra.Arquivos.CobrancaBancaria.BancoMaster;
using MeldeVel.Infra.Arquivos.CobrancaBancaria.BancoMaster.Cnab240;
using MeldeVel.Infra.Arquivos.ModulosDeCalculos;
using MeldeVel.Infra.Tipos.Extensoes;

namespace MeldeVel.Infra.Arquivos.CobrancaBancaria.BancoMaster
{

    public class BancoMasterProcessarBoleto : BaseProcessadorDeBoleto
    {
        /// <summary>
        /// One calculator is shared by every mod 10 digit, mod 11 digit and due-date factor
        /// computed below.
        /// </summary>
        private readonly ModuloCalculo _moduloDeCalculo;

        public BancoMasterProcessarBoleto()
        {
            // The CNAB 240 layout is the only layout this processor registers.
            LayoutsBancario = new List<ILayoutDeCobranca>()
                          {
                                new BancoMasterCob240Layout()
                          };
            _moduloDeCalculo = new ModuloCalculo();
        }
        public override void CalcularBoleto(List<DocumentoCobranca> documentosCobranca)
        {
            // The bank number is taken from the first document only and then copied to every
            // document. An empty list gives null, and the loop does nothing.
            var bancoNumeroPrimeiroDocumento = CalculaDigitoDoBancoEObterNumero(documentosCobranca.FirstOrDefault()?.NumeroBanco);

            foreach (var documento in documentosCobranca)
            {
                documento.NumeroBanco = bancoNumeroPrimeiroDocumento;
                documento.Carteira = ContaCorrenteCobranca.Carteira.Codigo;

                // A blank or whitespace nosso número gets a new one. The wallet's last number
                // keeps only the leading digits of the mask length, so "0000000123-4" is stored as
                // "0000000123".
                if (string.IsNullOrEmpty(documento.NossoNumero?.Trim()))
                {
                    documento.NossoNumero = CalcularNossoNumero(documento);
                    ContaCorrenteCobranca.UltimoNossoNumero = documento.NossoNumero
                        .NoSimbols()
                        .Substring(0, LayoutBancario.PropriedadeDaLicenca.NossoNumeroMascara
                            .NoSimbols().Length);
                }
                else if (documento.RecalcularNossoNumero)
                {
                    // Keeps the part before the dash and recomputes only the check digit.
                    documento.NossoNumero = CalcularNossoNumero(documento, documento.NossoNumero.Split('-')[0]);
                }

                // The barcode must be set first, because the typeable line reads its check digit
                // and its due-date and value digits.
                documento.CodigoDeBarras = CalcularCodigoBarras(documento);
                documento.LinhaDigitavel = CalcularLinhaDigitável(documento);
            }
        }

        /// <summary>
        /// Null or empty input is returned unchanged. Otherwise a mod 11 digit of the part before
        /// the first dash is appended, so "243" becomes "243-d".
        /// </summary>
        private string CalculaDigitoDoBancoEObterNumero(string numeroBanco)
        {
            if (string.IsNullOrEmpty(numeroBanco))
                return numeroBanco;

            var cod = numeroBanco.Split('-')[0];
            var digito = _moduloDeCalculo.CalculaDigitoModulo11(cod);
            return $"{numeroBanco}-{digito.To<string>()}";
        }

        private string CalcularCodigoBarras(DocumentoCobranca documento)
        {
            var codBanco = documento.NumeroBanco.Split('-')[0];
            int codMoeda = 9;
            var codigoFatorVencimento = _moduloDeCalculo.CalculaFatorVencimento(documento.DataVencimento).ToString();
            // The value is formatted with two decimals, its separators are removed, and it is
            // padded to 10 digits: 1234.56 gives "0000123456".
            var valorTitulo = documento.ValorDocumento.ToString("N2").RemoveCharacter(",.", "").PadLeft(10, '0');
            string campoLivre = this.ObterCampoLivreDoParaCodigoDeBarras(documento);
            var codigoBarras = $"{codBanco}" +
                               $"{codMoeda}" +
                               $"{codigoFatorVencimento}" +
                               $"{valorTitulo}" +
                               $"{campoLivre}";
            // The check digit is computed over the first 43 characters and inserted at index 4.
            // Only those 43 characters go into the result, so any longer tail is dropped.
            var dvCodigoBarras = _moduloDeCalculo.CalculaDigitoModulo11(codigoBarras.Substring(0, 43)).To<int>();
            var codigoBoleto = codigoBarras.Substring(0, 4) + dvCodigoBarras + codigoBarras.Substring(4, 39);
            return codigoBoleto;
        }

        private string ObterCampoLivreDoParaCodigoDeBarras(DocumentoCobranca documento)
        {
            // This may first give a bare nosso número its check digit.
            RecalcularNossoNumeroSemDv(documento);
            var PropriedadeDaLicenca = LayoutBancario.PropriedadeDaLicenca;

            // The agency part before the dash, and the account followed by its digit, are
            // left-padded with zeros to the mask digit count (6 and 8). If longer, they are cut to
            // their leftmost digits.
            var agencia = documento.ContaCorrenteCedente.NumeroDaAgencia.Split('-')[0]
                              .PadLeft(PropriedadeDaLicenca.AgenciaMascara.NoSimbols().Length, '0')
                              .Substring(0, PropriedadeDaLicenca.AgenciaMascara.NoSimbols().Length);
            var carteira = documento.Carteira;
            var contaCorrente = (documento.ContaCorrenteCedente.NumeroDaConta + documento.ContaCorrenteCedente.DigitoVerificadorDaConta)
                              .PadLeft(PropriedadeDaLicenca.ContaMascara.NoSimbols().Length, '0')
                              .Substring(0, PropriedadeDaLicenca.ContaMascara.NoSimbols().Length);

            string nossoNumero = documento.NossoNumero?.NoSimbols();

            // The fields are wallet, nosso número without symbols, agency, account, and a fixed
            // "000".
            return $"{carteira}{nossoNumero}{agencia}{contaCorrente}000";
        }

        private void RecalcularNossoNumeroSemDv(DocumentoCobranca documento)
        {
            var propriedadeDaLicenca = LayoutBancario.PropriedadeDaLicenca;
            // Nothing is done when the value is empty, already contains a dash, or has more
            // significant digits than the mask length minus one (9). This makes a repeated call on
            // the same document a no-op.
            if (string.IsNullOrEmpty(documento.NossoNumero) || documento.NossoNumero.RemovaSimbolos()?.TrimStart('0').Length > propriedadeDaLicenca.NossoNumeroMascara.Length - 1
                                                            || documento.NossoNumero.Contains("-"))
            {
                return;
            }
            // Leading zeros are stripped and the value is padded to the mask length, so "123"
            // becomes "0000000123" before its digit is added.
            var nossoNumero = documento.NossoNumero.RemovaSimbolos().TrimStart('0').PadLeft(propriedadeDaLicenca.NossoNumeroMascara.Length, '0');
            documento.NossoNumero = CalcularNossoNumero(documento, nossoNumero);
        }

        private string CalcularLinhaDigitável(DocumentoCobranca documento)
        {
            string campoLivre = ObterCampoLivreDoParaCodigoDeBarras(documento);
            var codBanco = documento.NumeroBanco.Split('-')[0];
            // Field 1 is the bank code, currency "9" and the first 5 free-field characters. Fields
            // 2 and 3 are the next two blocks of 10 characters. Each field ends with a mod 10
            // digit.
            var campo1 = codBanco + "9" + campoLivre.Substring(0, 5);
            int dag1 = _moduloDeCalculo.CalculaDigitoModulo10(campo1);
            var campo2 = campoLivre.Substring(5, 10);
            int dag2 = _moduloDeCalculo.CalculaDigitoModulo10(campo2);
            var campo3 = campoLivre.Substring(15, 10);
            int dag3 = _moduloDeCalculo.CalculaDigitoModulo10(campo3);
            // The barcode's check digit and its 14 due-date and value characters are copied
            // directly, so CodigoDeBarras must already be set.
            var dv = documento.CodigoDeBarras.Substring(4, 1);
            var vencimentoETitulo = documento.CodigoDeBarras.Substring(5, 14);
            var campos = $"{campo1.Substring(0, 5)}.{campo1.Substring(5, 4)}{dag1}";
            campos += $" {campo2.Substring(0, 5)}.{campo2.Substring(5, 5)}{dag2}";
            campos += $" {campo3.Substring(0, 5)}.{campo3.Substring(5, 5)}{dag3}";
            campos += $" {dv}";
            campos += $" {vencimentoETitulo}";
            var linhaDigitavel = campos;
            return linhaDigitavel;
        }

        private string CalcularNossoNumero(DocumentoCobranca documento,
                                      string nossoNumeroParaCalcular = null)
        {
            var propriedadeDaLicenca = LayoutBancario.PropriedadeDaLicenca;

            // With no value given, the next sequential number is requested instead.
            var valor = nossoNumeroParaCalcular ?? ObterProximoNossoNumero(0);

            var contaCorrente = documento.ContaCorrenteCedente.NumeroDaAgencia.Split('-')[0];
            var conta = documento.ContaCorrenteCedente.NumeroDaConta.Split('-')[0];
            // The agency is padded to 5 digits and the account to 7, using the mask parts before
            // the dash, and the wallet is padded to 3. For example, agency "12-3", account "456-7"
            // and wallet "09" give "000120000456009" before the number is appended.
            contaCorrente = contaCorrente.PadLeft(propriedadeDaLicenca.AgenciaMascara.Split('-')[0]
                                                                    .Length, '0');
            conta = conta.PadLeft(propriedadeDaLicenca.ContaMascara.Split('-')[0].Length, '0');

            var carteira = ContaCorrenteCobranca.Carteira.Codigo.PadLeft(3,'0');

            var valorCalculado = $"{contaCorrente}{conta}{carteira}{valor}";
            var dv = _moduloDeCalculo.CalculaDigitoModulo10(valorCalculado);
            // The result has the form "number-digit", and the mod 10 digit covers the agency,
            // account, wallet and number together.
            return $"{valor}-{dv}";
        }

        public override Dictionary<DocumentoCobranca, MemoryStream> ObterBoletoParaImpressao(List<DocumentoCobranca> documentosCobranca)
        {
            using (var impressaoBoleto = new ImpressaoBoleto())
            {
                CalcularBoleto(documentosCobranca);
                var siglaEspecieDocumento = this.LayoutBancario.ObterSiglaEspeciesDeDocumentos();

                documentosCobranca.ForEach(d =>
                {
                    // A positive financial discount replaces the discount value shown on the slip.
                    if (d.DescontoFinanceiro > 0)
                    {
                        d.ValorDesconto = d.DescontoFinanceiro;
                    }
                    // A type with a matching key is replaced by its abbreviation. Otherwise the
                    // default pair's null value keeps the original type.
                    d.TipoDocumento = siglaEspecieDocumento.FirstOrDefault(x => x.Key == d.TipoDocumento).Value ?? d.TipoDocumento;
                    // The number is reformatted as the first 10 digits, a dash, then the 11th
                    // digit.
                    d.NossoNumero = d.NossoNumero.NoSimbols().Substring(0, LayoutBancario.PropriedadeDaLicenca.NossoNumeroMascara.NoSimbols().Length) + "-"
                                    + d.NossoNumero.NoSimbols().Substring(LayoutBancario.PropriedadeDaLicenca.NossoNumeroMascara.NoSimbols().Length, 1);
                });

                // Booklet printing is used only when the account asks for booklets and its
                // modality is not Pix.
                if (this.ContaCorrenteCobranca.EhImpressaoCarne && 
                    this.ContaCorrenteCobranca.ModalidadeDeCobranca != ModalidadeDeBoletoEnum.Pix)
                {
                    return PrepararEImprimirCarnes(documentosCobranca, impressaoBoleto);
                }
                else
                {
                    return impressaoBoleto.ObterBoletoParaImpressao(documentosCobranca, ContaCorrenteCobranca.LayoutDeBoleto, ContaCorrenteCobranca.LayoutDeBoletoStream);
                }
            }
        }
    }
}
