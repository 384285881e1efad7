/*
 * Fills a DocumentoCobranca with the recipient address, campaign image, a custom HTML table,
 * invoice entries and statement text, using the contract, the local company and the
 * BoletoDeCobranca. Most methods first test a contract, company or bank flag and return unchanged
 * when their feature does not apply. Lookups go through repository fields of the class, and the
 * correspondent-bank checks all lead into PreencherDadosNfeSeNecessario, which picks one invoice
 * source from the company flags. BoletosComComentarios and VerificaNumeroDeNota both rewrite
 * Demonstrativo, so the order in which they run changes the final text.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Text;
using MeldeVel.Dominio.CobrancaBancaria.ContratrosBancario;
using MeldeVel.Dominio.CobrancaBancaria.Empresa;
using MeldeVel.Dominio.Parceiros;
using MeldeVel.Dominio.Sbo.Documentos;
using MeldeVel.Dominio.Sbo.TaxOne;
using MeldeVel.Dominio.Sbo.TaxOne.NfeTerceiro;
using MeldeVel.Infra.Arquivos.CobrancaBancaria;
using MeldeVel.Infra.Tipos.Extensoes;

namespace MeldeVel.Dominio.CobrancaBancaria.BoletosCobranca
{
    public partial class ServicoDeBoletoDeCobranca
    {
        /// <summary>
        /// Sets the recipient address for the payer receipt. Nothing changes for manual accounting
        /// entries, or when no address record is found for the document. In that case the
        /// contract's tag settings are not copied either, so the document keeps its earlier values.
        /// </summary>
        private void AtualizaEnderecoDeDestinatarioNoPagadorDoBoleto(
            ContratoBancario contrato,
            DocumentoCobranca documentoDeCobranca,
            EmpresaLocal empresaLocal,
            BoletoDeCobranca boletoDeCobranca)
        {
            if (boletoDeCobranca.TipoDeDocumentoEnum == TipoDeDocumentoDeBoletoEnum.LancamentoContabilManual) return;
            // The boleto's document id and type form the key for the address lookup.
            var idDoDocumento = new IdDoDocumento()
            {
                DocumentoId = boletoDeCobranca.DocumentoId,
                TipoDoDocumento = boletoDeCobranca.TipoDeDocumento
            };

            var documentoComEnderecoDestinatario = _todosOsDocumentoDoSapEnderecoDestinatario.ObterPor(empresaLocal,
                idDoDocumento);

            if (documentoComEnderecoDestinatario == null)
                return;

            // The tag settings are copied together with the address, so the layout receives both
            // or neither.
            documentoDeCobranca.UsarTagDestinatarioReciboPagador = contrato.UsarTagDestinatarioReciboPagador;
            documentoDeCobranca.TagParaEnderecoDestinatario = contrato.TagParaEnderecoDestinatario;

            documentoDeCobranca.EnderecoDestinatarioReciboPagador =
                FormatarEnderecoDestinatario(empresaLocal, documentoComEnderecoDestinatario);
        }

        /// <summary>
        /// Builds an HTML fragment that starts with a &lt;br&gt;, followed by the street line, then
        /// the neighbourhood, city, state and "CEP: " plus the postal code. Each part after the
        /// neighbourhood is preceded by " - ".
        /// </summary>
        private string FormatarEnderecoDestinatario(EmpresaLocal empresaLocal,
            DocumentoDoSapEnderecoDestinatario documentoComEnderecoDestinatario)
        {
            var enderecoDestinatario = "<br>" +
                                       FormataEnderecoComTipoRuaNumeroComplemento(documentoComEnderecoDestinatario);
            // Looks up the city name by code in the company's database. When the lookup or its
            // Nome is null, the name stored on the address record is used instead.
            var nomeDoMunicipio = _todosOsMunicipios
                .ObterPor(documentoComEnderecoDestinatario.CodMunicipio, empresaLocal.BancoDeDados)?.Nome ??
                                  documentoComEnderecoDestinatario.Municipio;
            // Only the neighbourhood, and the street parts above, pass through NoAccents. City,
            // state and CEP are appended as stored.
            enderecoDestinatario += documentoComEnderecoDestinatario.Bairro.NoAccents();
            enderecoDestinatario += " - " + nomeDoMunicipio;
            enderecoDestinatario += " - " + documentoComEnderecoDestinatario.Estado;
            enderecoDestinatario += " - CEP: " + documentoComEnderecoDestinatario.Cep;
            return enderecoDestinatario;
        }

        /// <summary>
        /// Joins type, street, number and complement as "type street, number - complement" and
        /// trims the ends. Example: "Rua", "Flores", "10", "Sala 2" gives "Rua Flores, 10 - Sala
        /// 2". With an empty complement, trimming removes the trailing space and leaves "Rua
        /// Flores, 10 -".
        /// </summary>
        private string FormataEnderecoComTipoRuaNumeroComplemento(
            DocumentoDoSapEnderecoDestinatario enderecoDestinatarios)
        {
            var enderecoFormatado =
                (enderecoDestinatarios.TipoEndereco.NoAccents() + " " +
                 enderecoDestinatarios.Logradouro.NoAccents() + ", " +
                 enderecoDestinatarios.Numero.NoAccents() + " - " +
                 enderecoDestinatarios.Complemento.NoAccents()).Trim();
            return enderecoFormatado;
        }
        /// <summary>
        /// Each call replaces the document's campaign image with a new Imagem built from the
        /// contract's path, height and width. It does not check whether a path is set.
        /// </summary>
        private void AtribuirImagemDeCampanha(ContratoBancario contrato, DocumentoCobranca documentoCobranca)
        {
            documentoCobranca.ImagemCampanha = new Infra.Arquivos.CobrancaBancaria.Imagem
            {
                Arquivo = contrato.DiretorioImagemCampanha,
                Altura = contrato.ImagemCampanhaAltura,
                Largura = contrato.ImagemCampanhaLargura,
            };
        }

        /// <summary>
        /// Builds HTML table rows for layouts whose name contains "Personalizado". It converts the
        /// layout query's old field templates, fills the query parameters from the boleto's field
        /// values, runs the query and renders the result. TabelaCustomizada is left untouched when
        /// the layout does not match, the query is empty or execution returns null.
        /// </summary>
        private void MontarTabelaHtmlParaLayoutDeBoleto(ContratoBancario contrato, DocumentoCobranca documentoCobranca,
            BoletoDeCobranca boletoDeCobranca, EmpresaLocal empresaLocal)
        {
            if (!contrato.LayoutDoBoleto.Contains("Personalizado")) return;

            var queryDoLayout = contrato.ContratoLayout.Query;
            if (string.IsNullOrEmpty(queryDoLayout)) return;

            // The old-style templates are converted first, and the parameters are then read from
            // the converted text. Reversing these two steps would search the unconverted query for
            // parameter names.
            var query = _todasAsTemplateDeString.ObterConversaoDeTemplateDeCamposAntigos(queryDoLayout, null);

            var parametrosDaQuery = _todasAsTemplateDeString.ObterParametrosDaQuery(query);

            // Map from field name to value for this boleto. Its keys are matched against the
            // parameter names found in the query.
            var camposDoBoletoEValor = _todosOsBoletosDeCobranca
                .ObterCamposDoBoletoEValor(boletoDeCobranca, empresaLocal, false);

            var parametrosString = new Dictionary<string, object>();

            if (parametrosDaQuery != null)
            {
                // The first column of each row holds a parameter name. A parameter whose boleto
                // value is null is skipped and never added to the dictionary.
                foreach (DataRow row in parametrosDaQuery.Rows)
                {
                    var hash = row[0];
                    var key = camposDoBoletoEValor[hash.ToString()];
                    if (key == null) continue;
                    // A document type enum is turned into its integer, so the query receives a
                    // number rather than the member name.
                    var valorDoParametro = key.GetType() == typeof(TipoDeDocumentoDeBoletoEnum)
                        ? ((TipoDeDocumentoDeBoletoEnum)key).To<int>()
                        : key;
                    // Dictionary.Add throws if the same parameter name appears twice in the
                    // parameter table.
                    parametrosString.Add(hash.ToString(), valorDoParametro);
                }
            }

            // Produces the final SQL text by placing the collected values into the converted
            // template.
            var queryTratada = _todasAsTemplateDeString.ObterTemplateDaString(parametrosString, query);

            System.Data.DataTable queryDados;
            // Any execution error is rethrown as a plain Exception. Its message carries the
            // original error text and the full substituted query, so the SQL that failed shows up
            // in the error.
            try
            {
                queryDados = _todasAsExecucaoDeQuery.ObterExecucaoDeQuery(queryTratada);
            }
            catch (Exception e)
            {
                throw new Exception("Erro [" + e.Message + "] na execução da Query [" + queryTratada + "]");
            }

            if (queryDados == null)
                return;

            var strTabelaCustomizada = new StringBuilder();
            strTabelaCustomizada.Append("");


            // Rows are appended to this builder in place, and the same builder is then stored on
            // the document.
            ObterStringParaTabelaCustomizada(queryDados, strTabelaCustomizada);

            documentoCobranca.TabelaCustomizada = strTabelaCustomizada;
        }

        /// <summary>
        /// Renders each row as &lt;tr&gt; and each column as &lt;td&gt; in a small font, without an
        /// enclosing &lt;table&gt;. Decimals use two places with group separators in the current
        /// culture, DateTime uses dd/MM/yyyy, and string and int values are written as they are.
        /// Any other type, DBNull included, leaves the cell empty.
        /// </summary>
        private void ObterStringParaTabelaCustomizada(System.Data.DataTable queryDados,
            StringBuilder strTabelaCustomizada)
        {
            // An empty result leaves the builder exactly as it was passed in.
            if (queryDados.Rows.Count == 0)
                return;


            foreach (DataRow dtRow in queryDados.Rows)
            {
                strTabelaCustomizada.Append("<tr>");
                foreach (var o in dtRow.ItemArray)
                {
                    strTabelaCustomizada.Append("<td><font small size=1px>");
                    var items = o;
                    // These are separate ifs, but a value matches at most one of the types, so
                    // each cell gets at most one append.
                    if (items is decimal)
                        strTabelaCustomizada.Append(String.Format("{0:N2}", items));
                    if (items is DateTime)
                        strTabelaCustomizada.Append(String.Format("{0:dd/MM/yyyy}", items));
                    if (items is string)
                        strTabelaCustomizada.Append(String.Format("{0}", items));
                    if (items is int)
                        strTabelaCustomizada.Append(String.Format("{0}", items));
                    strTabelaCustomizada.Append("</font></td>");
                }

                strTabelaCustomizada.Append("</tr>");
            }
        }

        /// <summary>
        /// Adds invoice data only when the contract service reports that this bank and contract are
        /// the correspondent case checked here. Otherwise the document is left unchanged.
        /// </summary>
        private void AtribuirDadosDoDocumentoParaOBancoParaSaCorrespondenteBradesco(IContaCorrenteCobranca contaCorrente,
            ContratoBancario contrato,
            BoletoDeCobranca boletoDeCobranca, EmpresaLocal empresaLocal, DocumentoCobranca documentoDeCobranca)
        {
            var ehBancoParaSaCorrespondenteBradesco =
                _servicoDeContratoBancario.EhBancoParaSaBancoCorrespondenteBradesco(contaCorrente.Banco, contrato);

            if (!ehBancoParaSaCorrespondenteBradesco) return;

            PreencherDadosNfeSeNecessario(boletoDeCobranca, empresaLocal, documentoDeCobranca);
        }

        /// <summary>
        /// Same flow as the method above, gated by a different correspondent check.
        /// </summary>
        private void AtribuirDadosDoDocumentoParaObmelorBancoCorrespondenteBradesco(
            IContaCorrenteCobranca contaCorrente,
            ContratoBancario contrato,
            BoletoDeCobranca boletoDeCobranca,
            EmpresaLocal empresaLocal,
            DocumentoCobranca documentoDeCobranca)
        {
            var ehObmelorBancoCorrespondenteBradesco =
                _servicoDeContratoBancario.EhObmelorBancoCorrespondenteBradesco(contaCorrente.Banco, contrato);

            if (!ehObmelorBancoCorrespondenteBradesco) return;

            PreencherDadosNfeSeNecessario(boletoDeCobranca, empresaLocal, documentoDeCobranca);
        }
        /// <summary>
        /// Same flow, gated by the check EhLsInterBankCorrespondenteBradesco.
        /// </summary>
        private void AtribuirDadosDoDocumentoParaLsInterBancoCorrespondenteBradesco(IContaCorrenteCobranca contaCorrente,
            ContratoBancario contrato,
            BoletoDeCobranca boletoDeCobranca,
            EmpresaLocal empresaLocal, DocumentoCobranca documentoDeCobranca)
        {
            var ehObmelorBancoCorrespondenteBradesco =
                _servicoDeContratoBancario.EhLsInterBankCorrespondenteBradesco(contaCorrente.Banco, contrato);

            if (!ehObmelorBancoCorrespondenteBradesco) return;

            PreencherDadosNfeSeNecessario(boletoDeCobranca, empresaLocal, documentoDeCobranca);
        }

        /// <summary>
        /// Same flow, gated by the check EhFdicCorrespondenteBradesco.
        /// </summary>
        private void AtribuirDadosDoDocumentoParaFdicCorrespondenteBradesco(IContaCorrenteCobranca contaCorrente,
            ContratoBancario contrato,
            BoletoDeCobranca boletoDeCobranca,
            EmpresaLocal empresaLocal, DocumentoCobranca documentoDeCobranca)
        {
            var ehFdciCorrespondenteBradesco =
                _servicoDeContratoBancario.EhFdicCorrespondenteBradesco(contaCorrente.Banco, contrato);

            if (!ehFdciCorrespondenteBradesco) return;

            PreencherDadosNfeSeNecessario(boletoDeCobranca, empresaLocal, documentoDeCobranca);
        }

        /// <summary>
        /// Maps a status id to an action code. The result is "01" when the id casts to Autorizado
        /// and "02" for every other value, including ids that match no enum member.
        /// </summary>
        private string ObterStatusNfeInvoice(int statusId)
        {
            const string acaoRemessaEntadaCadastrar = "01";
            const string acaoAlterar = "02";

            switch ((TaxOneDocumentoStatusEnum)statusId)
            {
                case TaxOneDocumentoStatusEnum.Autorizado:
                    return acaoRemessaEntadaCadastrar;
                default:
                    return acaoAlterar;
            }
        }

        /// <summary>
        /// For this correspondent case, adds a phone field, then invoice data, and, outside
        /// remittance runs, a bank-use code field. The phone field is added only when the partner
        /// is non-null and Telefone1 is non-empty.
        /// </summary>
        private void AtribuirDadosDoDocumentoParaSifraCorrespondenteBradesco(IContaCorrenteCobranca contaCorrente,
            ContratoBancario contrato,
            BoletoDeCobranca boletoDeCobranca,
            EmpresaLocal empresaLocal,
            DocumentoCobranca documentoDeCobranca, bool ehRemessa, Parceiro parceiro)
        {
            var ehSifraCorrespondenteBradesco =
                _servicoDeContratoBancario.EhSifraCorrespondenteBradesco(contaCorrente.Banco, contrato);

            if (!ehSifraCorrespondenteBradesco) return;

            if (!string.IsNullOrEmpty(parceiro?.Telefone1))
            {
                // Telefone2 is appended directly to Telefone1 with no separator, and the combined
                // text goes through MaxLength(25) before NoSimbols and NoAccents.
                var meuCampo = new MeusCampos()
                {
                    Nome = "Telefone1",
                    Valor =
                        (parceiro.Telefone1 + parceiro.Telefone2)
                        .MaxLength(25)
                        .NoSimbols().NoAccents()
                };
                documentoDeCobranca.MeusCampos.Add(meuCampo);
            }

            PreencherDadosNfeSeNecessario(boletoDeCobranca, empresaLocal, documentoDeCobranca);

            // Remittance runs stop here, so CodigoUsoBanco is added only when ehRemessa is false.
            if (ehRemessa) return;

            var campoUsoBanco = new MeusCampos()
            {
                Nome = "CodigoUsoBanco",
                Valor = contrato.CodigoUsoDoBanco
            };
            ObterValorEspacoEmHtml(campoUsoBanco);
            documentoDeCobranca.MeusCampos.Add(campoUsoBanco);
        }

        /// <summary>
        /// Adds at most one invoice entry to the document. The source is chosen from the company
        /// flags: tax NF-e first, then tax NFS-e, and third-party software only when neither tax
        /// flag is set. With no flag set, the method returns without changes.
        /// </summary>
        private void PreencherDadosNfeSeNecessario(BoletoDeCobranca boletoDeCobranca, EmpresaLocal empresaLocal,
            DocumentoCobranca documentoDeCobranca)
        {
            var deveRetornarPorNaoTerUmaFormaDePegarDadosParaNfe = !empresaLocal.UsaTaxNfse
                                                                   && !empresaLocal.UsaTaxNfe
                                                                   && !empresaLocal.UsarNfeTerceiro;
            if (deveRetornarPorNaoTerUmaFormaDePegarDadosParaNfe) return;

            // The tax flags take precedence. When either one is set, UsarNfeTerceiro is ignored
            // even if it is also true.
            if (empresaLocal.UsaTaxNfe || empresaLocal.UsaTaxNfse)
            {
                if (empresaLocal.UsaTaxNfe)
                {
                    var invoiceProcesso =
                        _todasAsInvoiceProcesso.ObterPor(empresaLocal, boletoDeCobranca.TipoDeDocumento,
                            boletoDeCobranca.DocumentoId);

                    // A found NF-e is added to NotasFiscais and ends the method. The NFS-e lookup
                    // below therefore runs only when UsaTaxNfe is off or no NF-e exists.
                    if (invoiceProcesso != null)
                    {
                        const string acaoRemessaEntadaCadastrar = "01";

                        // Ordem numbers entries from 1 within their target list. For example, a
                        // list that already holds two entries gives the new one Ordem 3.
                        var notaFiscalInvoice = new Infra.Arquivos.NotasFiscais.NotaFiscal
                        {
                            Ordem = documentoDeCobranca.NotasFiscais.Count + 1,
                            DataEmissao = invoiceProcesso.DataEmissao,
                            Numero = invoiceProcesso.NumeroSerial,
                            Chave = invoiceProcesso.ChaveNfe,
                            ValorNota = invoiceProcesso.ValorTotal,
                            StatusNota = ObterStatusNfeInvoice(invoiceProcesso.Status),
                            TipoEmissao = acaoRemessaEntadaCadastrar
                        };
                        documentoDeCobranca.NotasFiscais.Add(notaFiscalInvoice);
                        return;
                    }
                }

                if (empresaLocal.UsaTaxNfse)
                {
                    var taxOneDocumento =
                        _todosOsTaxOneDocumento.ObterPor(empresaLocal, boletoDeCobranca.TipoDeDocumento,
                            boletoDeCobranca.DocumentoId);

                    if (taxOneDocumento != null)
                    {
                        const string acaoRemessaEntadaCadastrar = "01";

                        // NFS-e entries go into NotasFiscaisNfse, whose Ordem count is independent
                        // of NotasFiscais.
                        var notaFiscalNfse = new Infra.Arquivos.NotasFiscais.NotaFiscal
                        {
                            Ordem = documentoDeCobranca.NotasFiscaisNfse.Count + 1,
                            DataEmissao = taxOneDocumento.DataDeEmissao,
                            Numero = taxOneDocumento.SerialNfSe,
                            Chave = taxOneDocumento.ChaveNfe,
                            ValorNota = taxOneDocumento.ValorServico,
                            StatusNota = ObterStatusNfeInvoice(taxOneDocumento.StatusId),
                            TipoEmissao = acaoRemessaEntadaCadastrar
                        };
                        documentoDeCobranca.NotasFiscaisNfse.Add(notaFiscalNfse);
                    }
                }
            }
            else if (empresaLocal.UsarNfeTerceiro)
            {
                const string acaoRemessaEntadaCadastrar = "01";

                NfeTerceiro nfeTerceiro = null;

                // NaoInformado, and any enum value without a case here, leave nfeTerceiro null, so
                // the method returns below without adding an entry.
                switch (empresaLocal.SoftwareTerceiroNfeEnum)
                {
                    case TipoSoftwareTerceiroNfeEnum.NaoInformado:
                        break;
                    case TipoSoftwareTerceiroNfeEnum.SoftwareTerceiroT1:
                        nfeTerceiro = _todasAsNfesSkil.ObterPor(empresaLocal, new IdDoDocumento
                        {
                            DocumentoId = boletoDeCobranca.DocumentoId,
                            TipoDoDocumento = boletoDeCobranca.TipoDeDocumento
                        });
                        break;
                    // This option tries the NF-e source first and queries the NFS-e source only
                    // when no NF-e is found.
                    case TipoSoftwareTerceiroNfeEnum.SoftwareTerceiroB1PlusNFeNfse:
                        nfeTerceiro = _todasAsNfeB1Plus.ObterPor(empresaLocal, new IdDoDocumento
                        {
                            DocumentoId = boletoDeCobranca.DocumentoId,
                            TipoDoDocumento = boletoDeCobranca.TipoDeDocumento
                        });

                        if (nfeTerceiro == null)
                        {
                            var nfseTerceiro =
                                _todasAsNfseB1Plus.ObterPor(empresaLocal, new IdDoDocumento
                                    {
                                        DocumentoId = boletoDeCobranca.DocumentoId,
                                        TipoDoDocumento = boletoDeCobranca.TipoDeDocumento
                                    }
                                );

                            // A found NFS-e goes into NotasFiscaisNfse and ends the method.
                            // StatusNota is not set, and no key check is applied, unlike the NF-e
                            // path below.
                            if (nfseTerceiro != null)
                            {
                                var notaFiscalB1Plus = new Infra.Arquivos.NotasFiscais.NotaFiscal()
                                {
                                    Ordem = documentoDeCobranca.NotasFiscaisNfse.Count + 1,
                                    DataEmissao = nfseTerceiro.DataEmissao,
                                    Numero = nfseTerceiro.Numero,
                                    Chave = nfseTerceiro.Chave,
                                    ValorNota = nfseTerceiro.ValorNota,
                                    TipoEmissao = acaoRemessaEntadaCadastrar,
                                };
                                documentoDeCobranca.NotasFiscaisNfse.Add(notaFiscalB1Plus);
                                return;
                            }
                        }
                        break;

                    case TipoSoftwareTerceiroNfeEnum.SoftwareTerceiroB1PlusNFe:
                        nfeTerceiro = _todasAsNfeB1Plus.ObterPor(empresaLocal, new IdDoDocumento
                        {
                            DocumentoId = boletoDeCobranca.DocumentoId,
                            TipoDoDocumento = boletoDeCobranca.TipoDeDocumento
                        });
                        break;
                }

                // A third-party NF-e is added only when a record exists and its key is non-empty.
                if (nfeTerceiro == null) return;
                if (String.IsNullOrEmpty(nfeTerceiro.Chave)) return;

                var notaFiscal = new Infra.Arquivos.NotasFiscais.NotaFiscal()
                {
                    Ordem = documentoDeCobranca.NotasFiscais.Count + 1, DataEmissao = nfeTerceiro.DataEmissao,
                    Numero = nfeTerceiro.Numero,
                    Chave = nfeTerceiro.Chave,
                    ValorNota = nfeTerceiro.ValorNota, TipoEmissao = acaoRemessaEntadaCadastrar
                };
                documentoDeCobranca.NotasFiscais.Add(notaFiscal);
            }
        }

        /// <summary>
        /// Appends the boleto's observations to the statement text when the contract copies note
        /// observations or the boleto is a service invoice. Underscores in both parts become
        /// spaces, the parts are joined by a newline, and accents are removed from the whole
        /// result. Example: "Ref_1" and "Obs_A" give "Ref 1\nObs A". A null part joins as empty
        /// text, so a null statement gives a leading newline.
        /// </summary>
        private void BoletosComComentarios(ContratoBancario contrato, BoletoDeCobranca boletoDeCobranca,
            DocumentoCobranca documentoDeCobranca)
        {
            if (!contrato.CopiarObservacaoDaNotaParaBoleto && !boletoDeCobranca.EhNotaFiscalTipoServico) return;

            string UNDER = " ";
            var newDemomsDocCobranca = documentoDeCobranca.Demonstrativo?.Replace("_", UNDER);
            var newObservacoesBoletoDeCobranca = boletoDeCobranca.Observacoes?.Replace("_", UNDER);
            var demonstrativoAgrupado =
                (newDemomsDocCobranca + "\n" + newObservacoesBoletoDeCobranca);
            documentoDeCobranca.Demonstrativo = demonstrativoAgrupado.RemoverAcentos();
        }

        /// <summary>
        /// When the contract asks for note numbers in the boleto body, appends an uppercase caption
        /// and the document numbers to Demonstrativo. When the bank issues the boleto, it also adds
        /// a payer-receipt message built from that text.
        /// </summary>
        private void VerificaNumeroDeNota(ContratoBancario contrato, BoletoDeCobranca boletoDeCobranca,
            EmpresaLocal empresaLocal, DocumentoCobranca documentoDeCobranca)
        {
            if (!contrato.ImprimirNumeroNotaCorpoBoleto) return;

            var caption = "Numero(s) da(s) Nota(s) e Parcela:".ToUpper();
            // The caption becomes the whole text when Demonstrativo is empty. Otherwise it goes on
            // a new line after the existing text.
            var demostrativoInicialParaSerAlterado = string.IsNullOrEmpty(documentoDeCobranca.Demonstrativo)
                ? caption
                : documentoDeCobranca.Demonstrativo + "\n" + caption;

            demostrativoInicialParaSerAlterado = ObterDemostrativoAgrupado(contrato, boletoDeCobranca, empresaLocal,
                demostrativoInicialParaSerAlterado);

            // Demonstrativo is written before the bank check, so the numbers stay in it even when
            // no message is generated.
            documentoDeCobranca.Demonstrativo = demostrativoInicialParaSerAlterado;


            if (!contrato.BancoEmiteBoleto) return;

            // For the message, the contract's own statement text is removed and all line breaks
            // are dropped. Example: "Pague em dia\nNUMERO(S) DA(S) NOTA(S) E PARCELA:  123 1" with
            // contract text "Pague em dia" becomes "NUMERO(S) DA(S) NOTA(S) E PARCELA:  123 1".
            // When the contract text is empty, the line breaks are kept.
            var novoDemostrativo = string.IsNullOrEmpty(contrato.Demonstrativo)
                ? demostrativoInicialParaSerAlterado
                : demostrativoInicialParaSerAlterado.Replace(contrato.Demonstrativo, "").Replace("\r\n", "")
                    .Replace("\n", "");

            // GerarMensagem is always true here, because a false BancoEmiteBoleto returned above.
            var mensagem = new Infra.Arquivos.CobrancaBancaria.Mensagem
            {
                Codigo = -1,
                Ordem = -1,
                Descricao = novoDemostrativo,
                DestinoEnum = Infra.Arquivos.CobrancaBancaria.DestinoMensagenEnum.Sacado,
                TipoEnum = Infra.Arquivos.CobrancaBancaria.TipoMensagemEnum.ReciboPagador,
                GerarMensagem = contrato.BancoEmiteBoleto,
            };

            documentoDeCobranca.Mensagens.Add(mensagem);
        }

        /// <summary>
        /// With grouped installments, appends one number per installment, each after ", ".
        /// Otherwise it appends the boleto's own number after two spaces. Example: grouped
        /// installments 1 and 2 of serial "100" give "CAPTION, 100 1, 100 2".
        /// </summary>
        private string ObterDemostrativoAgrupado(ContratoBancario contrato,
            BoletoDeCobranca boletoDeCobranca,
            EmpresaLocal empresaLocal,
            string demostrativo)
        {
            if (boletoDeCobranca.ParcelasAgrupadas)
            {
                // Installments are loaded by the boleto's Codigo only when the list is empty, and
                // are stored back on the boleto so later calls reuse them.
                if (!boletoDeCobranca.Parcelas.Any())
                    boletoDeCobranca.Parcelas = _todosOsBoletoDeCobrancaParcela.ObterPor(boletoDeCobranca.Codigo);

                // Aggregate seeds with the current text and feeds each installment's result into
                // the next step.
                demostrativo = boletoDeCobranca.Parcelas
                    .Aggregate(demostrativo, (demostrativoAtual, parcela) =>
                        FormataDemostrativo(contrato, empresaLocal, demostrativoAtual, parcela, parcela.NumeroNfse));
            }
            else
            {
                demostrativo = FormataDemostrativo(contrato, boletoDeCobranca, empresaLocal, demostrativo);
            }

            return demostrativo;
        }
        /// <summary>
        /// Single-boleto form: two spaces, then the number built from the boleto's serial, document
        /// and installment fields.
        /// </summary>
        private string FormataDemostrativo(ContratoBancario contrato,
            BoletoDeCobranca boletoDeCobranca,
            EmpresaLocal empresaLocal,
            string demostrativo)
        {
            return demostrativo + "  " +
                   ObterNumeroDoDocumento(empresaLocal, contrato, boletoDeCobranca.SerialDaNf,
                       boletoDeCobranca.TipoDeDocumento, boletoDeCobranca.DocumentoId,
                       boletoDeCobranca.ParcelaId, boletoDeCobranca.NumeroNfse);
        }
        /// <summary>
        /// Installment form: a comma and a space, then the number built from the installment's own
        /// fields, with the NFS-e number passed in separately.
        /// </summary>
        private string FormataDemostrativo(ContratoBancario contrato,
            EmpresaLocal empresaLocal,
            string demostrativo,
            BoletoDeCobrancaParcela parcela,
            string numeroNfse)
        {
            return demostrativo + ", " + ObterNumeroDoDocumento(empresaLocal, contrato, parcela.SerialNota, parcela.TipoDocumento,
                       parcela.DocumentoId, parcela.Parcela, numeroNfse);
        }
        /// <summary>
        /// Chooses the printed document number from the contract's origin setting. UsarNumeroNfse
        /// with a non-empty NFS-e number gives "nfse installment", or only the NFS-e number when
        /// the installment is 0 or less. UsarProcessoCustomizado uses the custom lookup. Every
        /// other case, including UsarNumeroNfse with an empty NFS-e number, gives "serial
        /// installment", for example "123 2".
        /// </summary>
        private string ObterNumeroDoDocumento(EmpresaLocal empresaLocal, ContratoBancario contrato, string serialNota,
            int tipoDocumento, int documentoId,
            int parcela, string numeroNfse)
        {
            if (contrato.OrigemNrDocumentoEnum == OrigemNrDocumentoEnum.UsarNumeroNfse &&
                !string.IsNullOrEmpty(numeroNfse))
                return parcela > 0 ? string.Format("{0} {1}", numeroNfse, parcela) : numeroNfse ?? "";

            if (contrato.OrigemNrDocumentoEnum == OrigemNrDocumentoEnum.UsarProcessoCustomizado)
            {
                var idDoDocumento = new IdDoDocumento()
                {
                    DocumentoId = documentoId,
                    TipoDoDocumento = tipoDocumento
                };

                var nrProcessoCustomizado = _todosOsNumeroDeDocumentoCustomizado
                    .ObterPor(empresaLocal, idDoDocumento, parcela);

                // A null or empty custom number falls back to "documentId installment", which
                // keeps the installment even when it is 0; document 55 with installment 0 gives
                // "55 0".
                if (string.IsNullOrEmpty(nrProcessoCustomizado)) {
                    nrProcessoCustomizado = string.Format("{0} {1}", documentoId, parcela);
                }

                return nrProcessoCustomizado;
            }

            return string.Format("{0} {1}", serialNota, parcela);
        }

        private void VerificaSeEhFibraCorrespondenteItauRemessaCnab400(ContratoBancario contrato,
            IContaCorrenteCobranca contaCorrente,
            bool ehRemessa,
            DocumentoCobranca documentoDeCobranca)
        {
            // All four conditions must hold: the bank check, a remittance run, a CNAB 400
            // remittance layout and the account-level correspondent check. The && operator stops
            // at the first false result, so later service checks are skipped.
            bool verificaEhFibraCorrespondenteItau = _servicoDeContratoBancario.EhBancoItau(contaCorrente.Banco) && ehRemessa &&
                                        _servicoDeContratoBancario.EhCnab400(contrato.LayoutDeRemessa) && _servicoDeContratoBancario.EhFibraCorrespondenteItau(contaCorrente);
            if (verificaEhFibraCorrespondenteItau)
            {
                InstrucaoFibraLayoutRemessa(contrato, documentoDeCobranca);
            }
        }

        private void InstrucaoFibraLayoutRemessa(ContratoBancario contrato, DocumentoCobranca documentoDeCobranca)
        {
            // Instruction "10" when ProtestarEmDias is 0, and "09" for any other value, negatives
            // included.
            documentoDeCobranca.Instrucao1 = contrato.ProtestarEmDias == 0 ? "10" : "09";
        }

        /// <summary>
        /// Turns off the fine, interest and protest messages together. Nothing in this method turns
        /// them back on.
        /// </summary>
        private void NaoGeraMensagemMultaJurosProtesto(DocumentoCobranca doc)
        {
            doc.NaoGerarMensagemMulta = true;
            doc.NaoGerarMensagemJuros = true;
            doc.NaoGerarMensagemProtesto = true;
        }

        private void AtribuirImagemMultaJuros(IContaCorrenteCobranca conta,
            DocumentoCobranca documentoDeCobranca, ContratoBancario contrato)
        {
            // Skips both image helpers on remittance runs whose contract license origin is
            // OrigemArquivo. This test reads the class's EhRemessa rather than a parameter.
            // Otherwise the percentage helper runs before the value helper.
            if (EhRemessa && contrato.OrigemDaLicencaEnum ==
                OrigemDaLicencaDoContratoEnum.OrigemArquivo) return;
            AtribuirImagemMultaJurosEmPercentual(conta, documentoDeCobranca, contrato);
            AtribuirImagemMultaJurosEmValor(conta, documentoDeCobranca, contrato);
        }
    }
}
