/*
 * Finds billing slips (boleto, PIX or Link) for documents or installments, builds print streams,
 * and sends slips to online registration or online query at the bank. The document-based overloads
 * first find the slips with ObterBoletosDosDocumentosOuParcelas and then call the slip-based
 * overloads. The slip-based methods reload each slip by code and group the slips by company and
 * contract. Slips whose contract or status rules them out become BoletoExcecao entries. The rest
 * are grouped by modality, turned into DocumentoCobranca items, calculated, and passed to the
 * execute step, which adds its failures to the same exception list. The lookup filters are
 * instance fields that are set again on each lookup.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using FluentValidation.Results;
using MeldeVel.Dominio.CobrancaBancaria.BoletosCobranca.Filtros;
using MeldeVel.Dominio.CobrancaBancaria.ContratrosBancario;
using MeldeVel.Dominio.CobrancaBancaria.Emails;
using MeldeVel.Dominio.CobrancaBancaria.Empresa;
using MeldeVel.Dominio.CobrancaBancaria.Empresa.Filtro;
using MeldeVel.Dominio.CobrancaBancaria.RelatoriosModeloDeFatura;
using MeldeVel.Dominio.CobrancaBancaria.RetornosBancario.RetornosDeCobranca;
using MeldeVel.Dominio.CobrancaBancaria.ServicoDeLayouts;
using MeldeVel.Dominio.Sbo.Documentos;
using MeldeVel.Infra.Arquivos.CobrancaBancaria;
using MeldeVel.Infra.Tipos.Extensoes;
using static System.IO.Path;

namespace MeldeVel.Dominio.CobrancaBancaria.BoletosCobranca
{
    public partial class ServicoDeBoletoDeCobranca : IServicoDeBoletoDeCobranca
    {
        /// <summary>
        /// Finds the slips for the given documents and builds one print stream per slip. The
        /// installment flag controls both the pruning of the input and how the lookup matches slips
        /// to installments.
        /// </summary>
        public Dictionary<BoletoDeCobranca, MemoryStream> ObterBoletosParaImpressao(List<DocumentoOuParcela> documentoOuParcelas, List<RelatorioModeloFatura> relatoriosModeloDeFatura, bool exibirParcela, bool ehCarne = false)
        {
            VerificaSeExisteDocumentoNaLista(documentoOuParcelas);
            // RemoveParcelasDoDocumento takes the list by ref, so it can replace the local list
            // before the lookup runs.
            if (!exibirParcela)
                RemoveParcelasDoDocumento(ref documentoOuParcelas);
            List<BoletoDeCobranca> boletos = ObterBoletosDosDocumentosOuParcelas(documentoOuParcelas, exibirParcela);
            return ObterBoletosParaImpressao(boletos, relatoriosModeloDeFatura, false, ehCarne);
        }

        public List<BoletoDeCobranca> ObterBoletosDosDocumentosOuParcelas(List<DocumentoOuParcela> documentoOuParcelas, bool exibirParcela = false)
        {
            List<IFiltraBoletoCobranca> filtros = new List<IFiltraBoletoCobranca>();

            // Each document becomes a pair of its type enum (as int) and its id. The same list is
            // used by the document filter and by the installment-link query further down.
            List<IdDoDocumento> idsDoDocuemnto = documentoOuParcelas.Select(d => new IdDoDocumento() { TipoDoDocumento = d.TipoDeDocumentoEnum.To<int>(), DocumentoId = d.DocumentoId }).ToList();
            // The database name comes from the first document only, so companies are resolved from
            // that document's database. An empty list gives a null name.
            string bancoDeDados = documentoOuParcelas.Select(x => x.BancoDeDados).FirstOrDefault();
            List<EmpresaLocal> empresaLocal = _servicoDeEmpresaLocal.ObterPor(new FiltroEmpresaLocal()
            {
                BancoDeDados = bancoDeDados
            });
            List<int> empresaIds = empresaLocal.Select(x => x.Codigo).ToList();

            List<StatusDeBoletoEnum> statusDeBoletoCobrancas = ObterTodosOsStatusDeBoletoDeCobranca();
            // Every status except Inativo is accepted, so inactive slips are never returned.
            List<int> statusIds = statusDeBoletoCobrancas.Where(x => x != StatusDeBoletoEnum.Inativo).Select(x => x.To<int>()).ToList();
            // Drops the NaoBuscarPorParcela marker and removes repeats through GroupBy. For
            // example, parcel ids [3, 3, marker, 5] become [3, 5].
            List<int> parcelaIds = documentoOuParcelas.Where(p => p.ParcelaId != NaoBuscarPorParcela).GroupBy(p => p.ParcelaId).Select(p => p.Key).ToList();

            // The parcel filter is added only when real parcel ids exist. Otherwise the search is
            // not narrowed by installment.
            if (parcelaIds.Any())
            {
                // These filters are instance fields that are changed here, so each call overwrites
                // the values set by the previous call before the filters are used.
                _filtraBoletoCobrancaPorParcela.ParcelaIds = parcelaIds;
                filtros.Add(_filtraBoletoCobrancaPorParcela);
            }
            _filtraBoletoCobrancaPorEmpressaId.EmpresaIds = empresaIds;
            filtros.Add(_filtraBoletoCobrancaPorEmpressaId);

            _filtraBoletoCobrancaPorIdDocumento.IdsDoDocumento = idsDoDocuemnto;
            filtros.Add(_filtraBoletoCobrancaPorIdDocumento);

            _filtraBoletoCobrancaPorStatus.StatusIds = statusIds;
            filtros.Add(_filtraBoletoCobrancaPorStatus);

            List<BoletoDeCobranca> boletos = new List<BoletoDeCobranca>();

            // Slips linked directly to a document, matched by all the filters added above at once.
            List<BoletoDeCobranca> boletosNaoAgrupados = _todosOsBoletosDeCobranca.ObterPor(filtros.ToArray());
            // With installments shown, the result is rebuilt in input order with one entry per
            // input item. Each entry is the first slip whose DocumentoId and ParcelaId both match.
            // For example, inputs (doc 10, parc 1) and (doc 10, parc 2) give those two slips in
            // that order.
            if (exibirParcela && boletosNaoAgrupados.Any())
            {
                List<BoletoDeCobranca> boletosNaoAgrupadosFiltrados
                  = documentoOuParcelas.Select(d => boletosNaoAgrupados.FirstOrDefault(x => x.DocumentoId == d.DocumentoId && x.ParcelaId == d.ParcelaId)).ToList();
                boletosNaoAgrupados = boletosNaoAgrupadosFiltrados;
            }

            boletos.AddRange(boletosNaoAgrupados);

            // Grouped slips are found through their installment links, using the same companies,
            // documents, statuses and parcels. Repeated BoletoId values are then removed.
            List<BoletoDeCobrancaParcela> boletosParcelas
                = _todosOsBoletoDeCobrancaParcela.ObterTodosPor(empresaIds, idsDoDocuemnto, statusIds, parcelaIds);
            List<int> codigosBoletosAgrupados
                = boletosParcelas.GroupBy(p => p.BoletoId).Select(p => p.Key).ToList();
            List<BoletoDeCobranca> boletosAgrupados = _todosOsBoletosDeCobranca.ObterPor(codigosBoletosAgrupados);

            // The installment rows are reloaded by grouped-slip code. Each grouped slip then gets
            // all of its installments, not only the ones that matched the filters.
            boletosParcelas = _todosOsBoletoDeCobrancaParcela.ObterPor(boletosAgrupados.Select(x => x.Codigo).ToList());
            boletosAgrupados.ForEach(b => b.Parcelas = boletosParcelas.Where(p => p.BoletoId == b.Codigo).ToList());


            // Document-linked slips come first in the result, followed by grouped slips.
            boletos.AddRange(boletosAgrupados);
            return boletos;
        }

        /// <summary>
        /// Registers the slips online, one company and contract at a time, and returns every slip
        /// that was rejected or failed.
        /// </summary>
        public List<BoletoExcecao> RegistrarCobrancaOnline(List<BoletoDeCobranca> boletosDeCobranca, Action<int, int, string> barraProgresso = null)
        {
            // Reloads the slips by code, so the checks below use their stored status and contract
            // rather than the caller's copies.
            List<BoletoDeCobranca> boletosDeRegistroOnline = ObterPor(boletosDeCobranca.Select(x => x.Codigo).ToList());

            List<BoletoExcecao> boletosDeExcecao = new List<BoletoExcecao>();

            // One group per (EmpresaId, ContratoId) pair, because the contract settings decide
            // whether and how the slips are registered.
            List<IGrouping<(int EmpresaId, int ContratoId), BoletoDeCobranca>> empresaLocalGroupedByContratoId
                               = boletosDeRegistroOnline.GroupBy(x => (EmpresaId: x.EmpresaId, ContratoId: x.ContratoId)).ToList();

            List<int> empresaLocalsId = empresaLocalGroupedByContratoId.Select(x => x.Key.EmpresaId).ToList();
            // Companies are fetched once for all groups and matched by Codigo inside the loop.
            List<EmpresaLocal> empresasLocais = _servicoDeEmpresaLocal.ObterPor(empresaLocalsId);

            foreach (var empresaComContrato in empresaLocalGroupedByContratoId)
            {
                EmpresaLocal empresaLocal = empresasLocais.FirstOrDefault(x => x.Codigo == empresaComContrato.Key.EmpresaId);
                ContratoBancario contratoBancario = _servicoDeContratoBancario.ObterPor(empresaComContrato.Key.ContratoId, true, false);
                // This label is used only in the messages. It follows the contract's modality: PIX
                // gives AcaoEntradaPix, Link gives "Link", and anything else gives "Boleto".
                string tipoDeCobrancaOnline = contratoBancario.ModalidadeEnum == ModalidadeDeBoletoEnum.PIX
                                            ? AcaoEntradaPix :
                                              contratoBancario.ModalidadeEnum == ModalidadeDeBoletoEnum.Link
                                            ? "Link" : "Boleto";

                // When the contract is not enabled for RegistrarCyroNorApi, every slip in the
                // group becomes an exception that names the contract code and description, and the
                // group is skipped.
                if (!contratoBancario.RegistrarCyroNorApi)
                {
                    List<BoletoExcecao> boletosExceptionSemRegistroOnline = ObterBoletosExcecao(empresaComContrato.ToList(), null, $"Contrato [{contratoBancario.Codigo} - {contratoBancario.Descricao}] não configurado para registro online de {tipoDeCobrancaOnline}");
                    boletosDeExcecao.AddRange(boletosExceptionSemRegistroOnline);
                    continue;
                }

                // The allowed statuses are those of the contract's remessa actions whose
                // occurrence code is AcaoRemessaEntrada or AcaoEntradaPix.
                List<int> statusActions = contratoBancario.AcoesDaRemessa
                                                          .Where(x => x.OcorrenciaCodigo == AcaoRemessaEntrada || x.OcorrenciaCodigo == AcaoEntradaPix)
                                                          .Select(x => x.Status).ToList();

                // Slips whose status is not allowed become exceptions. Only slips with an allowed
                // status go on to registration.
                List<BoletoDeCobranca> boletosSemStatusDisponivel = empresaComContrato.Where(x => !statusActions.Contains(x.Status)).ToList();

                List<BoletoExcecao> boletosExceptionSemStatusDisponivel = ObterBoletosExcecao(boletosSemStatusDisponivel, null, tipoDeCobrancaOnline + " com Status não disponivel para o registro online");
                boletosDeExcecao.AddRange(boletosExceptionSemStatusDisponivel);

                // Slips are grouped by their own modality, because the account and the remessa
                // action depend on it.
                List<IGrouping<ModalidadeDeBoletoEnum, BoletoDeCobranca>> boletosGroupByModalidade = empresaComContrato.Where(x => statusActions.Contains(x.Status)).GroupBy(m => m.ModalidadeEnum).ToList();

                foreach (IGrouping<ModalidadeDeBoletoEnum, BoletoDeCobranca> modalidadeDeBoleto in boletosGroupByModalidade)
                {
                    // PIX slips use AcaoEntradaPix, and every other modality uses
                    // AcaoRemessaEntrada.
                    string acaoDaRemessa = modalidadeDeBoleto.Key == ModalidadeDeBoletoEnum.PIX ? AcaoEntradaPix : AcaoRemessaEntrada;
                    List<BoletoDeCobranca> boletosSemExcecao =  modalidadeDeBoleto.ToList();
                    IContaCorrenteCobranca contaCorrente = _servicoDeContaCorrente.ObterContaCorrente(contratoBancario, modalidadeDeBoleto.Key.To<int>(), true, acaoDaRemessa, false, null);
                    List<DocumentoCobranca> documentoCobrancas = ObterDocumentosDeCobranca(contratoBancario, contaCorrente, boletosSemExcecao, empresaLocal, true, false, false, false, false);
                    // CalcularBoleto runs on the built documents before they are sent.
                    contaCorrente.CalcularBoleto(documentoCobrancas);

                    // The shared exception list is passed in, so failures from the execute step
                    // add to the list this method returns.
                    ExecutarRegistrosCobrancaOnline(boletosDeExcecao, contaCorrente, documentoCobrancas, contratoBancario, modalidadeDeBoleto, barraProgresso);
                }
            }
            return boletosDeExcecao;
        }

        /// <summary>
        /// Throws when no slip is found. The lookup runs without installment matching, so every
        /// slip of the documents is included.
        /// </summary>
        public List<BoletoExcecao> RegistrarCobrancaOnline(List<DocumentoOuParcela> documentoOuParcelas, Action<int, int, string> barraProgresso = null)
        {
            List<BoletoDeCobranca> boletos = ObterBoletosDosDocumentosOuParcelas(documentoOuParcelas, exibirParcela: false);
            if (!boletos.Any()) throw new Exception("Nenhum boleto/PIX/Link encontrado para as notas para o registro online!");
            return RegistrarCobrancaOnline(boletos, barraProgresso);
        }

        /// <summary>
        /// Queries the slips' state online. The grouping and contract checks are the same as in
        /// registration, but the status rule is reversed.
        /// </summary>
        public List<BoletoExcecao> ConsultarCobrancaOnline(IServicoDeRetornoDeCobranca servicoRetorno, List<BoletoDeCobranca> boletosDeCobranca, Action<int, int, string> barraProgresso = null)
        {
            List<BoletoDeCobranca> boletosDeConsultaOnline = ObterPor(boletosDeCobranca.Select(x => x.Codigo).ToList());

            List<BoletoExcecao> boletosDeExcecao = new List<BoletoExcecao>();

            List<IGrouping<(int EmpresaId, int ContratoId), BoletoDeCobranca>> empresaLocalGroupedByContratoId
                               = boletosDeConsultaOnline.GroupBy(x => (EmpresaId: x.EmpresaId, ContratoId: x.ContratoId)).ToList();

            List<int> empresaLocalsId = empresaLocalGroupedByContratoId.Select(x => x.Key.EmpresaId).ToList();
            List<EmpresaLocal> empresasLocais = _servicoDeEmpresaLocal.ObterPor(empresaLocalsId);
                         
            // Here the list names statuses that are excluded from the query. Slips that are
            // Registrado, Inativo or EntradaConfirmadaVencimentoProximo are not queried.
            List<int> statusActions = new List<int>() { StatusDeBoletoEnum.Registrado.To<int>(), 
                                                        StatusDeBoletoEnum.Inativo.To<int>(),
                                                        StatusDeBoletoEnum.Inativo.To<int>(),
                                                        StatusDeBoletoEnum.EntradaConfirmadaVencimentoProximo.To<int>()};

            foreach (var empresaComContrato in empresaLocalGroupedByContratoId)
            {
                EmpresaLocal empresaLocal = empresasLocais.FirstOrDefault(x => x.Codigo == empresaComContrato.Key.EmpresaId);
                ContratoBancario contratoBancario = _servicoDeContratoBancario.ObterPor(empresaComContrato.Key.ContratoId, true, false);
                string tipoDeCobrancaOnline = contratoBancario.ModalidadeEnum == ModalidadeDeBoletoEnum.PIX
                                            ? AcaoEntradaPix :
                                              contratoBancario.ModalidadeEnum == ModalidadeDeBoletoEnum.Link
                                            ? "Link" : "Boleto";

                // A contract that is not enabled for RegistrarCyroNorApi turns its whole group
                // into exceptions, as in registration.
                if (!contratoBancario.RegistrarCyroNorApi)
                {
                    List<BoletoExcecao> boletosExceptionSemRegistroOnline = ObterBoletosExcecao(empresaComContrato.ToList(), null, $"Contrato [{contratoBancario.Codigo} - {contratoBancario.Descricao}] não configurado para registro online de {tipoDeCobrancaOnline}");
                    boletosDeExcecao.AddRange(boletosExceptionSemRegistroOnline);
                    continue;
                }

                // Despite the variable name, these are the slips whose status is in the excluded
                // list. They are reported as exceptions.
                List<BoletoDeCobranca> boletosSemStatusDisponivel = empresaComContrato.Where(x => statusActions.Contains(x.Status)).ToList();

                List<BoletoExcecao> boletosExceptionSemStatusDisponivel = ObterBoletosExcecao(boletosSemStatusDisponivel, null, tipoDeCobrancaOnline + " com Status não disponivel para a consulta online pela API");
                boletosDeExcecao.AddRange(boletosExceptionSemStatusDisponivel);

                // Only slips whose status is outside the excluded list are grouped by modality and
                // queried.
                List<IGrouping<ModalidadeDeBoletoEnum, BoletoDeCobranca>> boletosGroupByModalidade = empresaComContrato.Where(x => !statusActions.Contains(x.Status)).GroupBy(m => m.ModalidadeEnum).ToList();

                foreach (IGrouping<ModalidadeDeBoletoEnum, BoletoDeCobranca> modalidadeDeBoleto in boletosGroupByModalidade)
                {
                    string acaoDaRemessa = modalidadeDeBoleto.Key == ModalidadeDeBoletoEnum.PIX ? AcaoEntradaPix : AcaoRemessaEntrada;
                    List<BoletoDeCobranca> boletosSemExcecao = modalidadeDeBoleto.ToList();
                    IContaCorrenteCobranca contaCorrente = _servicoDeContaCorrente.ObterContaCorrente(contratoBancario, modalidadeDeBoleto.Key.To<int>(), true, acaoDaRemessa, false, null);
                    List<DocumentoCobranca> documentoCobrancas = ObterDocumentosDeCobranca(contratoBancario, contaCorrente, boletosSemExcecao, empresaLocal, true, false, false, false, false);
                    contaCorrente.CalcularBoleto(documentoCobrancas);

                    // The return service is passed through to the query step, together with the
                    // shared exception list.
                    ExecutarConsultaCobrancaOnline(servicoRetorno, boletosDeExcecao, contaCorrente, documentoCobrancas, contratoBancario, modalidadeDeBoleto, barraProgresso);
                }
            }
            return boletosDeExcecao;
        }

        /// <summary>
        /// Throws when no slip is found for the documents. Otherwise the lookup runs without
        /// installment matching and the slip-based query is used.
        /// </summary>
        public List<BoletoExcecao> ConsultarCobrancaOnline(IServicoDeRetornoDeCobranca servicoRetorno, List<DocumentoOuParcela> documentoOuParcelas, Action<int, int, string> barraProgresso = null)
        {
            List<BoletoDeCobranca> boletos = ObterBoletosDosDocumentosOuParcelas(documentoOuParcelas, exibirParcela: false);
            if (!boletos.Any()) throw new Exception("Nenhuma cobrança encontrada para a consulta online!");
            return ConsultarCobrancaOnline(servicoRetorno, boletos, barraProgresso);
        }
    }
}
