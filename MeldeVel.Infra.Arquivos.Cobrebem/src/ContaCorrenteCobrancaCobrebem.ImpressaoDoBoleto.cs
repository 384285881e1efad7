/*
 * Produces printable boleto PDFs through the CobreBemX component. The private helpers take a
 * source DocumentoCobranca and its component counterpart IDocumentoCobranca, and write onto the
 * component document: amounts, discounts, instruction messages, nosso número, debit-account data
 * and tag substitutions in the custom receipt and back-page HTML templates.
 * ObterBoletoParaImpressao first converts and updates the documents, then stages the images in one
 * folder. It then generates each boleto's HTML by index, applies bank-specific edits, wraps the
 * HTML in a page shell and renders it to an A4 PDF stream. The helpers read the shared class
 * state: LayoutDeBoleto, LayoutDeCobranca, EhRemessa, ImagemCampanha, ContaCorrente and the
 * beneficiary and correspondent settings.
 */
#region

using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using CobreBemX;
using MeldeVel.Infra.Arquivos.Bancos;
using MeldeVel.Infra.Arquivos.CobrancaBancaria;
using MeldeVel.Infra.Arquivos.CobrancaBancaria.Enums;
using MeldeVel.Infra.Arquivos.CobrancaBancaria.Imagens;
using MeldeVel.Infra.Tipos;
using MeldeVel.Infra.Tipos.Extensoes;
using NReco.PdfGenerator;

#endregion

namespace MeldeVel.Infra.Arquivos.Cobrebem.ContasCorrentes
{
    public partial class ContaCorrenteCobrancaCobrebem : IContaCorrenteCobrancaCobrebem, IContaCorrenteCobranca
    {
        /// <summary>
        /// Replaces the recipient-address tag with EnderecoDestinatarioReciboPagador in the receipt
        /// and back-page templates of the component document. Nothing changes unless at least one
        /// template actually contains the tag. Once one does, both non-null templates go through
        /// Replace; a template without the tag comes back unchanged.
        /// </summary>
        private void AtualizaEnderecoDeDestinatarioNoPagadorDoBoleto(DocumentoCobranca documentoCobranca,
            IDocumentoCobranca doc)
        {
            var campoDoHtmlReciboPersonalizado =
                doc.PadroesBoleto.PadroesBoletoImpresso.HTMLReciboPersonalizado;
            var campoDoHtmlVersoPersonalizado =
                doc.PadroesBoleto.PadroesBoletoImpresso.PadroesVersoBoleto.HTMLVersoPersonalizado;
            // Both templates null means nothing can hold the tag. This early exit also keeps the
            // Contains calls below off null strings.
            if (campoDoHtmlReciboPersonalizado == null &&
                campoDoHtmlVersoPersonalizado == null) return;
            var contemTagParaEnderecoDestinatarioEmReciboPersonalizado = false;
            if (!string.IsNullOrEmpty(campoDoHtmlReciboPersonalizado))
                contemTagParaEnderecoDestinatarioEmReciboPersonalizado =
                    campoDoHtmlReciboPersonalizado.Contains(documentoCobranca.TagParaEnderecoDestinatario);

            var contemTagParaEnderecoDestinatarioEmVersoPersonalizado = false;
            if (!string.IsNullOrEmpty(campoDoHtmlVersoPersonalizado))
                contemTagParaEnderecoDestinatarioEmVersoPersonalizado =
                    campoDoHtmlVersoPersonalizado.Contains(documentoCobranca.TagParaEnderecoDestinatario);

            if (!contemTagParaEnderecoDestinatarioEmReciboPersonalizado &&
                !contemTagParaEnderecoDestinatarioEmVersoPersonalizado)
                return;

            // Only a null check here, not IsNullOrEmpty: an empty template goes through Replace
            // and stays empty.
            if (campoDoHtmlReciboPersonalizado != null)
            {
                var reciboPersonalizadoSubistituido = campoDoHtmlReciboPersonalizado.Replace(
                    documentoCobranca.TagParaEnderecoDestinatario,
                    documentoCobranca.EnderecoDestinatarioReciboPagador);
                doc.PadroesBoleto.PadroesBoletoImpresso.HTMLReciboPersonalizado =
                    reciboPersonalizadoSubistituido;
            }

            if (campoDoHtmlVersoPersonalizado == null) return;
            var versoPersonalizadoSubistituido = campoDoHtmlVersoPersonalizado.Replace(
                documentoCobranca.TagParaEnderecoDestinatario,
                documentoCobranca.EnderecoDestinatarioReciboPagador);
            doc.PadroesBoleto.PadroesBoletoImpresso.PadroesVersoBoleto.HTMLVersoPersonalizado =
                versoPersonalizadoSubistituido;
        }

