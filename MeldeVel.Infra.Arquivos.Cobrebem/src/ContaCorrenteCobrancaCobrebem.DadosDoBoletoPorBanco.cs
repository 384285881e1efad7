/*
 * Configures the CobreBemX account object from this class's license file, agency, account,
 * covenant and layout settings, and patches the boleto HTML that the library renders with
 * bank-specific text replacements. CarregarLicenca drives setup. ObterContaCorrente builds a
 * ContaCorrenteClass and applies layout, image paths, logo and correspondent overrides.
 * ObterPropriedadeDaLicenca then copies the account's layouts, document types, actions, labels and
 * masks into a CobrebemPropriedadeDaLicenca. The Atualiza* string methods each take rendered HTML
 * and return it with literal fragments swapped, so each one changes only markup that matches its
 * search text exactly. State is shared through properties such as ContaCorrente, ContaCedente,
 * Cedente and Banco, so ContaCorrente must be built before any member that reads it.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using CobreBemX;
using MeldeVel.Infra.Arquivos.Bancos;
using MeldeVel.Infra.Arquivos.CobrancaBancaria;
using MeldeVel.Infra.Tipos.Extensoes;
using NReco.PdfGenerator;

namespace MeldeVel.Infra.Arquivos.Cobrebem.ContasCorrentes
{
    public partial class ContaCorrenteCobrancaCobrebem : IContaCorrenteCobrancaCobrebem, IContaCorrenteCobranca
    {
        /// <summary>
        /// Points the printed and e-mail boleto at the company logo by bare file name and copies
        /// the logo into the cobrança image folder so that name resolves. It then swaps the
        /// &lt;#LogotipoCedente&gt; tag in any custom front or back HTML for an img tag. Nothing
        /// changes when ArquivoLogotipo is empty or names a missing file.
        /// </summary>
        private void AtualizaLogomarcaDaEmpresaNoBoleto(IContaCorrente conta)
        {
            if (string.IsNullOrEmpty(ArquivoLogotipo)) return;
            if (!ArquivoLogotipo.VerificaSeOArquivoExiste()) return;

            var caminhoTemp = _todasAsImagensCobranca.ObterCaminhoDasImagens();
            var nomeDoArquivo = new FileInfo(ArquivoLogotipo).Name;
            var caminhoPicture = Path.Combine(caminhoTemp, nomeDoArquivo);

            // Only the file name is stored, not the full path, so the library looks the logo up
            // next to its other images in caminhoTemp.
            conta.PadroesBoleto.PadroesBoletoImpresso.ArquivoLogotipo = nomeDoArquivo;
            conta.PadroesBoleto.PadroesBoletoEmail.URLLogotipo = nomeDoArquivo;

            // The copy is skipped when the destination already matches the source; otherwise
            // overwrite is allowed, so a changed logo replaces a stale copy with the same name.
            if (!ArquivoLogotipo.VerificaSeOsArquivosSaoIguais(caminhoPicture))
                File.Copy(ArquivoLogotipo, caminhoPicture, true);

            var layoutReciboPersonalizado = conta.PadroesBoleto.PadroesBoletoImpresso.HTMLReciboPersonalizado;

            // The custom front layout is loaded by VerificaLayoutCustomizado before this runs, so
            // its tag is present here to be replaced.
            if (!string.IsNullOrEmpty(layoutReciboPersonalizado))
            {
                var novaReferenciaLogoTipo = layoutReciboPersonalizado.Replace("<#LogotipoCedente>",
                    "<img src=\"" + nomeDoArquivo + "\">");

                conta.PadroesBoleto.PadroesBoletoImpresso.HTMLReciboPersonalizado = novaReferenciaLogoTipo;
            }

            var layoutVersoPersonalizado =
                conta.PadroesBoleto.PadroesBoletoImpresso.PadroesVersoBoleto.HTMLVersoPersonalizado;

            // With no custom back layout there is nothing left to patch.
            if (string.IsNullOrEmpty(layoutVersoPersonalizado)) return;

            var layoutVersoPessonalizadoComNovaLogomaca = layoutVersoPersonalizado.Replace(
                "<#LogotipoCedente>", "<img src=\"" + nomeDoArquivo + "\">");

            conta.PadroesBoleto.PadroesBoletoImpresso.PadroesVersoBoleto.HTMLVersoPersonalizado =
                layoutVersoPessonalizadoComNovaLogomaca;
        }

        /// <summary>
        /// Applies three fixes to the rendered HTML. It replaces the carteira label text, replaces
        /// the bold currency symbol with REAL when the symbol is R$ or REA, and rewrites the bold
        /// agency/convenio pair without hyphens. Example: agency "1234-5" and convenio "678-9" turn
        /// "&lt;b&gt;1234-5/678-9&lt;/b&gt;" into "&lt;b&gt;12345/6789&lt;/b&gt;". Fragments that
        /// do not occur exactly leave the HTML unchanged.
        /// </summary>
        private string AtualizarDadoBoletoBancoSantander(string htmlDoBoleto)
        {
            var antigoNumeroCarteiraSantader = "101-Rápida c/Registro";
            var novoNumeroCarteiraSantader = "101 - CARTEIRA 101";

            htmlDoBoleto = htmlDoBoleto.Replace(antigoNumeroCarteiraSantader, novoNumeroCarteiraSantader);

            var realSimbolo = ConverterSimboloMoedaQuandoForReal(SimboloDaMoeda);

            var simboloMoedaOriginal = SimboloDaMoeda;

            // When SimboloDaMoeda is neither R$ nor REA, realSimbolo equals the original and this
            // replace has no effect.
            htmlDoBoleto = htmlDoBoleto.Replace("<b>" + simboloMoedaOriginal + "</b>",
                "<b>" + realSimbolo + "</b>");

            var antigoCodigoAgencia = "<b>" + ContaCedente.NumeroDaAgencia + "/" + CodigoConvenio + "</b>";
            var novoCodigoAgencia = "<b>" + ContaCedente.NumeroDaAgencia.Replace("-", "") + "/" +
                                    CodigoConvenio.Replace("-", "") + "</b>";

            htmlDoBoleto = htmlDoBoleto.Replace(antigoCodigoAgencia, novoCodigoAgencia);

            return htmlDoBoleto;
        }

        /// <summary>
        /// The comparison upper-cases its input first, so "r$" or "Rea" also yield "REAL"; any
        /// other symbol is returned unchanged.
        /// </summary>
        private string ConverterSimboloMoedaQuandoForReal(string simbol)
        {
            var simboloMoedaPersonalizado = "REAL";

            return simbol.ToUpper().Equals("R$") || simbol.ToUpper().Equals("REA") ? simboloMoedaPersonalizado : simbol;
        }

        /// <summary>
        /// Replaces the bank's printed name with IdentificacaoBeneficiarioBoleto in both the size=2
        /// and size=1 bold font variants, so each place the library prints it shows the configured
        /// beneficiary.
        /// </summary>
        private string AtualizaBeneficiarioDoBoletoParaBancoPaulista(string htmlDoBoleto)
        {
            var identificacaoAntigaBeneficiario = "size=2><b>BANCO PAULISTA S.A.</b></font>";
            var novaIdentificacaoBeneficiario = "size=2><b>" + IdentificacaoBeneficiarioBoleto +
                                                "</b></font>";

            htmlDoBoleto = htmlDoBoleto.Replace(identificacaoAntigaBeneficiario, novaIdentificacaoBeneficiario);

            var identificacaoAntigaBeneficiario2 = "size=1><b>BANCO PAULISTA S.A.</b></font>";
            var novaIdentificacaoBeneficiario2 = "size=1><b>" + IdentificacaoBeneficiarioBoleto +
                                                 "</b></font>";

            htmlDoBoleto = htmlDoBoleto.Replace(identificacaoAntigaBeneficiario2,
                novaIdentificacaoBeneficiario2);

            return htmlDoBoleto;
        }

        /// <summary>
        /// Same two-size replacement as the method above, searching for a different printed bank
        /// name.
        /// </summary>
        private string AtualizaBeneficiarioDoBoletoParaBancoIxmevik(string htmlDoBoleto)
        {
            var identificacaoAntigaBeneficiario = "size=2><b>BANCO IXMEVIK SA</b></font>";
            var novaIdentificacaoBeneficiario = "size=2><b>" + IdentificacaoBeneficiarioBoleto +
                                                "</b></font>";

            htmlDoBoleto = htmlDoBoleto.Replace(identificacaoAntigaBeneficiario, novaIdentificacaoBeneficiario);

            var identificacaoAntigaBeneficiario2 = "size=1><b>BANCO IXMEVIK SA</b></font>";
            var novaIdentificacaoBeneficiario2 = "size=1><b>" + IdentificacaoBeneficiarioBoleto +
                                                 "</b></font>";

            htmlDoBoleto =
                htmlDoBoleto.Replace(identificacaoAntigaBeneficiario2, novaIdentificacaoBeneficiario2);

            return htmlDoBoleto;
        }

        /// <summary>
        /// Picks the pagador rewrite by LayoutDeBoleto. The lateral carnet layouts (right or left)
        /// and ReciboLateralEsquerda use the lateral variant. Every other value, including unknown
        /// names and null, which falls to default, uses the standard variant.
        /// </summary>
        private string AtualizaPagadorDoBoletoDoBancoDoBrasil(IDocumentoCobranca docCobranca,
            string htmlDoBoleto, IContaCorrente conta)
        {
            switch (LayoutDeBoleto)
            {
                case "Padrao":
                case "PadraoReciboPersonalizado":
                case "PadraoEnderecadoVerso":
                case "PadraoEnderecadoVersoReciboPersonalizado":
                case "PadraoVersoPersonalizado":
                case "PadraoVersoPersonalizadoReciboPersonalizado":
                case "Invertido":
                case "InvertidoReciboPersonalizado":
                case "InvertidoEnderecadoVerso":
                case "InvertidoEnderecadoVersoPersonalizado":
                case "InvertidoVersoPersonalizado":
                case "InvertidoVersoPersonalizadoReciboPersonalizado":
                    htmlDoBoleto = AtualizaPagadorNoLayoutPadraoDoBancoDoBrasil(docCobranca, htmlDoBoleto, conta);
                    break;
                case "CarnetReciboTopo":
                case "CarnetReciboTopoPersonalizado":
                    htmlDoBoleto = AtualizaPagadorNoLayoutPadraoDoBancoDoBrasil(docCobranca, htmlDoBoleto, conta);
                    break;
                case "CarnetReciboLateralDireita":
                case "CarnetReciboLateralDireitaPersonalizado":
                    htmlDoBoleto = AtualizaPagadorNoLayoutCarnetReciboLateralDireitaDoBancoDoBrasil(docCobranca,
                        htmlDoBoleto, conta);
                    break;
                case "CarnetReciboLateralEsquerda":
                case "CarnetReciboLateralEsquerdaPersonalizado":
                case "ReciboLateralEsquerda":
                case "ReciboLateralEsquerdaPersonalizado":
                    htmlDoBoleto = AtualizaPagadorNoLayoutCarnetReciboLateralDireitaDoBancoDoBrasil(docCobranca,
                        htmlDoBoleto, conta);
                    break;
                default:
                    htmlDoBoleto =
                        AtualizaPagadorNoLayoutPadraoDoBancoDoBrasil(docCobranca, htmlDoBoleto, conta);
                    break;
            }

            return htmlDoBoleto;
        }

        /// <summary>
        /// Lateral-layout variant; it matches the payer name at font size=1 where the standard
        /// variant uses size=2. It relabels the Pagador caption and appends CNPJSacado after the
        /// payer name. It also blanks the "CNPJ:" caption in the 168-wide cell, adds a line break
        /// after the inline Pagador caption, strips the "/OutroDadoConfiguracao1" suffix from the
        /// carteira, and removes IdentificacaoCedente after the cedente's name and CNPJ.
        /// </summary>
        private string AtualizaPagadorNoLayoutCarnetReciboLateralDireitaDoBancoDoBrasil(
            IDocumentoCobranca docCobranca, string htmlDoBoleto, IContaCorrente contaCorrente)
        {
            htmlDoBoleto = htmlDoBoleto.Replace("size=1>Pagador</font></td>",
                "size=1>Nome do Pagador / CNPJ / CPF </font></td>");

            var nomeSacadoAtual = "size=1><b>" + docCobranca.NomeSacado + "</b></font></td>";
            var novoNomeSacadoAtual = "size=1><b>" + docCobranca.NomeSacado + "&nbsp;&nbsp;&nbsp;&nbsp;&nbsp;&nbsp;" +
                                      docCobranca.CNPJSacado +
                                      "</b></font></td>";

            htmlDoBoleto = htmlDoBoleto.Replace(nomeSacadoAtual, novoNomeSacadoAtual);

            htmlDoBoleto = htmlDoBoleto.Replace(
                "<td width=168><font face=\"Times New Roman\" size=1><center><b>CNPJ:",
                "<td width=168><font face=\"Times New Roman\" size=1><center><b>&nbsp;&nbsp;&nbsp;&nbsp;&nbsp;");

            htmlDoBoleto = htmlDoBoleto.Replace("size=1>Pagador&nbsp;&nbsp;<b>",
                "size=1>Nome do Pagador / CNPJ / CPF&nbsp;&nbsp;<b><br>");

            // The carteira is the text before the first hyphen, forced to exactly two characters.
            // "17-019" gives "17", "109" gives "10", and "1" gives "1 " with a trailing space.
            // With OutroDadoConfiguracao1 "019", "<b>17/019</b>" becomes "<b>17</b>".
            var codigoCarteiraAtual = contaCorrente.CodigoCarteira.Split('-')[0];

            codigoCarteiraAtual = codigoCarteiraAtual.PadRight(2, ' ').Substring(0, 2);

            var novoCodigoCarteira = "<b>" + codigoCarteiraAtual + "</b>";

            codigoCarteiraAtual = "<b>" + codigoCarteiraAtual + "/" + contaCorrente.OutroDadoConfiguracao1 +
                                  "</b>";

            htmlDoBoleto = htmlDoBoleto.Replace(codigoCarteiraAtual, novoCodigoCarteira);

            var cnpjAntigo = contaCorrente.CnpjCpfCedente;
            // Masks CnpjCpfCedente as FormadaMascaraDoCnpj does: more than 11 characters gets the
            // 14-digit CNPJ mask, otherwise the 11-digit CPF mask. "12345678000199" gives
            // "12.345.678/0001-99", and "1234567890" gives "012.345.678-90".
            cnpjAntigo = cnpjAntigo.Length > 11
                ? cnpjAntigo.PadLeft(14, '0').Substring(0, 2) + "." + cnpjAntigo.PadLeft(14, '0').Substring(2, 3) +
                  "." + cnpjAntigo.PadLeft(14, '0').Substring(5, 3) + "/" +
                  cnpjAntigo.PadLeft(14, '0').Substring(8, 4) + "-" + cnpjAntigo.PadLeft(14, '0').Substring(12, 2)
                : cnpjAntigo.PadLeft(11, '0').Substring(0, 3) + "." + cnpjAntigo.PadLeft(11, '0').Substring(3, 3)
                                                                    + "." + cnpjAntigo.PadLeft(11, '0').Substring(6, 3) + "-" +
                                                                    cnpjAntigo.PadLeft(11, '0').Substring(9, 2);

            // Matches only where the library printed the cedente name, the masked CNPJ and
            // IdentificacaoCedente, each separated by four nbsp. The replacement keeps the name
            // and CNPJ and drops the identification text, which FormataIdentificacaoCedente built
            // from the address.
            var antigoCnpjIdentificacaoCedente = "<font face=\"Times New Roman\" size=1><b>" + contaCorrente.NomeCedente +
                                                 "&nbsp;&nbsp;&nbsp;&nbsp;CNPJ: " + cnpjAntigo +
                                                 "&nbsp;&nbsp;&nbsp;&nbsp;" +
                                                 contaCorrente.PadroesBoleto.IdentificacaoCedente;
            var novaIdentificacaoCedente = "<font face=\"Times New Roman\" size=1><b>" + contaCorrente.NomeCedente +
                                           "&nbsp;&nbsp;&nbsp;&nbsp;CNPJ: " + cnpjAntigo;

            htmlDoBoleto = htmlDoBoleto.Replace(antigoCnpjIdentificacaoCedente, novaIdentificacaoCedente);

            return htmlDoBoleto;
        }

        /// <summary>
        /// Standard-layout variant; identical to the lateral one except that the payer name is
        /// matched at font size=2.
        /// </summary>
        private string AtualizaPagadorNoLayoutPadraoDoBancoDoBrasil(IDocumentoCobranca docCobranca,
            string htmlDoBoleto, IContaCorrente contaCorrente)
        {
            htmlDoBoleto = htmlDoBoleto.Replace("size=1>Pagador</font></td>",
                "size=1>Nome do Pagador / CNPJ / CPF </font></td>");

            var nomeSacadoAtual = "size=2><b>" + docCobranca.NomeSacado + "</b></font></td>";
            var novoNomeSacadoAtual = "size=2><b>" + docCobranca.NomeSacado + "&nbsp;&nbsp;&nbsp;&nbsp;&nbsp;&nbsp;" +
                                      docCobranca.CNPJSacado +
                                      "</b></font></td>";

            htmlDoBoleto = htmlDoBoleto.Replace(nomeSacadoAtual, novoNomeSacadoAtual);

            htmlDoBoleto = htmlDoBoleto.Replace(
                "<td width=168><font face=\"Times New Roman\" size=1><center><b>CNPJ:",
                "<td width=168><font face=\"Times New Roman\" size=1><center><b>&nbsp;&nbsp;&nbsp;&nbsp;&nbsp;");

            htmlDoBoleto = htmlDoBoleto.Replace("size=1>Pagador&nbsp;&nbsp;<b>",
                "size=1>Nome do Pagador / CNPJ / CPF&nbsp;&nbsp;<b><br>");

            // Same two-character carteira reduction as in the lateral variant, so "17-019" with
            // OutroDadoConfiguracao1 "019" turns "<b>17/019</b>" into "<b>17</b>".
            var codigoCarteiraAtual = contaCorrente.CodigoCarteira.Split('-')[0];

            codigoCarteiraAtual = codigoCarteiraAtual.PadRight(2, ' ').Substring(0, 2);

            var novoCodigoCarteira = "<b>" + codigoCarteiraAtual + "</b>";

            codigoCarteiraAtual = "<b>" + codigoCarteiraAtual + "/" + contaCorrente.OutroDadoConfiguracao1 +
                                  "</b>";

            htmlDoBoleto = htmlDoBoleto.Replace(codigoCarteiraAtual, novoCodigoCarteira);

            var cnpjAntigo = contaCorrente.CnpjCpfCedente;
            cnpjAntigo = cnpjAntigo.Length > 11
                ? cnpjAntigo.PadLeft(14, '0').Substring(0, 2) + "." + cnpjAntigo.PadLeft(14, '0').Substring(2, 3) +
                  "." + cnpjAntigo.PadLeft(14, '0').Substring(5, 3) + "/" +
                  cnpjAntigo.PadLeft(14, '0').Substring(8, 4) + "-" + cnpjAntigo.PadLeft(14, '0').Substring(12, 2)
                : cnpjAntigo.PadLeft(11, '0').Substring(0, 3) + "." + cnpjAntigo.PadLeft(11, '0').Substring(3, 3)
                                                                    + "." + cnpjAntigo.PadLeft(11, '0').Substring(6, 3) + "-" +
                                                                    cnpjAntigo.PadLeft(11, '0').Substring(9, 2);

            var antigoCnpjIdentificacaoCedente = "<font face=\"Times New Roman\" size=1><b>" + contaCorrente.NomeCedente +
                                                 "&nbsp;&nbsp;&nbsp;&nbsp;CNPJ: " + cnpjAntigo +
                                                 "&nbsp;&nbsp;&nbsp;&nbsp;" +
                                                 contaCorrente.PadroesBoleto.IdentificacaoCedente;
            var novaIdentificacaoCedente = "<font face=\"Times New Roman\" size=1><b>" + contaCorrente.NomeCedente +
                                           "&nbsp;&nbsp;&nbsp;&nbsp;CNPJ: " + cnpjAntigo;

            htmlDoBoleto = htmlDoBoleto.Replace(antigoCnpjIdentificacaoCedente, novaIdentificacaoCedente);

            return htmlDoBoleto;
        }

        /// <summary>
        /// Makes two replacements for correspondent boletos. First, the bold size=2 block holding
        /// the cedente name plus the unmasked CnpjCpfCedente is replaced by
        /// IdentificacaoBeneficiarioBoleto. Second, the name, the masked CNPJ and
        /// IdentificacaoCedente are replaced by the same text. The two searches differ in whether
        /// the document number is masked.
        /// </summary>
        private string AtualizaBeneficiarioDoBoletoParaOutrosBancoCorrespondente(IContaCorrente conta,
            string htmlDoBoleto)
        {
            var nome = conta.NomeCedente;
            var cgcCpfCorrespondente = "&nbsp;&nbsp;&nbsp;&nbsp;CNPJ: " + conta.CnpjCpfCedente;
            
            var nomeCreditoCedente = nome + cgcCpfCorrespondente;
            var identificacaoAntigaBeneficiario = "size=2><b>" + nomeCreditoCedente + "</b></font>";

            var novaIdentificacaoBeneficiario =
                "size=2><b>" + IdentificacaoBeneficiarioBoleto + "</b></font>";

            htmlDoBoleto = htmlDoBoleto.Replace(identificacaoAntigaBeneficiario, novaIdentificacaoBeneficiario);

            var identificacaoAntigaSacador = "&nbsp;&nbsp;&nbsp;&nbsp;" + conta.PadroesBoleto.IdentificacaoCedente;
            var nomeCnpjCorrespondente = conta.NomeCedente + "&nbsp;&nbsp;&nbsp;&nbsp;CNPJ: " + FormadaMascaraDoCnpj(conta);

            var nomeCnpjCorrespondenteIdentificacao = nomeCnpjCorrespondente + identificacaoAntigaSacador;

            return htmlDoBoleto.Replace(nomeCnpjCorrespondenteIdentificacao, IdentificacaoBeneficiarioBoleto);
        }

        private string FormadaMascaraDoCnpj(IContaCorrente conta)
        {
            // Over 11 digits the value is masked as a CNPJ padded to 14; otherwise as a CPF padded
            // to 11.
            var doc = conta.CnpjCpfCedente;
            // Example: "123" pads to "00000000123" and becomes "000.000.001-23".
            if (doc.Length <= 11)
            {
                doc = doc.PadLeft(11, '0');
                return doc.Substring(0, 3) + "." + doc.Substring(3, 3) + "." + doc.Substring(6, 3) + "-" +
                       doc.Substring(9, 2);
            }
            doc = doc.PadLeft(14, '0');
            return doc.Substring(0, 2) + "." + doc.Substring(2, 3) + "." +
                   doc.Substring(5, 3) + "/" + doc.Substring(8, 4) + "-" +
                   doc.Substring(12, 2);
        }

        /// <summary>
        /// Same two-size beneficiary replacement as the methods above, for a third printed bank
        /// name.
        /// </summary>
        private string AtualizarBeneficirioDycovalCorrespondenteItau(string htmlDoBoleto)
        {
            var identificacaoAntigaBeneficiario = "size=2><b>BANCO DAYCOVAL SA</b></font>";
            var novaIdentificacaoBeneficiario = "size=2><b>" + IdentificacaoBeneficiarioBoleto + "</b></font>";

            htmlDoBoleto = htmlDoBoleto.Replace(identificacaoAntigaBeneficiario, novaIdentificacaoBeneficiario);

            var identificacaoAntigaBeneficiario2 = "size=1><b>BANCO DAYCOVAL SA</b></font>";
            var novaIdentificacaoBeneficiario2 = "size=1><b>" + IdentificacaoBeneficiarioBoleto + "</b></font>";

            htmlDoBoleto =
                htmlDoBoleto.Replace(identificacaoAntigaBeneficiario2, novaIdentificacaoBeneficiario2);

            return htmlDoBoleto;
        }

        /// <summary>
        /// Removes every "agency/_carteira121/" prefix first, then turns each bold 121 carteira
        /// into bold 110. The prefix is removed without replacement text, so the agency is left out
        /// of that spot entirely.
        /// </summary>
        private string AtualizaBoletoHtmlBancoAbcCaterira121ParaCarteira110(string htmlDoBoleto)
        {
            var numeroAgenciaComCodigoDaCarteiraOriginal = ContaCedente.NumeroDaAgencia + "/" +
                _carteira121 + "/";

            var codigoCarteiraOriginal = "<b>121</b>";
            var novoCodigoCarteira = "<b>110</b>";

            htmlDoBoleto = htmlDoBoleto.Replace(numeroAgenciaComCodigoDaCarteiraOriginal, "");

            htmlDoBoleto = htmlDoBoleto.Replace(codigoCarteiraOriginal, novoCodigoCarteira);

            return htmlDoBoleto;
        }

        /// <summary>
        /// Removes the CPF/CNPJ line printed when the sacador avalista document is blank, where
        /// only the mask's dots and hyphen remain between the bold tags.
        /// </summary>
        private string AtualizarRemoverCNPJCPFSacadorAvalistaQuandoVazio(string htmlDoBoleto)
        {
            var cnpjCpfSacadorAvalista = "<b>CPF/CNPJ:&nbsp;&nbsp;..-</b>";

            htmlDoBoleto = htmlDoBoleto.Replace(cnpjCpfSacadorAvalista, "");

            return htmlDoBoleto;
        }

        /// <summary>
        /// Replaces "agency/CodigoConvenio" with "agency/NumeroDaConta" at every occurrence. The
        /// match has no surrounding tags, so it applies anywhere that pair appears in the HTML.
        /// </summary>
        private string AtualizaAgenciaCodigoBeneficiarioBoletoBancoDycoval(string htmlDoBoleto)
        {
            var antigoAgenciaCedente = ContaCedente.NumeroDaAgencia + "/" + CodigoConvenio;
            var novoAgenciaCedente = ContaCedente.NumeroDaAgencia + "/" + ContaCedente.NumeroDaConta;

            htmlDoBoleto = htmlDoBoleto.Replace(antigoAgenciaCedente,
                novoAgenciaCedente);

            return htmlDoBoleto;
        }

        /// <summary>
        /// ObterContaCorrente runs first and reads the ContaCedente present before the call;
        /// ContaCedente is then rebuilt from the loaded account. Cedente is created only when null,
        /// and only its name and CNPJ/CPF are overwritten, so other fields such as the address
        /// survive. ObterPropriedadeDaLicenca comes last because it reads ContaCorrente.
        /// </summary>
        public void CarregarLicenca()
        {
            ContaCorrente = ObterContaCorrente();
            // Overwrites the Banco value set inside ObterContaCorrente with the part before the
            // first hyphen, e.g. "123-4" gives "123".
            Banco = ContaCorrente.NumeroBanco.Split('-')[0];
            BancoNome = ContaCorrente.NomeBanco;

            ContaCedente = new IdentificacaoDaContaCorrente
            {
                CodigoDoBanco = Banco,
                NumeroDaAgencia = ContaCorrente.CodigoAgencia ?? "",
                NumeroDaConta = ContaCorrente.NumeroContaCorrente ?? ""
            };

            if (Cedente == null)
            {
                Cedente = new EntidadeBancaria();
            }

            Cedente.Nome = ContaCorrente.NomeCedente;
            Cedente.CnpjCpf = ContaCorrente.CnpjCpfCedente;

            Carteira = new Carteira { Codigo = ContaCorrente.CodigoCarteira, Nome = ContaCorrente.NomeCarteira };
            PropriedadeDaLicenca = ObterPropriedadeDaLicenca();
        }

        /// <summary>
        /// Holds the result of the last CarregarLicenca call.
        /// </summary>
        public IPropriedadeDaLicenca PropriedadeDaLicenca { get; set; }
        public bool ProtestarEmDiasUteis { get; set; }
        /// <summary>
        /// When true, ObterContaCorrente skips setting up the image folder and copying the logo
        /// into it.
        /// </summary>
        public bool EhGeracao { get; set; }
        public MemoryStream LayoutDeBoletoStream { get; set; }

        /// <summary>
        /// Each element takes an entry from ContaCorrente.MeusDados.Add and fills its name and its
        /// value converted to string, so ContaCorrente must already be loaded.
        /// </summary>
        public void AtribuirCamposCustomizados(List<IMeusCampos> meusCampos)
        {
            foreach (var m in meusCampos)
            {
                var customCob = ContaCorrente.MeusDados.Add;

                customCob.Nome = m.Nome;
                customCob.Valor = (m.Valor).To<string>();
            }
        }

        /// <summary>
        /// Applies only while ContaCorrente is null or has no NumeroBanco. Once a license has
        /// supplied a bank number, the call leaves Banco, BancoNumero and BancoNome untouched.
        /// </summary>
        public void AtribuirBanco(string bancoCodigo, string bancoNumero, string bancoNome)
        {
            if (!string.IsNullOrEmpty(ContaCorrente?.NumeroBanco ?? "")) return;
            
            Banco = bancoCodigo;
            BancoNumero = bancoNumero;
            BancoNome = bancoNome;
        }

        public void AtribuiLogoDoBanco(string bancoNumero,string caminhoPadrao)
        {
        }

        /// <summary>
        /// Throws when ArquivoDeLicenca is null. Otherwise it builds the CobreBemX account from the
        /// license and the nosso numero range, with ProximoNossoNumero taken from UltimoNossoNumero
        /// and null strings turned into empty ones. It then layers on configuration in a fixed
        /// order and returns the same instance it stored in ContaCorrente.
        /// </summary>
        private IContaCorrente ObterContaCorrente()
        {
            if (ArquivoDeLicenca == null) throw new Exception("Arquivo de licença não informado");

            IContaCorrente c = new ContaCorrenteClass
            {
                ArquivoLicenca = ArquivoDeLicenca, InicioNossoNumero = InicioNossoNumero ?? "",
                FimNossoNumero = FimNossoNumero ?? "", ProximoNossoNumero = UltimoNossoNumero ?? "",
                CodigoAgencia = ContaCedente.NumeroDaAgencia ?? "", NumeroContaCorrente = ContaCedente.NumeroDaConta ?? ""
            };
            // Stored before the remaining steps because the helpers called below, such as
            // ObterCodigodoConvenio, read ContaCorrente rather than the local variable.
            ContaCorrente = c;

            ContaCorrente.CodigoCedente = ObterCodigodoConvenio();
            Banco = ContaCorrente.NumeroBanco;
            BancoNumero = ContaCorrente.NumeroBanco;
            BancoNome = ContaCorrente.NomeBanco;

            // Image and logo setup happens only for boleto output, meaning neither geração nor
            // remessa. The folder comes from ArquivoImagemCustomizadaBanco when
            // UsarImagemBancoCustomizada is set, otherwise the default cobrança folder. It is also
            // used as CaminhoImagensCodigoBarras.
            if (!EhGeracao && !EhRemessa)
            {
                var caminhoPadraoDasImagens = UsarImagemBancoCustomizada
                    ? _todasAsImagensCobranca.ExtrairImagensCustomizadasERetornarCaminho(
                        ArquivoImagemCustomizadaBanco)
                    : _todasAsImagensCobranca.ObterCaminhoDasImagens();

                if (ArquivoLogotipo.VerificaSeOArquivoExiste())
                {
                    var nomeDoArquivo = new FileInfo(ArquivoLogotipo).Name;
                    nomeDoArquivo = Path.Combine(caminhoPadraoDasImagens, nomeDoArquivo);
                    
                    if (!ArquivoLogotipo.VerificaSeOsArquivosSaoIguais(nomeDoArquivo)) File.Copy(ArquivoLogotipo, nomeDoArquivo, true);
                    
                    // This full path is replaced by the bare file name in
                    // AtualizaLogomarcaDaEmpresaNoBoleto at the end of this method whenever
                    // ArquivoLogotipo is non-empty and exists.
                    ContaCorrente.PadroesBoleto.PadroesBoletoImpresso.ArquivoLogotipo = nomeDoArquivo;
                }

                ContaCorrente.PadroesBoleto.PadroesBoletoImpresso.CaminhoImagensCodigoBarras = caminhoPadraoDasImagens;
            }

            // For bank numbers starting with 041, sets the custom field Agencia4Digitos to "S".
            if (EhBancoBanrisul(ContaCorrente.NumeroBanco))
            {
                var meuDado = ContaCorrente.MeusDados.Add;
                meuDado.Nome = "Agencia4Digitos";
                meuDado.Valor = "S";
            }

            if (!string.IsNullOrEmpty(LayoutDeBoleto))
                ContaCorrente.PadroesBoleto.PadroesBoletoImpresso.LayoutBoleto = LayoutDeBoleto;
                
            // Custom HTML must be loaded before AtualizaLogomarcaDaEmpresaNoBoleto runs below, or
            // its <#LogotipoCedente> tags would not be replaced.
            if (!EhRemessa) VerificaLayoutCustomizado(ContaCorrente);

            // The pagador rewrites later search the rendered HTML for this address text after the
            // cedente name and CNPJ.
            ContaCorrente.PadroesBoleto.IdentificacaoCedente = FormataIdentificacaoCedente(Cedente);

            if (!string.IsNullOrEmpty(LayoutDeCobranca))
                ContaCorrente.ArquivoRemessa.Layout = LayoutDeCobranca;
            if (!string.IsNullOrEmpty(LayoutDeRetorno))
                ContaCorrente.ArquivoRetorno.Layout = LayoutDeRetorno;

            // These assignments run unconditionally. CodigoAgencia here replaces the value taken
            // from ContaCedente.NumeroDaAgencia at construction.
            ContaCorrente.OutroDadoConfiguracao1 = OutroDadoConfiguracao1;
            ContaCorrente.CodigoAgencia = CodigoAgencia;
            ContaCorrente.OutroDadoConfiguracao2 = OutroDadoConfiguracao2;
            ContaCorrente.LocalPagamento = LocalDePagamento;

            // Must follow the assignments above, because in the correspondent case it overwrites
            // the same agency, account and OutroDadoConfiguracao fields.
            VerificaSafraComoCorrespondenteItauCarteira109(ContaCorrente);
            
            AtualizaLogomarcaDaEmpresaNoBoleto(ContaCorrente);

            return ContaCorrente;
        }

        /// <summary>
        /// Acts only when the bank number starts with 341, NomeBanco contains BancoSafra and
        /// CodigoCarteira is exactly "109". OutroDadoConfiguracao1, after RemoveCharacter strips
        /// "-", becomes both the agency and OutroDadoConfiguracao1. OutroDadoConfiguracao2 becomes
        /// both the account number and OutroDadoConfiguracao2. Each half is skipped when its source
        /// value is empty.
        /// </summary>
        private void
            VerificaSafraComoCorrespondenteItauCarteira109(
                IContaCorrente contaCorrente)
        {
            if (!(EhBancoItau(contaCorrente.NumeroBanco) && contaCorrente.NomeBanco.Contains(BancoSafra)) 
                || !contaCorrente.CodigoCarteira.Equals("109")) return;
            
            if (!string.IsNullOrEmpty(OutroDadoConfiguracao1))
            {
                contaCorrente.OutroDadoConfiguracao1 = OutroDadoConfiguracao1.RemoveCharacter("-","");
                contaCorrente.CodigoAgencia = OutroDadoConfiguracao1.RemoveCharacter("-","");
            }
            
            if (string.IsNullOrEmpty(OutroDadoConfiguracao2)) return;
            
            contaCorrente.OutroDadoConfiguracao2 = OutroDadoConfiguracao2;
            contaCorrente.NumeroContaCorrente = OutroDadoConfiguracao2;

        }

        /// <summary>
        /// A null Cedente or null parts yield empty segments but keep the separators. A null
        /// Cedente gives ", , CEP:  - ,  - ".
        /// </summary>
        private string FormataIdentificacaoCedente(IEntidadeBancaria cendente)
        {
            return cendente?.Endereco
                   + ", " + cendente?.NumeroDoEndereco
                   + ", CEP: " + cendente?.Cep
                   + " - " + cendente?.BairroDoFavorecido
                   + ", " + cendente?.Cidade
                   + " - " + cendente?.Uf;
        }

        /// <summary>
        /// Runs only for layout names containing "Personalizado". A name that also contains "Verso"
        /// sets the back HTML from LayoutVersoBoleto when that stream has content. Otherwise the
        /// front recibo HTML comes from LayoutFrenteBoleto when non-empty. Both streams are decoded
        /// as UTF-8, and only one of the two is ever set per call.
        /// </summary>
        private void VerificaLayoutCustomizado(IContaCorrente conta)
        {
            if (LayoutDeBoleto == null || !LayoutDeBoleto.Contains("Personalizado")) return;
            
            if (LayoutDeBoleto.Contains("Verso") && LayoutVersoBoleto.Length > 0)
            {
                conta.PadroesBoleto.PadroesBoletoImpresso.PadroesVersoBoleto.HTMLVersoPersonalizado =
                    Encoding.UTF8.GetString(LayoutVersoBoleto.ToArray());
            }
            else
            {
                if (LayoutFrenteBoleto != null && LayoutFrenteBoleto.Length > 0)
                    conta.PadroesBoleto.PadroesBoletoImpresso.HTMLReciboPersonalizado =
                        Encoding.UTF8.GetString(LayoutFrenteBoleto
                            .ToArray());
            }
        }

        /// <summary>
        /// Returns "" for an empty convenio, and the convenio unchanged unless LayoutDeCobranca is
        /// null or equals LayoutDebitoCc ignoring case, and the bank number starts with 001. In
        /// that case the value is parsed as an int, left-padded with zeros and cut to five
        /// characters. "123" gives "00123", "0042" gives "00042", and "1234567" gives "12345".
        /// </summary>
        private string ObterCodigodoConvenio()
        {
            if (string.IsNullOrEmpty(CodigoConvenio))
                return string.Empty;
            if (LayoutDeCobranca != null && LayoutDeCobranca.ToUpper() != LayoutDebitoCc)
                return CodigoConvenio ?? "";
            if (!EhBancoDoBrasil(ContaCorrente.NumeroBanco))
                return CodigoConvenio ?? "";

            const int tamanhoDoCodigo = 5;
            const char caracterPadrao = '0';

            var codigoFormatado = CodigoConvenio.To<int>().ToString().PadLeft(tamanhoDoCodigo, caracterPadrao)
                .Substring(0, tamanhoDoCodigo);

            return codigoFormatado;
        }

        /// <summary>
        /// Converts the loaded account's capabilities into a CobrebemPropriedadeDaLicenca. The
        /// extra remessa layout for bank prefix 246 is added only when the account lists remessa
        /// layouts. The two extra document types for prefix 033 are added only when it lists
        /// document types.
        /// </summary>
        public IPropriedadeDaLicenca ObterPropriedadeDaLicenca()
        {
            CobrebemPropriedadeDaLicenca pl = new CobrebemPropriedadeDaLicenca();

            if (ContaCorrente.LayoutsArquivoRemessa != null)
            {
                
                foreach (var rem in ContaCorrente.LayoutsArquivoRemessa)
                    pl.LayoutsDeRemessa.Add(rem.ToString());
                
                if (EhBancoAbc(ContaCorrente.NumeroBanco))
                    pl.LayoutsDeRemessa.Add(LayoutRemessaFebraban240);
            }
            
            if (ContaCorrente.LayoutsArquivoRetorno != null)
            {
                foreach (var ret in ContaCorrente.LayoutsArquivoRetorno)
                    pl.LayoutsDeRetorno.Add(ret.ToString());
            }

            if (ContaCorrente.LayoutsBoleto != null)
            {
                foreach (var rem in ContaCorrente.LayoutsBoleto)
                    pl.LayoutsDeBoleto.Add(rem.ToString());
            }

            if (ContaCorrente.TiposDocumentosCobranca != null)
            {
                foreach (ITipoDocumentoCobranca rem in ContaCorrente.TiposDocumentosCobranca)
                    pl.Documentos.Add(new KeyValuePair<string, string>(rem.Codigo, rem.Nome));

                if (EhBancoSantander(ContaCorrente.NumeroBanco))
                {
                    pl.Documentos.Add(new KeyValuePair<string, string>(EspecieDeDocumentoBdp, "Boleto De Proposta"));
                    pl.Documentos.Add(new KeyValuePair<string, string>(CodigoAcaoRemessaItauInclusao, "Duplicata"));
                }
            }

            var pdDocumento = new KeyValuePair<string, string>(
                "PD",
                "Cobrança com emissão total do bloqueto pelo cliente"
            );

            // Contains compares key and value together, so a PD entry with a different description
            // does not count and a second PD key is added. The list is sorted by key only when PD
            // was added; otherwise it keeps the account's order.
            if (!pl.Documentos.Contains(pdDocumento))
            {
                pl.Documentos.Add(pdDocumento);
                pl.Documentos = pl.Documentos.OrderBy(c => c.Key).ToList();
            }
            
            // True whenever the first header is non-null, even if it is empty.
            pl.TemOutrasInformacoes = ContaCorrente.CabecalhoOutroDadoConfiguracao1 != null;
            pl.OutrasInformacao1Label = ContaCorrente.CabecalhoOutroDadoConfiguracao1 ?? "";
            pl.OutrasInformacao2Label = ContaCorrente.CabecalhoOutroDadoConfiguracao2 ?? "";
            pl.OutrasInformacao1Mascara = ContaCorrente.MascaraOutroDadoConfiguracao1 ?? "";
            pl.OutrasInformacao2Mascara = ContaCorrente.MascaraOutroDadoConfiguracao2 ?? "";
            pl.AgenciaLabel = ContaCorrente.CabecalhoCodigoAgencia ?? "";
            pl.ContaLabel = ContaCorrente.CabecalhoContaCorrente ?? "";
            pl.ConvenioLabel = ContaCorrente.CabecalhoCodigoCedente ?? "";
            pl.AgenciaMascara = ContaCorrente.MascaraCodigoAgencia ?? "";
            pl.ConvenioMascara = ContaCorrente.MascaraCodigoCedente ?? "";

            // Mask overrides follow the generic masks, so they win over them. The Banrisul and ABC
            // checks use different prefixes, so at most one of those two applies.
            if (EhBancoVotorantim(ContaCorrente.NumeroBanco))
            {
                pl.ConvenioMascara = "";   
            }


            pl.DescricaoDoCedente = ContaCorrente.NomeCedente;

            if (EhBancoBanrisul(ContaCorrente.NumeroBanco))
            {
                pl.AgenciaMascara = "0000.00";
                pl.ConvenioMascara = "0000000000.0.00";
            }
            if (EhBancoAbc(ContaCorrente.NumeroBanco))
            {
                pl.ConvenioMascara = "00000000000000000000";
            }
            pl.ContaMascara = ContaCorrente.MascaraContaCorrente ?? "";
            pl.NossoNumeroMascara = ContaCorrente.MascaraNossoNumero ?? "";
            // Reassigns DescricaoDoCedente with an empty-string fallback, replacing the value set
            // above.
            pl.DescricaoDoCedente = ContaCorrente.NomeCedente ?? "";

            // Because of this check, the Substring below only runs on a non-empty number. A number
            // shorter than three characters would still make Substring throw.
            if (string.IsNullOrEmpty(ContaCorrente.NumeroBanco))
                throw new Exception("Não foi possivel identificar o Banco!\nArquivo de licença com problema!");
            pl.BancoCodigo = ContaCorrente.NumeroBanco?.Substring(0, 3);
            pl.BancoNumero = ContaCorrente.NumeroBanco ?? "";

            if (ContaCorrente.AcoesCobrancaRemessa != null)
            {
                foreach (IAcaoCobrancaRemessa rem in ContaCorrente.AcoesCobrancaRemessa)
                    pl.AcoesDaRemessa.Add(new KeyValuePair<string, string>(rem.Codigo, rem.Descricao));
            }

            // With no actions from the account, a single default inclusion action keeps the list
            // non-empty.
            if (!pl.AcoesDaRemessa.Any())
            {
                pl.AcoesDaRemessa.Add(new KeyValuePair<string, string>(CodigoAcaoRemessaItauInclusao, "Remessa"));
            }

            return pl;
        }

        /// <summary>
        /// Each bank test checks a three-character prefix of the bank number, so "341-7" matches
        /// here; null or empty numbers return false.
        /// </summary>
        private bool EhBancoItau(string numeroDoBanco)
        {
            return !string.IsNullOrEmpty(numeroDoBanco) && numeroDoBanco.StartsWith("341");
        }

        private bool EhBancoAbc(string numeroDoBanco)
        {
            return !string.IsNullOrEmpty(numeroDoBanco) && numeroDoBanco.StartsWith("246");
        }

        private bool EhBancoSantander(string numeroDoBanco)
        {
            return !string.IsNullOrEmpty(numeroDoBanco) && numeroDoBanco.StartsWith("033");
        }

        private bool EhBancoBanrisul(string numeroDoBanco)
        {
            return !string.IsNullOrEmpty(numeroDoBanco) && numeroDoBanco.StartsWith("041");
        }

        private bool EhBancoDoBrasil(string numeroDoBanco)
        {
            return !string.IsNullOrEmpty(numeroDoBanco) && numeroDoBanco.StartsWith("001");
        }

        private bool EhBancoDycoval(string numeroDoBanco)
        {
            return !string.IsNullOrEmpty(numeroDoBanco) && numeroDoBanco.StartsWith("707");
        }
    }
}
