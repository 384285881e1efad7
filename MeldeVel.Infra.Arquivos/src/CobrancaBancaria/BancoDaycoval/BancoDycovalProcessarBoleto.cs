/*
 * Builds the payment data for this bank's boletos. CalcularBoleto stamps the bank number with its
 * check digit and the carteira code on each document, and generates a nosso número where one is
 * blank. It then derives the 44-digit barcode and, from that barcode, the typed line.
 * ObterBoletoParaImpressao sets the logo for carteira 109, runs CalcularBoleto, rewrites display
 * fields and hands the documents to ImpressaoBoleto. The barcode and the typed line both rebuild
 * the same free field from agency, carteira, the account's first extra information and nosso
 * número, so the two stay consistent.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using MeldeVel.Infra.Arquivos.CobrancaBancaria.BancoDaycoval.Cnab400;
using MeldeVel.Infra.Arquivos.ModulosDeCalculos;
using MeldeVel.Infra.Tipos.Extensoes;

namespace MeldeVel.Infra.Arquivos.CobrancaBancaria.BancoDaycoval
{
    public class BancoDycovalProcessarBoleto : BaseProcessadorDeBoleto
    {
        private readonly ModuloCalculo _moduloDeCalculo;
        /// <summary>
        /// This carteira code forces the bank number and the printed logo to "341".
        /// </summary>
        private const string Carteira109 = "109";

        public BancoDycovalProcessarBoleto()
        {
            // Only one layout is registered. LayoutBancario, whose masks the methods below read,
            // comes from the base class.
            LayoutsBancario = new List<ILayoutDeCobranca>()
            {
                new BancoDycovalCob400Layout()
            };

            _moduloDeCalculo = new ModuloCalculo();
        }
        
        public override void CalcularBoleto(List<DocumentoCobranca> documentosCobranca)
        {
            // For carteira 109 the bank number is forced to "341". Otherwise the first document's
            // number is used for the whole batch. An empty list yields null, which
            // CalculaDigitoDoBancoEObterNumero returns unchanged.
            var numeroBanco = this.ContaCorrenteCobranca.Carteira.Codigo.Equals(Carteira109) ? "341" : 
                documentosCobranca.FirstOrDefault()?.NumeroBanco;
            
            var banco = CalculaDigitoDoBancoEObterNumero(numeroBanco);

            foreach (var documento in documentosCobranca)
            {
                // Every document gets the same numbered bank code, which overwrites whatever the
                // document carried.
                documento.NumeroBanco = banco;
                documento.Carteira = this.ContaCorrenteCobranca.Carteira.Codigo;

                // Only blank nosso números are generated, so a reprocessed document keeps its
                // number. UltimoNossoNumero records the leading digits: with mask "00000000" this
                // is 8, so "12345678-9" stores "12345678".
                if (string.IsNullOrEmpty(documento.NossoNumero?.Trim()))
                {
                    documento.NossoNumero = CalcularNossoNumero(documento);
                    this.ContaCorrenteCobranca.UltimoNossoNumero = documento.NossoNumero.NoSimbols().Substring(0, LayoutBancario.PropriedadeDaLicenca.NossoNumeroMascara.NoSimbols().Length);
                }
                
                // The barcode must be computed first, because CalcularLinhaDigitável reads
                // documento.CodigoDeBarras for its last two fields.
                documento.CodigoDeBarras = CalcularCodigoBarras(documento);
                documento.LinhaDigitavel = CalcularLinhaDigitável(documento);
            }
        }

        private string CalculaDigitoDoBancoEObterNumero(string numeroBanco)
        {
            // Null or empty input is returned as is. Otherwise any suffix after '-' is dropped and
            // a fresh modulo 11 digit is appended, e.g. "341" becomes "341-" plus that digit.
            return string.IsNullOrEmpty(numeroBanco) ? numeroBanco : $"{numeroBanco}-{_moduloDeCalculo.CalculaDigitoModulo11(numeroBanco.Split('-')[0]).To<string>()}" ;
        }

        private string CalcularCodigoBarras(DocumentoCobranca documento)
        {
            /*
             * DY 0
             * MOD 1
             * OP 2-8
             * FATOR S7 9-12
             * VALOR S10 13-22
             * CL 23-44
             * DVG CB 5
             */
            #region DY
            string bancoCodigo = documento.NumeroBanco.Split('-')[0];
            #endregion

            #region MOD
            int tipoModalidade = 9;
            #endregion

            #region OP+FATOR S+VALOR S
            decimal valor = documento.ValorDocumento;
            int fatorVencimento = _moduloDeCalculo.CalculaFatorVencimento(documento.DataVencimento);
            // The amount is kept as digits only. For example, 1234.56 formatted under a culture
            // using those separators is "1,234.56", stripped to "123456" and padded to
            // "0000123456".
            string valorDocumento = valor.ToString("N2").RemoveCharacter(",.").PadLeft(10, '0');
            #endregion

            #region Campo Livre
            string campoLivre = ObterCampoLivreDoParaCodigoDeBarras(documento);
            #endregion

            #region Monta Sequencia
            // A three-digit bank code, the '9', a four-digit due-date factor, a ten-digit amount
            // and the 25-digit free field give 43 characters. That is the length the final
            // Substring(4, 39) requires.
            string sequenciaDoCodigoDeBarras = bancoCodigo +
                                               tipoModalidade.ToString() +
                                               fatorVencimento.ToString() +
                                               valorDocumento +
                                               campoLivre;
            #endregion

            #region Validar código de barras
            // The check digit is computed over the 43 digits, which do not yet include it.
            int resto = _moduloDeCalculo.ObterRestoDoCalculoModulo11(sequenciaDoCodigoDeBarras, 1);
            int digitoVerificador = 11 - resto;

            // Caso o resto da divisão for igual a 0 ou 1 o digito vericador será “1”.
            if (resto == 1 || resto == 0) { digitoVerificador = 1; }
            #endregion

            #region Monta Código de Barras
            // The check digit is inserted at position 4, after the bank code and the '9', which
            // gives the 44-digit barcode.
            string codigoDeBarras = sequenciaDoCodigoDeBarras.Substring(0, 4) +
                                    digitoVerificador.ToString() +
                                    sequenciaDoCodigoDeBarras.Substring(4, 39);
            #endregion

            return codigoDeBarras;
        }

        /// <summary>
        /// Shared by barcode and typed line, so both always embed identical digits.
        /// </summary>
        private string ObterCampoLivreDoParaCodigoDeBarras(DocumentoCobranca documento)
        {
            var propriedadeDaLicenca = LayoutBancario.PropriedadeDaLicenca;
            #region Campo Livre - Informações salvas no banco de dados para Cálculo do Campo Livre
            string agenciaCodigo = documento.ContaCorrenteCedente.NumeroDaAgencia.Split('-')[0];
            string carteira = documento.Carteira;
            string contaCorrente = this.ContaCorrenteCobranca.OutrasInformacoes1;
            // The agency is padded and cut to the mask length minus its check digit. For "0000-0"
            // that is 4, so "123" becomes "0123" and "12345" becomes "1234".
            agenciaCodigo = agenciaCodigo.PadLeft(propriedadeDaLicenca.AgenciaMascara.NoSimbols().Length - 1, '0').Substring(0, propriedadeDaLicenca.AgenciaMascara.NoSimbols().Length - 1);
            // The account's first extra information is forced to the OutrasInformacao1 mask width,
            // 7 for "0000000". When it is longer, the leftmost characters are kept.
            contaCorrente = this.ContaCorrenteCobranca.OutrasInformacoes1.PadLeft(propriedadeDaLicenca.OutrasInformacao1Mascara.NoSimbols().Length, '0').Substring(0, propriedadeDaLicenca.OutrasInformacao1Mascara.NoSimbols().Length);
            #endregion

            #region Campo Livre -> Calcular
            // The parts are 4 + 3 + 7 + 11 = 25 digits. The nosso número has its symbols removed
            // and is left-padded with zeros to 11.
            string campoLivre = agenciaCodigo + carteira.PadLeft(3, '0') + contaCorrente + documento.NossoNumero?.NoSimbols().PadLeft(11, '0');

            #endregion

            return campoLivre;
        }

        private string CalcularLinhaDigitável(DocumentoCobranca documento)
        {
            #region Campo Livre
            string campoLivre = ObterCampoLivreDoParaCodigoDeBarras(documento);
            #endregion

            #region DY
            string bancoCodigo = documento.NumeroBanco.Split('-')[0];
            #endregion

            #region Campo 1 P1-P9
            // Field 1 is the bank code, the fixed '9' and the first five free-field digits. These
            // nine characters are checked with modulo 10.
            string campoLinhaDigitavelParte01 = bancoCodigo + 9.ToString() +
                campoLivre.Substring(0, 5);
            int digitoVerificadorParte01 = _moduloDeCalculo.CalculaDigitoModulo10(campoLinhaDigitavelParte01, true);
            #endregion

            #region Campo 2
            // Fields 2 and 3 take free-field characters 5–14 and 15–24, so the free field needs at
            // least 25 characters.
            string campoLinhaDigitavelParte02 = campoLivre.Substring(5, 10);
            int digitoVerificadorParte02 = _moduloDeCalculo.CalculaDigitoModulo10(campoLinhaDigitavelParte02, true);
            #endregion

            #region campo 3
            string campoLinhaDigitavelParte03 = campoLivre.Substring(15, 10);
            int digitoVerificadorParte03 = _moduloDeCalculo.CalculaDigitoModulo10(campoLinhaDigitavelParte03, true);
            #endregion

            #region Campo 4
            // Field 4 is the barcode's general check digit. Field 5 is the 14 characters after it:
            // due-date factor plus amount.
            string campoLinhaDigitavelParte04 = documento.CodigoDeBarras.Substring(4, 1);
            #endregion

            #region Campo 5
            string campoLinhaDigitavelParte05 = documento.CodigoDeBarras.Substring(5, 14);
            #endregion

            #region Linha digitalver
            // Each of the first three fields is split after five characters with a dot, then its
            // digit is appended. For example, "341912345" with digit D becomes "34191.2345D".
            string linhaDigitavel = campoLinhaDigitavelParte01.Substring(0, 5) + "." + campoLinhaDigitavelParte01.Substring(5, 4) + digitoVerificadorParte01.ToString();
            linhaDigitavel += " " + campoLinhaDigitavelParte02.Substring(0, 5) + "." + campoLinhaDigitavelParte02.Substring(5, 5) + digitoVerificadorParte02.ToString();
            linhaDigitavel += " " + campoLinhaDigitavelParte03.Substring(0, 5) + "." + campoLinhaDigitavelParte03.Substring(5, 5) + digitoVerificadorParte03.ToString();
            linhaDigitavel += " " + campoLinhaDigitavelParte04;
            linhaDigitavel += " " + campoLinhaDigitavelParte05;
            #endregion

            return linhaDigitavel;
        }

        private string CalcularNossoNumero(DocumentoCobranca documento)
        {
            #region sequencia
            // The sequential part comes from the base class's counter.
            var nossoNumeroSequencial = ObterProximoNossoNumero();
            #endregion

            var propriedadeDaLicenca = LayoutBancario.PropriedadeDaLicenca;
            #region Sequencia -- Vai formar o Nosso Número
            // The agency is padded to the mask part before '-', which is 4 for "0000-0". Unlike in
            // the free field, a longer value is not cut.
            var agenciaCodigo = documento.ContaCorrenteCedente.NumeroDaAgencia.Split('-')[0].PadLeft(propriedadeDaLicenca.AgenciaMascara.Split('-')[0].Length, '0');
            var carteira = this.ContaCorrenteCobranca.Carteira.Codigo.PadLeft(3, '0');            
            var sequencia = agenciaCodigo + carteira + nossoNumeroSequencial;
            #endregion

            // The modulo 10 digit covers agency, carteira and sequence together. For example,
            // agency "123", carteira "109" and sequence "00000045" give "012310900000045", and the
            // method returns "00000045-" plus that digit.
            var digitoVerificador = _moduloDeCalculo.CalculaDigitoModulo10(sequencia, true);
            return $"{nossoNumeroSequencial}-{digitoVerificador.ToString()}";
        }

        public override Dictionary<DocumentoCobranca, System.IO.MemoryStream> ObterBoletoParaImpressao(List<DocumentoCobranca> documentosCobranca)
        {
            using (var impressaoDeBoleto = new ImpressaoBoleto())
            {
                var carteira = this.ContaCorrenteCobranca.Carteira.Codigo;
                // For carteira 109 the account's logo is switched to "341" before
                // AtualizaDocumentosParaCarteira109 copies the account's logo to the documents.
                if(carteira.Equals(Carteira109)) this.ContaCorrenteCobranca.AtribuiLogoDoBanco("341");

                switch (carteira)
                {
                    case Carteira109:
                        AtualizaDocumentosParaCarteira109(documentosCobranca);
                        break;
                }
                
                // Recomputes the bank number, barcode and typed line, and generates missing nosso
                // números, before the display fields below are reformatted.
                CalcularBoleto(documentosCobranca);

                var siglaEspecieDocumento = LayoutBancario.ObterSiglaEspeciesDeDocumentos();
                documentosCobranca.ForEach(d =>
                    {
                        #region Configura valor do desconto concedido
                        // A positive DescontoFinanceiro replaces ValorDesconto. Zero or a negative
                        // value leaves the document's own ValorDesconto.
                        if (d.DescontoFinanceiro > 0)
                        {
                            d.ValorDesconto = d.DescontoFinanceiro;
                        }
                        #endregion
                        
                        // Maps the document type to its sigla when the layout lists one. With no
                        // match, FirstOrDefault returns a default pair whose null Value keeps the
                        // original type.
                        d.TipoDocumento = siglaEspecieDocumento.FirstOrDefault(x => x.Key == d.TipoDocumento).Value ?? d.TipoDocumento;
                        d.NumeroDocumento = d.NumeroDocumento.Replace("_", "-");
                        #region Formata Nosso Número para a impressão do Boleto
                        // Replaces nosso número with its printed form: agency, agency digit, "/",
                        // carteira padded to 3, "/", the first 8 symbol-free digits, "-", then the
                        // next digit. This runs after the barcode and typed line were built from
                        // the raw value.
                        d.NossoNumero = $"{d.ContaCorrenteCedente.NumeroDaAgencia}" +
                                                      $"{d.ContaCorrenteCedente.DigitoVerificadorDaAgencia}" +
                                                      $"/" +
                                                      $"{this.ContaCorrenteCobranca.Carteira.Codigo.PadLeft(3, '0')}" +
                                                      $"/" +
                                                      $"{d.NossoNumero.NoSimbols().Substring(0, LayoutBancario.PropriedadeDaLicenca.NossoNumeroMascara.NoSimbols().Length)}" +
                                                      $"-" +
                                                      $"{d.NossoNumero.NoSimbols().Substring(LayoutBancario.PropriedadeDaLicenca.NossoNumeroMascara.NoSimbols().Length, 1)}";
                        #endregion
                    });

                // Printing uses the account's layout name and stream. The ImpressaoBoleto instance
                // is disposed on leaving the using block.
                return impressaoDeBoleto.ObterBoletoParaImpressao(documentosCobranca, this.ContaCorrenteCobranca.LayoutDeBoleto, ContaCorrenteCobranca.LayoutDeBoletoStream);
            }
        }

        /// <summary>
        /// Copies the account's logo onto every document. It is only called for carteira 109.
        /// </summary>
        private void AtualizaDocumentosParaCarteira109(List<DocumentoCobranca> documentosCobranca)
        {
            documentosCobranca.ForEach(d =>
            {
                d.LogoDoBanco = this.ContaCorrenteCobranca.LogoDoBanco;
            });
        }
    }
}