        /// <summary>
        /// Inserts the campaign image into the custom templates, only for layouts whose name
        /// contains "Personalizado". The back page is handled only when the name also contains
        /// "Verso". The receipt template is handled for every "Personalizado" layout.
        /// </summary>
        private void AtualizaCampanhaLayoutPersonalizado(IDocumentoCobranca doc)
        {
            if (!LayoutDeBoleto.Contains("Personalizado")) return;

            if (LayoutDeBoleto.Contains("Verso"))
            {
                var htmlVersoPersonalizado =
                    doc.PadroesBoleto.PadroesBoletoImpresso.PadroesVersoBoleto.HTMLVersoPersonalizado;
                if (htmlVersoPersonalizado != null)
                {
                    var layoutClienteComLogotipo =
                        ObterLayoutPersonalizadoComImagemDeCampanha(htmlVersoPersonalizado);

                    // An empty result means no campaign image is configured. In that case the
                    // template is kept as is, so any <#IMAGEMCAMPANHA> tag stays in the HTML.
                    if (!string.IsNullOrEmpty(layoutClienteComLogotipo))
                        doc.PadroesBoleto.PadroesBoletoImpresso.PadroesVersoBoleto.HTMLVersoPersonalizado =
                            layoutClienteComLogotipo;
                }
            }

            var campoDoHtmlReciboPersonalizado =
                doc.PadroesBoleto.PadroesBoletoImpresso.HTMLReciboPersonalizado;
            if (campoDoHtmlReciboPersonalizado == null) return;
            var layoutComCampanha =
                ObterLayoutPersonalizadoComImagemDeCampanha(campoDoHtmlReciboPersonalizado);
            if (!string.IsNullOrEmpty(layoutComCampanha))
            {
                doc.PadroesBoleto.PadroesBoletoImpresso.HTMLReciboPersonalizado = layoutComCampanha;
            }
        }

        /// <summary>
        /// Returns the template with &lt;#IMAGEMCAMPANHA&gt; replaced by an img tag sized from
        /// ImagemCampanha. It returns string.Empty when no campaign file is set, and callers treat
        /// that as "leave unchanged".
        /// </summary>
        private string ObterLayoutPersonalizadoComImagemDeCampanha(string layoutPersonalizado)
        {
            if (string.IsNullOrEmpty(ImagemCampanha.Arquivo)) return string.Empty;

            // Bails out only when both dimensions are zero or negative. With one positive
            // dimension, e.g. Largura 300 and Altura 0, the tag is still built, as width=300px
            // height=0px.
            if (ImagemCampanha.Largura <= 0 && ImagemCampanha.Altura <= 0) return string.Empty;

            // Stays empty when the campaign file is not found on disk, so the img tag then gets
            // src="".
            var nomeArquivoImagem = "";

            if (ImagemCampanha.Arquivo.VerificaSeOArquivoExiste())
            {
                var caminhoDasImagens = _todasAsImagensCobranca.ObterCaminhoDasImagens();
                // Only the bare file name goes into src. ConverteHtmlEmPdfStream later prefixes
                // every src with the image folder, so the file has to sit in that folder under
                // this name.
                nomeArquivoImagem = new FileInfo(ImagemCampanha.Arquivo).Name;
                var caminhoImgesComArquivo = Path.Combine(caminhoDasImagens, nomeArquivoImagem);
                if (ImagemCampanha.Arquivo.VerificaSeOsArquivosSaoIguais(caminhoImgesComArquivo))
                    File.Copy(ImagemCampanha.Arquivo, caminhoImgesComArquivo, true);
            }

            var imagemCampanhaSubistituir =
                $"<img src=\"{nomeArquivoImagem}\" width={ImagemCampanha.Largura}px  height={ImagemCampanha.Altura}px >";

            // Replace substitutes every occurrence, so a template with the tag twice shows the
            // image twice.
            var layoutSubsistituido =
                layoutPersonalizado.Replace("<#IMAGEMCAMPANHA>", imagemCampanhaSubistituir);
            return layoutSubsistituido;
        }

