/*
 * Builds the bank payment slip for each collection document: a verifying-digit bank number, a
 * "nosso número" with its check digit, a 44-character barcode and the formatted digitable line,
 * then hands the documents to a printer. CalcularBoleto drives the sequence per document. The
 * barcode must exist before the digitable line, because the line copies the barcode's general
 * check digit and its due-date factor and amount. The free field is rebuilt by both the barcode
 * and the line from the same document data, so both stay consistent.
 */
using MeldeVel.Infra.Arquivos.CobrancaBancaria.BancoKobold.Cnab400;
using MeldeVel.Infra.Arquivos.ModulosDeCalculos;
using MeldeVel.Infra.Tipos.Extensoes;
using System;
using System.Collections.Generic;
using System.Linq;

namespace MeldeVel.Infra.Arquivos.CobrancaBancaria.BancoKobold
{
    public class BancoKoboldProcessarBoleto : BaseProcessadorDeBoleto
    {
        /// <summary>
        /// Shared by every check-digit and due-date factor calculation in this class.
        /// </summary>
        private readonly ModuloCalculo _moduloDeCalculo;

        public BancoKoboldProcessarBoleto()
        {


            // Only one layout is registered.
            LayoutsBancario = new List<ILayoutDeCobranca>
            {
                new BancoKoboldCob400Layout()
            };

            _moduloDeCalculo = new ModuloCalculo();

        }

        /// <summary>
        /// Mutates each document in place. Documents that already carry a non-blank NossoNumero
        /// keep it and are not renumbered.
        /// </summary>
        public override void CalcularBoleto(List<DocumentoCobranca> documentosCobranca)
        {
            // Computed once for the whole batch. For example, "341" becomes "341-" followed by its
            // modulo 11 digit.
            var numeroDoBanco = CalculaDigitoDoBancoEObterNumero("341");

            foreach (var documento in documentosCobranca)
            {
                documento.NumeroBanco = numeroDoBanco;
                documento.Carteira = ContaCorrenteCobranca.Carteira.Codigo;
                if (string.IsNullOrEmpty(documento.NossoNumero?.Trim()))
                {
                    documento.NossoNumero = CalcularNossoNumero(documento);
                    // Records the generated number without its check digit by keeping only as many
                    // stripped characters as the layout's mask has. A blank NossoNumero on any
                    // document updates this value.
                    ContaCorrenteCobranca.UltimoNossoNumero = documento.NossoNumero.NoSimbols().Substring(0, LayoutBancario.PropriedadeDaLicenca.NossoNumeroMascara.NoSimbols().Length);
                }
                // Must run before CalcularLinhaDigitável, which reads the stored CodigoDeBarras.
                documento.CodigoDeBarras = CalcularCodigoBarras(documento);
                documento.LinhaDigitavel = CalcularLinhaDigitável(documento);
            }
        }


        /// <summary>
        /// Empty or null input is returned unchanged. Only the part before any '-' feeds the modulo
        /// 11 digit.
        /// </summary>
        private string CalculaDigitoDoBancoEObterNumero(string numeroBanco) => string.IsNullOrEmpty(numeroBanco) ? numeroBanco : $"{numeroBanco}-{_moduloDeCalculo.CalculaDigitoModulo11(numeroBanco.Split('-')[0]).To<string>()}";

        private string CalcularCodigoBarras(DocumentoCobranca documento)
        {
            var numeroBanco = documento.NumeroBanco.Split('-')[0];
            var moeda = 9;
            var valor = documento.ValorDocumento;
            var dataVencimento = _moduloDeCalculo.CalculaFatorVencimento(documento.DataVencimento);
            // Amount in cents, left-padded to 10 digits. For example, 1234.5 gives "1,234.50" in
            // an en-US culture, then "123450" and finally "0000123450".
            var valorDocumento = valor.ToString("N2").RemoveCharacter(",.", "").PadLeft(10, '0');
            var campoLivre = ObterCampoLivreDoParaCodigoDeBarras(documento);
            var codigoBarra = $"{numeroBanco}{moeda}{dataVencimento}{valorDocumento}{campoLivre}";
            var digitoVerificador = _moduloDeCalculo.CalculaDigitoModulo11(codigoBarra);
            // The general check digit goes at index 4, right after the bank code and currency.
            // Substring(4, 39) requires the unchecked code to be at least 43 characters long: 3
            // for the bank, 1 for the currency, 4 for the factor, 10 for the amount and 25 for the
            // free field, giving 44 characters in all.
            var codigoBarraComDv = $"{codigoBarra.Substring(0, 4)}{digitoVerificador}{codigoBarra.Substring(4, 39)}";
            return codigoBarraComDv;
        }