        /// <summary>
        /// Fills the &lt;#TABELA&gt; tag with the document's TabelaCustomizada text. The templates
        /// are read from the account's ContaCorrente.PadroesBoleto but written to the component
        /// document's PadroesBoleto. If both account templates are null, nothing happens.
        /// </summary>
        private void AtualizaLayoutBoletoComTabela(IDocumentoCobranca doc,
            DocumentoCobranca documentoCobranca)
        {
            var htmlReciboPersonalizado = ContaCorrente.PadroesBoleto.PadroesBoletoImpresso.HTMLReciboPersonalizado;
            var htmlVersoPersonalizado =
                ContaCorrente.PadroesBoleto.PadroesBoletoImpresso.PadroesVersoBoleto.HTMLVersoPersonalizado;
            if (htmlReciboPersonalizado == null &&
                htmlVersoPersonalizado == null) return;
            if (htmlReciboPersonalizado != null)
            {
                // TabelaCustomizada is turned into text with ToString, so its ToString output is
                // exactly what lands in the HTML.
                var layoutComTabelaDeNegociacao = htmlReciboPersonalizado.Replace("<#TABELA>",
                    documentoCobranca.TabelaCustomizada.ToString());
                doc.PadroesBoleto.PadroesBoletoImpresso.HTMLReciboPersonalizado =
                    layoutComTabelaDeNegociacao;
            }

            if (htmlVersoPersonalizado == null) return;
            var versoPersonalizadoComTabelaDeNegociacao = htmlVersoPersonalizado.Replace("<#TABELA>",
                documentoCobranca.TabelaCustomizada.ToString());
            doc.PadroesBoleto.PadroesBoletoImpresso.PadroesVersoBoleto.HTMLVersoPersonalizado =
                versoPersonalizadoComTabelaDeNegociacao;
        }

        /// <summary>
        /// Adds the daily-interest and fine messages to the cashier instructions, only when the
        /// document is not a remittance. When both messages exist, the interest text comes first.
        /// </summary>
        private void AtribuirImagemMultaJuros(DocumentoCobranca documentoCobranca,
            IDocumentoCobranca doc)
        {
            if (EhRemessa) return;
            // Only messages meant for the printed page or cashier receipt, or for payment through
            // MeldeVel, take part. For each type only the first matching message is used.
            var destinoMensagens = new List<DestinoMensagenEnum>
            {
                DestinoMensagenEnum.PaginaETextoReciboCaixa,
                DestinoMensagenEnum.PagandoPorMeldeVel
            };
            var mensagemDeJurosDiaAtraso = documentoCobranca.Mensagens.FirstOrDefault(m =>
                m.TipoEnum == TipoMensagemEnum.JurosDiaAtraso && destinoMensagens.Contains(m.DestinoEnum));
            if (mensagemDeJurosDiaAtraso != null)
            {
                var mensagemJurosDia = mensagemDeJurosDiaAtraso.Descricao;
                if (!string.IsNullOrEmpty(doc.PadroesBoleto.InstrucoesCaixa))
                {
                    // Contains is a substring check, so a message whose text already appears
                    // anywhere in the instructions is not added again. Messages are joined with an
                    // HTML line break.
                    if (!doc.PadroesBoleto.InstrucoesCaixa.Contains(mensagemJurosDia))
                    {
                        doc.PadroesBoleto.InstrucoesCaixa += "<br>" + mensagemJurosDia;
                    }
                }
                else
                {
                    doc.PadroesBoleto.InstrucoesCaixa = mensagemJurosDia;
                }
            }

            var mensagemDaMulta = documentoCobranca.Mensagens.FirstOrDefault(m =>
                m.TipoEnum == TipoMensagemEnum.Multa && destinoMensagens.Contains(m.DestinoEnum));
            if (mensagemDaMulta == null) return;
            var mensagemMulta = mensagemDaMulta.Descricao;
            if (!string.IsNullOrEmpty(doc.PadroesBoleto.InstrucoesCaixa))
            {
                if (!doc.PadroesBoleto.InstrucoesCaixa.Contains(mensagemMulta))
                {
                    doc.PadroesBoleto.InstrucoesCaixa += "<br>" + mensagemMulta;
                }
            }
            else
            {
                doc.PadroesBoleto.InstrucoesCaixa = mensagemMulta;
            }
        }

        /// <summary>
        /// For remittances, copies Instrucao1 to InstrucaoCobranca1. Otherwise it appends the first
        /// protest message for the allowed destinations to the cashier instructions, using the same
        /// no-duplicate, &lt;br&gt;-joined rule as the interest and fine messages.
        /// </summary>
        private void AtribuirImagemProtesto(DocumentoCobranca documentoCobranca,
            IDocumentoCobranca doc)
        {
            if (EhRemessa)
            {
                doc.InstrucaoCobranca1 = documentoCobranca.Instrucao1;
            }
            else
            {
                var destinoMensagens = new List<DestinoMensagenEnum>
                {
                    DestinoMensagenEnum.PaginaETextoReciboCaixa,
                    DestinoMensagenEnum.PagandoPorMeldeVel
                };
                var mensagemDeProtesto = documentoCobranca.Mensagens.FirstOrDefault(m =>
                    m.TipoEnum == TipoMensagemEnum.Protesto && destinoMensagens.Contains(m.DestinoEnum));
                if (mensagemDeProtesto == null) return;
                var mensagemProtesto = mensagemDeProtesto.Descricao;
                if (!string.IsNullOrEmpty(doc.PadroesBoleto.InstrucoesCaixa))
                {
                    if (!doc.PadroesBoleto.InstrucoesCaixa.Contains(mensagemProtesto))
                    {
                        doc.PadroesBoleto.InstrucoesCaixa += "<br>" + mensagemProtesto;
                    }
                }
                else doc.PadroesBoleto.InstrucoesCaixa = mensagemProtesto;
            }
        }

        /// <summary>
        /// Same pattern as the protest method, for the abatement (Abatimento) message. In
        /// remittance mode it writes the same InstrucaoCobranca1 value.
        /// </summary>
        private void AtribuirImagemAbatimento(DocumentoCobranca documentoCobranca,
            IDocumentoCobranca doc)
        {
            if (EhRemessa)
            {
                doc.InstrucaoCobranca1 = documentoCobranca.Instrucao1;
            }
            else
            {
                var destinoMensagens = new List<DestinoMensagenEnum>
                {
                    DestinoMensagenEnum.PaginaETextoReciboCaixa,
                    DestinoMensagenEnum.PagandoPorMeldeVel
                };
                var mensagemDeAbatimento = documentoCobranca.Mensagens.FirstOrDefault(m =>
                    m.TipoEnum == TipoMensagemEnum.Abatimento && destinoMensagens.Contains(m.DestinoEnum));
                if (mensagemDeAbatimento == null) return;
                var mensagemAbatimento = mensagemDeAbatimento.Descricao;
                if (!string.IsNullOrEmpty(doc.PadroesBoleto.InstrucoesCaixa))
                {
                    if (!doc.PadroesBoleto.InstrucoesCaixa.Contains(mensagemAbatimento))
                    {
                        doc.PadroesBoleto.InstrucoesCaixa += "<br>" + mensagemAbatimento;
                    }
                }
                else doc.PadroesBoleto.InstrucoesCaixa = mensagemAbatimento;
            }
        }

        /// <summary>
        /// Copies interest and fine values and percentages onto the component document, converted
        /// to double. Only strictly positive values are copied; a zero or negative value leaves
        /// whatever the component document already holds.
        /// </summary>
        private void Intrucoes(DocumentoCobranca documentoCobranca,
            IDocumentoCobranca doc)
        {
            if (documentoCobranca.ValorJurosDiaAtraso > 0)
                doc.ValorJurosDiaAtraso = documentoCobranca.ValorJurosDiaAtraso.To<double>();
            if (documentoCobranca.ValorMultaAtraso > 0)
                doc.ValorMultaAtraso = documentoCobranca.ValorMultaAtraso.To<double>();
            if (documentoCobranca.PercentualJurosDiaAtraso > 0)
                doc.PercentualJurosDiaAtraso = documentoCobranca.PercentualJurosDiaAtraso.To<double>();
            if (documentoCobranca.PercentualMultaAtraso > 0)
                doc.PercentualMultaAtraso = documentoCobranca.PercentualMultaAtraso.To<double>();
        }

        /// <summary>
        /// A positive QuantidadeMoeda marks a foreign-currency boleto. The quantity and the
        /// currency symbol are copied together; with zero or less, neither is touched.
        /// </summary>
        private void VerificaBoletoComMoedaEstrangeira(DocumentoCobranca documentoDeCobranca,
            IDocumentoCobranca doc)
        {
            if (documentoDeCobranca.QuantidadeMoeda <= 0) return;
            doc.QuantidadeMoeda = documentoDeCobranca.QuantidadeMoeda.To<double>();
            doc.Moeda = documentoDeCobranca.SiglaMoeda;
        }

        private void VerificaLinhaDigitavelNaoEstaVazia(DocumentoCobranca documentoDeCobranca,
            IDocumentoCobranca doc)
        {
            if (!string.IsNullOrEmpty(documentoDeCobranca.LinhaDigitavel))
                doc.LinhaDigitavel = documentoDeCobranca.LinhaDigitavel;
        }