        private string ObterCampoLivreDoParaCodigoDeBarras(DocumentoCobranca documento)
        {
            var mascarasConta = LayoutBancario.PropriedadeDaLicenca;
            // Padded and then cut to the mask length with symbols removed, so longer agency
            // numbers are truncated rather than overflowing the field.
            var agenciaCedente = documento.ContaCorrenteCedente.NumeroDaAgencia.Split('-')[0].PadLeft(mascarasConta.AgenciaMascara.NoSimbols().Length, '0').Substring(0, mascarasConta.AgenciaMascara.NoSimbols().Length);
            var carteira = documento.Carteira;
            // The account digit is appended before padding or truncation, so it is the last
            // character kept.
            var contaCorrenteCedente = (documento.ContaCorrenteCedente.NumeroDaConta + documento.ContaCorrenteCedente.DigitoVerificadorDaConta).PadLeft(mascarasConta.ContaMascara.NoSimbols().Length, '0').Substring(0, mascarasConta.ContaMascara.NoSimbols().Length);
            var nossoNumero = documento.NossoNumero?.NoSimbols();
            var campoLivre = $"{carteira}{nossoNumero}{agenciaCedente}{contaCorrenteCedente}000"; // conforme tabela segmento U, código de banco destinatário é 000
            return campoLivre;
        }

        private string CalcularLinhaDigitável(DocumentoCobranca documento)
        {
            var campoLivre = ObterCampoLivreDoParaCodigoDeBarras(documento);

            var numBancoCurto = documento.NumeroBanco.Split('-')[0];
            var moeda = 9;


            /*1. Campo
                1. Campo AAABC.CCCCX (composto pelo código de Banco (AAA), código da moeda (9 – Real), 5 primeiras posições do campo livre (CCCCC), e Dígito verificador do campo 1 (X). Cálculo feito com o método do módulo 10 (Mod10).*/

            var campo1 = numBancoCurto + moeda + campoLivre.Substring(0, 5);
            // Field 1 is 9 characters: the 3-character bank code, the currency digit and the first
            // 5 free-field characters.
            var dv1 = _moduloDeCalculo.CalculaDigitoModulo10(campo1, true);

            /* 2. Campo
                1. Campo DDDDD.DDDDDY (composto pelo restante do campo livre (DDDDDDDDDD) e dígito verificador do campo 2 (Y)). Cálculo feito com o método do módulo 10 (Mod10).*/

            var campo2 = campoLivre.Substring(5, 10);
            var dv2 = _moduloDeCalculo.CalculaDigitoModulo10(campo2, true);

            /* 3. Campo
                1. Campo EEEEE.EEEEEZ (composto pelo restante do campo livre (EEEEEEEEEE) e dígito verificador do campo 3 (Z)). Cálculo feito com o método do módulo 10 (Mod10).*/

            var campo3 = campoLivre.Substring(15, 10);
            var dv3 = _moduloDeCalculo.CalculaDigitoModulo10(campo3, true);

            //4. Campo - Dígito verificador (DV) geral, copiado do código de barras

            var dv = documento.CodigoDeBarras.Substring(4, 1);

            //1. Campo - UUUUVVVVVVVVVV (Fator de vencimento)  (não alterar a ordem do campo fixo e do vencimento como consta na linha digitável, pois irá comprometer a estrutura do código de barras).

            var fixoEFatorVencimento = documento.CodigoDeBarras.Substring(5, 14);


            // Splits the 9 characters into groups of 5 and 4, then appends the check digit. Fields
            // 2 and 3 split into groups of 5 and 5.
            var campourl1Formatado = campo1.Substring(0, 5) + "." + campo1.Substring(5, 4) + dv1;
            var campourl2Formatado = campo2.Substring(0, 5) + "." + campo2.Substring(5, 5) + dv2;
            var campourl3Formatado = campo3.Substring(0, 5) + "." + campo3.Substring(5, 5) + dv3;

            // The last group is the 14 barcode characters after the check digit, which are the
            // 4-digit due-date factor followed by the 10-digit amount.
            var linhaDigitavel = campourl1Formatado + " " + campourl2Formatado + " " + campourl3Formatado + " " + dv + " " + fixoEFatorVencimento;
            return linhaDigitavel;
        }