        /// <summary>
        /// An empty nosso número leaves the component's value alone, so the component can use its
        /// own.
        /// </summary>
        private void VerificaNossoNumeroNaoEstaVazio(DocumentoCobranca documentoDeCobranca,
            IDocumentoCobranca doc)
        {
            if (string.IsNullOrEmpty(documentoDeCobranca.NossoNumero)) return;
            // For the CNAB400 remittance layout with EhBancoSantander, the number is cut to 7
            // characters. Leading zeros are trimmed, the result is padded to 8 and its first 7
            // characters are kept. For example, "00012345678" becomes "12345678" and then
            // "1234567"; "0001234" becomes "00001234" and then "0000123".
            if (EhBancoSantander(ContaCorrente.NumeroBanco) && LayoutDeCobranca.Contains(LayoutRemessaCnab400))
            {
                var numeroNossoNumero = documentoDeCobranca.NossoNumero.TrimStart('0');
                doc.NossoNumero = numeroNossoNumero.PadLeft(8, '0').Substring(0, 7);
            }
            else
                doc.NossoNumero = documentoDeCobranca.NossoNumero?.Replace("-", "");
        }

        /// <summary>
        /// Fills the debit agency, debit account and document number, only for layouts whose
        /// upper-cased name contains PrefixoLayoutDebito. The steps run in order, and each later
        /// step can overwrite what an earlier one set.
        /// </summary>
        private void PreencherDadosAgenciaEContaDebito(DocumentoCobranca documentoCobranca,
            IDocumentoCobranca doc)
        {
            if (!LayoutDeCobranca.ToUpper().Contains(PrefixoLayoutDebito)) return;
            // The default is a plain concatenation of number and check digit, e.g. agency "123"
            // with digit "4" gives "1234".
            doc.AgenciaDebito = documentoCobranca.ContaCorrenteSacado?.NumeroDaAgencia +
                                documentoCobranca.ContaCorrenteSacado?.DigitoVerificadorDaAgencia;
            doc.ContaCorrenteDebito = documentoCobranca.ContaCorrenteSacado?.NumeroDaConta +
                                      documentoCobranca.ContaCorrenteSacado?.DigitoVerificadorDaConta;

            // Only the part of BancoNumero before the first hyphen is compared, so "001-9" is
            // checked as "001".
            if (EhBancoDoBrasil(BancoNumero.Split('-')[0]))
            {
                var numeroDaAgencia = documentoCobranca.ContaCorrenteSacado?.NumeroDaAgencia +
                                      documentoCobranca.ContaCorrenteSacado?.DigitoVerificadorDaAgencia;
                var numeroDaConta = documentoCobranca.ContaCorrenteSacado?.NumeroDaConta +
                                    documentoCobranca.ContaCorrenteSacado?.DigitoVerificadorDaConta;

                // PadLeft followed by Substring keeps the first 4 agency characters and the first
                // 6 account characters. Agency "123" plus digit "4" gives "1234", and account
                // "56789" plus digit "0" gives "567890". Both account and document number then
                // become "001234" + "567890" = "001234567890".
                var agenciaDebito = numeroDaAgencia.PadLeft(4, '0').Substring(0, 4);
                var contaCorrenteDebito = numeroDaConta.PadLeft(6, '0').Substring(0, 6);

                doc.AgenciaDebito = agenciaDebito;
                doc.ContaCorrenteDebito = agenciaDebito.PadLeft(6, '0').Substring(0, 6) +
                                          contaCorrenteDebito.PadLeft(6, '0').Substring(0, 6);
                doc.NumeroDocumento = agenciaDebito.PadLeft(6, '0').Substring(0, 6) +
                                      contaCorrenteDebito.PadLeft(6, '0').Substring(0, 6);
            }

            // These identifiers run after the block above and take precedence over it. The CNAB240
            // debit layout uses only the bank's client identification. Other debit layouts also
            // let the company's client identification replace NumeroDocumento.
            if (LayoutDeCobranca.Equals(LayoutDebitoCcCnab240))
            {
                if (!string.IsNullOrEmpty(documentoCobranca.ContaCorrenteSacado?.IdentificacaoClienteBanco))
                {
                    doc.ContaCorrenteDebito = documentoCobranca.ContaCorrenteSacado?.IdentificacaoClienteBanco;
                }
            }
            else
            {
                if (!string.IsNullOrEmpty(documentoCobranca.ContaCorrenteSacado?.IdentificacaoClienteEmpresa))
                {
                    doc.NumeroDocumento = documentoCobranca.ContaCorrenteSacado?.IdentificacaoClienteEmpresa;
                }

                if (!string.IsNullOrEmpty(documentoCobranca.ContaCorrenteSacado?.IdentificacaoClienteBanco))
                {
                    doc.ContaCorrenteDebito = documentoCobranca.ContaCorrenteSacado?.IdentificacaoClienteBanco;
                }
            }
        }

        /// <summary>
        /// Maps up to three early-payment discounts onto the component document. Messages are
        /// looked up by Codigo (1, 2, 3), not by position. The sort by Ordem only decides which
        /// message wins when several share a Codigo.
        /// </summary>
        private void DescontoAntecipadoAtivo(DocumentoCobranca documentoCobranca, IDocumentoCobranca doc)
        {
            var tipoDestino = new List<DestinoMensagenEnum>
            {
                DestinoMensagenEnum.PagandoPorMeldeVel,
                DestinoMensagenEnum.PagandoPorComprovanteMeldeVel
            };
            var mensagensDeDescontoAntecipado = documentoCobranca.Mensagens
                .Where(m => m.TipoEnum == TipoMensagemEnum.DescontoAntecipado &&
                            tipoDestino.Contains(m.DestinoEnum)).OrderBy(x => x.Ordem).ToList();
            if (!mensagensDeDescontoAntecipado.Any()) return;
            var descontoAntecipado1 = mensagensDeDescontoAntecipado.FirstOrDefault(d => d.Codigo == 1);
            if (descontoAntecipado1 != null)
            {
                // CodigoInstrucao is compared as an int with PercentoAteDataTitulo. On a match the
                // value is a percentage; any other code is treated as a fixed amount.
                if (descontoAntecipado1.CodigoInstrucao
                        .To<int>() == TipoDescontoGenericoEnum.PercentoAteDataTitulo.To<int>())
                {
                    doc.PercentualDesconto = descontoAntecipado1.Valor.To<double>();
                }
                else
                {
                    doc.ValorDesconto = descontoAntecipado1.Valor.To<double>();
                }

                doc.DataLimiteDesconto = descontoAntecipado1.Data.ToString("dd/MM/yyyy");
            }

            // With a single discount message, the second and third discounts are never looked at,
            // even if that message carries Codigo 2 or 3.
            if (mensagensDeDescontoAntecipado.Count <= 1) return;
            var descontoAntecipado2 = mensagensDeDescontoAntecipado.FirstOrDefault(d => d.Codigo == 2);
            if (descontoAntecipado2 != null)
            {
                // The component document has fields only for the first discount. Discounts 2 and 3
                // go into MeusDados as name/value pairs: the value uses the "N2" format of the
                // current culture and the date is dd/MM/yyyy.
                var meusDados1 = doc.MeusDados.Add;
                meusDados1.Nome = "CodigoDesconto2";
                meusDados1.Valor = descontoAntecipado2.CodigoInstrucao;
                var meusDados2 = doc.MeusDados.Add;
                meusDados2.Nome = "ValorDesconto2";
                meusDados2.Valor = descontoAntecipado2.Valor.ToString("N2");
                var meusDados3 = doc.MeusDados.Add;
                meusDados3.Nome = "DataLimiteDesconto2";
                meusDados3.Valor = descontoAntecipado2.Data.ToString("dd/MM/yyyy");
            }

            var descontoAntecipado3 = mensagensDeDescontoAntecipado.FirstOrDefault(d => d.Codigo == 3);
            if (descontoAntecipado3 == null) return;
            var meusDadosC1 = doc.MeusDados.Add;
            meusDadosC1.Nome = "CodigoDesconto3";
            meusDadosC1.Valor = descontoAntecipado3.CodigoInstrucao;
            var meusDadosC2 = doc.MeusDados.Add;
            meusDadosC2.Nome = "ValorDesconto3";
            meusDadosC2.Valor = descontoAntecipado3.Valor.ToString("N2");
            var meusDadosC3 = doc.MeusDados.Add;
            meusDadosC3.Nome = "DataLimiteDesconto3";
            meusDadosC3.Valor = descontoAntecipado3.Data.ToString("dd/MM/yyyy");
        }

        /// <summary>
        /// Joins the address parts with accents removed, then trims the ends. Type "Rua", street
        /// "Flores", number "10" and an empty complement give "Rua Flores, 10 -", because Trim
        /// drops only the trailing space, not the dash.
        /// </summary>
        private string FormataEnderecoComTipoRuaNumeroComplemento(IEntidadeBancaria sacado)
        {
            return (sacado.TipoDeEndereco.NoAccents() + " " +
                    sacado.Endereco.NoAccents() + ", " +
                    sacado.NumeroDoEndereco.NoAccents() + " - " +
                    sacado.ComplementoDoEndereco.NoAccents()).Trim();
        }