        /// <summary>
        /// The check digit covers the agency, account, 3-digit wallet code and sequence number
        /// joined together, and it is returned after a '-'.
        /// </summary>
        private string CalcularNossoNumero(DocumentoCobranca documento)
        {
            var _mascaraLayout = LayoutBancario.PropriedadeDaLicenca;
            var nossoNumero = ObterProximoNossoNumero(0);
            var agenciaDaConta = documento.ContaCorrenteCedente.NumeroDaAgencia.Split('-')[0];
            var numeroDaConta = documento.ContaCorrenteCedente.NumeroDaConta.Split('-')[0];

            // PadLeft only lengthens the value. A value that is already longer than the mask
            // prefix is kept whole.
            agenciaDaConta = agenciaDaConta.PadLeft(_mascaraLayout.AgenciaMascara.Split('-')[0].Length, '0');

            numeroDaConta = numeroDaConta.PadLeft(_mascaraLayout.ContaMascara.Split('-')[0].Length, '0');

            //Adicionar zeros à esquerda
            var carteira = ContaCorrenteCobranca.Carteira.Codigo.PadLeft(3, '0');

            var campoLivre = agenciaDaConta + numeroDaConta + carteira + nossoNumero;
            var digitoVerificador = _moduloDeCalculo.CalculaDigitoModulo10(campoLivre, true);

            return $"{nossoNumero}-{digitoVerificador}";
        }

        public override Dictionary<DocumentoCobranca, System.IO.MemoryStream> ObterBoletoParaImpressao(List<DocumentoCobranca> documentosCobranca)
        {
            using (var objImpressao = new ImpressaoBoleto())
            {
                // Recalculates every document before any printing-only changes, so the barcode and
                // line come from the unaltered values.
                CalcularBoleto(documentosCobranca);

                var siglaEspecieDocumento = LayoutBancario.ObterSiglaEspeciesDeDocumentos();

                documentosCobranca.ForEach(d =>
                {
                    if (d.DescontoFinanceiro > 0)
                    {
                        d.ValorDesconto = d.DescontoFinanceiro;
                    }

                    // When no acronym matches, the default pair has a null Value, so the original
                    // type is kept.
                    d.TipoDocumento = siglaEspecieDocumento.FirstOrDefault(x => x.Key == d.TipoDocumento).Value ?? d.TipoDocumento;

                    // Reformats the number as mask-length digits, a '-' and the one following
                    // digit. The stripped value must be longer than the mask, or Substring throws.
                    d.NossoNumero = d.NossoNumero.NoSimbols().Substring(0, LayoutBancario.PropriedadeDaLicenca.NossoNumeroMascara.NoSimbols().Length) + "-" + d.NossoNumero.NoSimbols().Substring(LayoutBancario.PropriedadeDaLicenca.NossoNumeroMascara.NoSimbols().Length, 1);
                });

                return objImpressao.ObterBoletoParaImpressao(documentosCobranca, ContaCorrenteCobranca.LayoutDeBoleto, ContaCorrenteCobranca.LayoutDeBoletoStream);
            }
        }
    }
}