        /// <summary>
        /// Converts and updates the documents, stages the images once, then builds one PDF per
        /// account document. The result maps each source document to its stream.
        /// </summary>
        public Dictionary<DocumentoCobranca, MemoryStream> ObterBoletoParaImpressao(
            List<DocumentoCobranca> documentosCobranca)
        {
            var documentosConvertidos = new Dictionary<DocumentoCobranca, MemoryStream>();
            ConverteDocumentosDeCobranca(documentosCobranca);
            AtualizaDocumentosDeCobranca(documentosCobranca);
            var caminhoDasImagens = ObterCaminhoDasImagens();
            // Documents are paired by index: position i in ContaCorrente.DocumentosCobranca must
            // match documentosCobranca[i]. If the account holds more documents than the list, the
            // indexer throws.
            var totalDeDocumentosDeCobranca = ContaCorrente.DocumentosCobranca.Count;
            for (var i = 0; i < totalDeDocumentosDeCobranca; i++)
            {
                var htmlDoBoleto = ObterHtmlDoBoleto(ContaCorrente, i);
                var streamConvertido = ConverteHtmlEmPdfStream(htmlDoBoleto, caminhoDasImagens);
                // Dictionary.Add throws ArgumentException when the list holds a key equal to one
                // already added.
                documentosConvertidos.Add(documentosCobranca[i], streamConvertido);
            }

            return documentosConvertidos;
        }

        /// <summary>
        /// Wraps the boleto body in a fixed HTML page that has a title, UTF-8 meta and styles for
        /// the barcode bar images (img.w and img.n). It then rewrites image paths and renders the
        /// result.
        /// </summary>
        private MemoryStream ConverteHtmlEmPdfStream(string htmlDoBolato, string caminhoDasImagens)
        {
            var imagemConvertida = htmlDoBolato;
            imagemConvertida = "\r\n                <html style=\"page-break-before: always; page-break-after: always;\">\r\n                   <head>\r\n                <base href=\"\">\r\n                <basefont face=\"Times New Roman\" size=1 color=black></basefont>\r\n                <title>Boleto de Cobrança</title>\r\n                <meta http-equiv='Content-Type' content=\"text/html; charset=utf-8\">                \r\n                <style>\r\n                img.w { width: 3;  height: 50; }\r\n                img.n { width: 1;  height: 50; }\r\n                table.qp { page-break-after: never }\r\n                \r\n                  </style>\r\n                </head>\r\n                <body>" +
                               imagemConvertida + "</body></html>";
            // Every src=" gets the image folder prepended as raw text. Image names therefore
            // resolve inside the staging folder, and the folder string must end with a path
            // separator for the names to join correctly.
            imagemConvertida = imagemConvertida.Replace("src=\"", "src=\"" + caminhoDasImagens);
            return ConverteHtmlEmPdf(imagemConvertida);
        }

        /// <summary>
        /// Picks the image folder and copies the logo and campaign image into it.
        /// UsarImagemBancoCustomizada selects the folder extracted from
        /// ArquivoImagemCustomizadaBanco; otherwise the default folder is used. A copy is skipped
        /// when VerificaSeOsArquivosSaoIguais reports that the source and the target are the same.
        /// </summary>
        private string ObterCaminhoDasImagens()
        {
            var caminhoDasImagens = UsarImagemBancoCustomizada
                ? _todasAsImagensCobranca.ExtrairImagensCustomizadasERetornarCaminho(
                    ArquivoImagemCustomizadaBanco)
                : _todasAsImagensCobranca.ObterCaminhoDasImagens();
            if (ArquivoLogotipo.VerificaSeOArquivoExiste())
            {
                var nomeArquivoTemporarioDaImagem = new FileInfo(ArquivoLogotipo).Name;
                var caminhoTemporarioDaImagemComArquivo =
                    Path.Combine(caminhoDasImagens, nomeArquivoTemporarioDaImagem);
                if (!ArquivoLogotipo.VerificaSeOsArquivosSaoIguais(caminhoTemporarioDaImagemComArquivo))
                    File.Copy(ArquivoLogotipo, caminhoTemporarioDaImagemComArquivo, true);
            }
            if (ImagemCampanha.Arquivo.VerificaSeOArquivoExiste())
            {
                var nomeArquivoImagem = new FileInfo(ImagemCampanha.Arquivo).Name;
                var caminhoImgesComArquivo = Path.Combine(caminhoDasImagens, nomeArquivoImagem);
                if (!ImagemCampanha.Arquivo.VerificaSeOsArquivosSaoIguais(caminhoImgesComArquivo))
                    File.Copy(ImagemCampanha.Arquivo, caminhoImgesComArquivo, true);
            }

            return caminhoDasImagens;
        }

        /// <summary>
        /// Renders the HTML with NReco's HtmlToPdfConverter on an A4 page, 210 by 297 mm. The top
        /// and bottom margins are 0, left 5 and right 9, with zoom 2. A full garbage collection is
        /// forced after each document is rendered.
        /// </summary>
        private MemoryStream ConverteHtmlEmPdf(string htmlString)
        {
            var htmlToPdf =
                new HtmlToPdfConverter
                {
                    Size = PageSize.A4,
                    PageWidth = 210,
                    PageHeight = 297,
                    Margins =
                    {
                        Top = 0,
                        Bottom = 0,
                        Left = 5,
                        Right = 9
                    },
                    Zoom = 2
                };
            var streamConvertido = new MemoryStream();
            htmlToPdf.GeneratePdf(htmlString, null, streamConvertido);
            GC.Collect();
            return streamConvertido;
        }

        /// <summary>
        /// Generates the boleto HTML for one account document and applies bank and beneficiary
        /// edits. The layout name with "Impressao" appended is first assigned to the account's
        /// email layout setting, and that assignment stays on the account after this call.
        /// </summary>
        private string ObterHtmlDoBoleto(IContaCorrente conta, int indice)
        {
            conta.PadroesBoleto.PadroesBoletoEmail.LayoutBoletoEmail =
                conta.PadroesBoleto.PadroesBoletoImpresso.LayoutBoleto + "Impressao";
            var boletoHtml = conta.get_GeraHTMLBoleto(indice);
            var documentoBanco = conta.DocumentosCobranca[indice];
            // Where EhBancoItau matches, the "Ficha de Compensação" label is removed wherever it
            // appears. It is then placed once, in bold, just above "Autenticação Mecânica".
            if (EhBancoItau(conta.NumeroBanco))
            {
                boletoHtml = boletoHtml.Replace("Ficha de Compensação", "");
                boletoHtml = boletoHtml.Replace("Autenticação Mecânica",
                    "<font face=\"Times New Roman\" size=1><b>Ficha de Compensação</b></font><br>Autenticação Mecânica</font>");
            }

            if (EhBancoDycoval(conta.NumeroBanco))
            {
                boletoHtml = AtualizaAgenciaCodigoBeneficiarioBoletoBancoDycoval(boletoHtml);
            }

            if (EhBancoAbc(conta.NumeroBanco) && conta.CodigoCarteira.Equals(_carteira121))
            {
                boletoHtml = AtualizaBoletoHtmlBancoAbcCaterira121ParaCarteira110(boletoHtml);
            }

            // Where EhBancoCaixa matches, the HTML leaves here, so none of the Santander or
            // beneficiary changes below apply.
            if (EhBancoCaixa(conta.NumeroBanco))
            {
                return boletoHtml;
            }

            if (EhBancoSantander(conta.NumeroBanco))
                boletoHtml = AtualizarDadoBoletoBancoSantander(boletoHtml);

            // Without Banco do Brasil, Ixmevik via Bradesco, a Ixmevik correspondent or a
            // beneficiary override, the HTML is returned as generated. The checks below run in
            // order, and the first match wins.
            if (!EhBancoDoBrasil(conta.NumeroBanco) && !EhIxmevikBankCorrespondenteBradesco(conta.NumeroBanco) &&
                CorrespondenteBancarioEnum != CorrespondenteBancarioEnum.IxmevikBank &&
                !AlterarBeneficiarioBoleto) return boletoHtml;
            if (EhBancoItau(conta.NumeroBanco) &&
                CorrespondenteBancarioEnum == CorrespondenteBancarioEnum.IxmevikBank &&
                AlterarBeneficiarioBoleto) return AtualizarBeneficirioDycovalCorrespondenteItau(boletoHtml);

            if (!EhBancoDoBrasil(conta.NumeroBanco) &&
                !EhIxmevikBankCorrespondenteBradesco(conta.NumeroBanco) &&
                AlterarBeneficiarioBoleto &&
                CorrespondenteBancarioEnum != CorrespondenteBancarioEnum.Nenhum &&
                CorrespondenteBancarioEnum != CorrespondenteBancarioEnum.BancoPaulista &&
                !string.IsNullOrEmpty(IdentificacaoBeneficiarioBoleto)) return
                AtualizaBeneficiarioDoBoletoParaOutrosBancoCorrespondente(conta, boletoHtml);

            if (EhBancoDoBrasil(conta.NumeroBanco)) return
                AtualizaPagadorDoBoletoDoBancoDoBrasil(documentoBanco, boletoHtml, conta);

            if (EhIxmevikBankCorrespondenteBradesco(conta.NumeroBanco) && AlterarBeneficiarioBoleto) return
                AtualizaBeneficiarioDoBoletoParaBancoIxmevik(boletoHtml);

            if (CorrespondenteBancarioEnum == CorrespondenteBancarioEnum.BancoPaulista &&
                AlterarBeneficiarioBoleto) return
                AtualizaBeneficiarioDoBoletoParaBancoPaulista(boletoHtml);
            return boletoHtml;
        }

    }
}
