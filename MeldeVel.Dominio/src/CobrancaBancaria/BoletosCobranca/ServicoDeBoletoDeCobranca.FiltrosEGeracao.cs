/*
 * Enriches loaded boletos with display names, turns a FiltroBoletoCobranca into a list of filter
 * objects, and generates boletos from documents. PreencherCombo loads each lookup once in bulk and
 * matches the results to boletos in memory. ObterListaDeFiltros does not create filters: it sets
 * properties on filter instances held in fields and returns those same instances, so each call
 * overwrites the values left by the previous one. GerarBoleto loads companies, contracts,
 * parameters, installments and partners once, then generates each document's boletos in turn. A
 * failure in one document is collected, logged or rethrown depending on the service flag and on
 * whether a progress callback was given.
 */
using MeldeVel.Dominio.CobrancaBancaria.ContratrosBancario;
using MeldeVel.Dominio.CobrancaBancaria.DocumentosImpressao;
using MeldeVel.Dominio.CobrancaBancaria.ParametrosCobranca;
using MeldeVel.Dominio.Sbo.Documentos;
using MeldeVel.Dominio.Sbo.Empresas;
using MeldeVel.Infra.Arquivos;
using System;
using System.Collections.Generic;
using System.Linq;

namespace MeldeVel.Dominio.CobrancaBancaria.BoletosCobranca
{
    public partial class ServicoDeBoletoDeCobranca : IServicoDeBoletoDeCobranca
    {
        /// <summary>
        /// Returns at once when the list is empty or the flag is false. Otherwise it makes one bulk
        /// call per lookup (companies, situations, projects, municipalities, states, contracts) and
        /// writes the display fields on each boleto in place.
        /// </summary>
        private void PreencherCombo(List<BoletoDeCobranca> boletos, bool preencherCobos)
        {
            if (!boletos.Any() || !preencherCobos)
                return;

            // These ids are passed on with duplicates, unlike the municipality codes and contract
            // ids below, which are grouped to distinct keys first.
            List<int> ids = boletos.Select(x => x.EmpresaId).ToList();
            List<MeldeVel.Dominio.CobrancaBancaria.Empresa.EmpresaLocal> empresasLocal = _servicoDeEmpresaLocal.ObterPor(ids);
            List<BoletoDeCobrancaSituacao> situacoesBoleto = _todasAsBoletoDeCobrancaSituacao.ObterTodos();
            List<MeldeVel.Dominio.Sbo.Projetos.SboProjeto> projetos = _todosOsSboProjeto.ObterTodosPor();

            // Blank or null municipality codes are dropped, so only real codes reach the
            // municipality query.
            List<string> codigosMunicipioCobranca = boletos.Where(x => !string.IsNullOrEmpty(x.CodigoMunicipioCobranca)).GroupBy(p => p.CodigoMunicipioCobranca).Select(k => k.Key).ToList();

            List<Dominio.Localizacoes.Municipio> municipiosCobranca = _todosOsMunicipios.ObterTodosPor(codigosMunicipioCobranca);

            List<MeldeVel.Dominio.Sbo.Municipios.SboEstado> estadosCobranca = _todosOsSboEstado.ObterTodosPor();

            // Starts empty so that when no boleto has a positive contract id the service is not
            // called and every contract lookup below yields null.
            List<MeldeVel.Dominio.CobrancaBancaria.ContratrosBancario.ContratoBancario> contratos = new List<Dominio.CobrancaBancaria.ContratrosBancario.ContratoBancario>();

            List<int> idsDeContrato = boletos.Where(c => c.ContratoId > 0).GroupBy(f => f.ContratoId).Select(x => x.Key).ToList();
            if (idsDeContrato.Any())
            {
                contratos = _servicoDeContratoBancario.ObterPor(idsDeContrato);
            }
            
            // Each boleto searches every lookup list linearly, so the cost grows with boletos
            // times lookup size. Any value that finds no match is written as an empty string,
            // never null.
            boletos.ForEach(d =>
            {
                var empresa = empresasLocal.FirstOrDefault(f => f.Codigo == d.EmpresaId);
                var contrato = contratos.FirstOrDefault(f => f.Codigo == d.ContratoId);
                var projeto = projetos.FirstOrDefault(p => p.PrjCode == d.Projeto);
                var situacao = situacoesBoleto.FirstOrDefault(p => p.Id == d.Situacao);
                var estadoCobranca = estadosCobranca.FirstOrDefault(p => p.Codigo == d.UfCobranca);
                // The match is textual: the numeric Codigo is turned into a string and compared
                // with the trimmed boleto code. "123 " matches Codigo 123, but "0123" does not,
                // because 123 becomes "123".
                var municipioCobranca = municipiosCobranca.FirstOrDefault(p => p.Codigo.ToString() == d.CodigoMunicipioCobranca?.Trim());

                // The code-and-name format gives, for company 5 named Alfa, the text "5 - Alfa".
                d.Empresa = empresa != null ? $"{empresa.Codigo} - {empresa.NomeDaEmpresa}" : string.Empty;
                d.Contrato = contrato != null ? $"{contrato.Codigo} - {contrato.Descricao}" : string.Empty;
                d.ProjetoNome = projeto != null ? $"{projeto.PrjCode} - {projeto.PrjName}" : string.Empty;
                d.UfCobrancaNome = estadoCobranca?.Nome ?? string.Empty;
                d.MunicipioCobranca = municipioCobranca?.Nome ?? string.Empty;
                d.SituacaoNome = situacao?.Descricao ?? string.Empty;
            });
        }

        /// <summary>
        /// A null filter yields an empty list, without even the row limit. Otherwise the row limit
        /// filter is always included and each other filter only when its criterion is set. The list
        /// keeps the order of the checks below, with ordering just before the process filter, which
        /// comes last.
        /// </summary>
        private List<Filtros.IFiltraBoletoCobranca> ObterListaDeFiltros(Filtros.FiltroBoletoCobranca filtro)
        {
            List<Filtros.IFiltraBoletoCobranca> filtros = new List<Filtros.IFiltraBoletoCobranca>();

            if (filtro == null)
                return filtros;

            // A database name alone selects every company in that database. When ids are also
            // given, only the given ids found in that database are kept.
            if (filtro.EmpresaIds.Any() || !string.IsNullOrEmpty(filtro.BancoDeDadosEmpresa))
            {
                List<int> idsEmpresas = new List<int>();

                // With a database name, companies are looked up in that database. If it holds none
                // and no ids were given, the company filter is still added with an empty id list.
                if (!string.IsNullOrEmpty(filtro.BancoDeDadosEmpresa))
                {
                    List<MeldeVel.Dominio.CobrancaBancaria.Empresa.EmpresaLocal> empresas = _servicoDeEmpresaLocal.ObterPor(filtro.BancoDeDadosEmpresa);
                    if (filtro.EmpresaIds.Any())
                    {
                        // When ids are given, only those that exist in the named database are
                        // taken from it.
                        idsEmpresas.AddRange(empresas.Where(e => filtro.EmpresaIds.Contains(e.Codigo)).Select(x => x.Codigo));
                    }
                    else if (empresas.Any())
                    {
                        idsEmpresas.AddRange(empresas.Select(x => x.Codigo));
                    }
                }

                // This branch runs only without a database name, so the list is still empty here.
                // The given ids are then used without being checked against any database.
                if (filtro.EmpresaIds.Any() && string.IsNullOrEmpty(filtro.BancoDeDadosEmpresa))
                {
                    idsEmpresas.AddRange(filtro.EmpresaIds.Where(e => !idsEmpresas.Contains(e)));
                }

                // Overwrites the id list on the shared filter instance; a list returned by an
                // earlier call sees the new value too.
                _filtraBoletoCobrancaPorEmpressaId.EmpresaIds = idsEmpresas;

                filtros.Add(_filtraBoletoCobrancaPorEmpressaId);
            }

            if (filtro.IdsDoDocumento.Any())
            {
                _filtraBoletoCobrancaPorIdDocumento.IdsDoDocumento = filtro.IdsDoDocumento;
                filtros.Add(_filtraBoletoCobrancaPorIdDocumento);
            }

            // Added with no condition, so a LimitarLinha of zero still reaches the row limit
            // filter.
            _filtraBoletoCobrancaPorLimitarLinha.LimiteRegistro = filtro.LimitarLinha;
            filtros.Add(_filtraBoletoCobrancaPorLimitarLinha);

            if (!string.IsNullOrEmpty(filtro.ParceiroCodigo))
            {
                _filtraBoletoCobrancaPorParceiro.ParceiroCodigo = filtro.ParceiroCodigo;
                filtros.Add(_filtraBoletoCobrancaPorParceiro);
            }

            if (filtro.ContratoId > 0)
            {
                _filtraBoletoCobrancaPorContrato.ContratoId = filtro.ContratoId;
                filtros.Add(_filtraBoletoCobrancaPorContrato);
            }

            if (filtro.ParcelaId > 0)
            {
                // The single installment id is wrapped in a one-element list, because this filter
                // takes a list.
                _filtraBoletoCobrancaPorParcela.ParcelaIds = new List<int> { filtro.ParcelaId };
                filtros.Add(_filtraBoletoCobrancaPorParcela);
            }

            // Either bound alone switches the due date filter on; the missing bound is passed as
            // null. The issue, posting and payment date filters below follow the same rule.
            if (filtro.VencimentoInicio.HasValue || filtro.VencimentoFinal.HasValue)
            {
                _filtraBoletoCobrancaPorVencimento.DataDeInicio = filtro.VencimentoInicio;
                _filtraBoletoCobrancaPorVencimento.DataDeTermino = filtro.VencimentoFinal;
                filtros.Add(_filtraBoletoCobrancaPorVencimento);
            }

            if (filtro.EmissaoInicio.HasValue || filtro.EmissaoFinal.HasValue)
            {
                _filtraBoletoCobrancaPorEmissao.DataDeInicio = filtro.EmissaoInicio;
                _filtraBoletoCobrancaPorEmissao.DataDeTermino = filtro.EmissaoFinal;
                filtros.Add(_filtraBoletoCobrancaPorEmissao);
            }

            if (filtro.LancamentoInicio.HasValue || filtro.LancamentoFinal.HasValue)
            {
                _filtraBoletoCobrancaPorLancamento.DataDeInicio = filtro.LancamentoInicio;
                _filtraBoletoCobrancaPorLancamento.DataDeTermino = filtro.LancamentoFinal;
                filtros.Add(_filtraBoletoCobrancaPorLancamento);
            }

            if (filtro.StatusIds.Any())
            {
                _filtraBoletoCobrancaPorStatus.StatusIds = filtro.StatusIds;
                filtros.Add(_filtraBoletoCobrancaPorStatus);
            }

            if (filtro.SituacaoIds.Any())
            {
                _filtraBoletoCobrancaPorSituacaoIds.SituacaoIds = filtro.SituacaoIds;
                filtros.Add(_filtraBoletoCobrancaPorSituacaoIds);
            }

            if (filtro.NossosNumeros.Any())
            {
                _filtraBoletoCobrancaPorNossoNumero.NossoNumero = filtro.NossosNumeros;
                filtros.Add(_filtraBoletoCobrancaPorNossoNumero);
            }

            if (filtro.TxIdsPix.Any())
            {
                _filtraBoletoCobrancaPorTxIdsPix.TxIdsPix = filtro.TxIdsPix;
                filtros.Add(_filtraBoletoCobrancaPorTxIdsPix);
            }

            if (!string.IsNullOrEmpty(filtro.SerialNota))
            {
                _filtraBoletoCobrancaPorSerialNota.SerialNota = filtro.SerialNota;
                filtros.Add(_filtraBoletoCobrancaPorSerialNota);
            }

            if (filtro.NumerosSerial.Any())
            {
                _filtraBoletoCobrancaPorNumerosSerial.NumerosSerial = filtro.NumerosSerial;
                filtros.Add(_filtraBoletoCobrancaPorNumerosSerial);
            }

            if (!string.IsNullOrEmpty(filtro.Projeto))
            {
                _filtraBoletoCobrancaPorProjeto.Projeto = filtro.Projeto;
                filtros.Add(_filtraBoletoCobrancaPorProjeto);
            }

            if (filtro.NumerosDeControles.Any())
            {
                _filtraBoletoCobrancaPorNumeroDeControle.NumerosDeControle = filtro.NumerosDeControles;
                filtros.Add(_filtraBoletoCobrancaPorNumeroDeControle);
            }

            if (filtro.TiposCobranca.Any())
            {
                _filtraBoletoCobrancaPorTipoCobranca.TiposCobranca = filtro.TiposCobranca;
                filtros.Add(_filtraBoletoCobrancaPorTipoCobranca);
            }

            // The skip count is applied only when it is positive; zero or a negative value adds no
            // paging filter.
            if (filtro.PularLinhas > 0)
            {
                _filtraBoletoCobrancaPorTotalPaginados.RegistrosPaginados = filtro.PularLinhas;
                filtros.Add(_filtraBoletoCobrancaPorTotalPaginados);
            }

            // This filter needs no value: the flag only decides whether it is included.
            if (filtro.NaoImprimirBoletoRenegociacao)
            {
                filtros.Add(_filtraBoletoCobrancaPorNaoImprimirBoletoRenegociacao);
            }

            if (!string.IsNullOrEmpty(filtro.UfCobranca))
            {
                _filtraBoletoCobrancaPorUfCobranca.UfCobranca = filtro.UfCobranca;
                filtros.Add(_filtraBoletoCobrancaPorUfCobranca);
            }

            if (!string.IsNullOrEmpty(filtro.CodigoMunicipioCobranca))
            {
                _filtraBoletoCobrancaPorCodigoMunicipioCobranca.CodigoMunicipioCobranca = filtro.CodigoMunicipioCobranca;
                filtros.Add(_filtraBoletoCobrancaPorCodigoMunicipioCobranca);
            }

            if (filtro.DataDoPagamentoInicio.HasValue || filtro.DataDoPagamentoFinal.HasValue)
            {
                _filtraBoletoCobrancaPorDataDoPagamento.DataDeInicio = filtro.DataDoPagamentoInicio;
                _filtraBoletoCobrancaPorDataDoPagamento.DataDeTermino = filtro.DataDoPagamentoFinal;
                filtros.Add(_filtraBoletoCobrancaPorDataDoPagamento);
            }

            if (!string.IsNullOrEmpty(filtro.MeioDePagamento))
            {
                _filtraBoletoCobrancaPorMeioDePagamento.MeioDePagamento = filtro.MeioDePagamento;
                filtros.Add(_filtraBoletoCobrancaPorMeioDePagamento);
            }

            if (filtro.NumerosNfse.Any())
            {
                _filtraBoletoCobrancaPorNumerosNfse.NumerosNfse = filtro.NumerosNfse;
                filtros.Add(_filtraBoletoCobrancaPorNumerosNfse);
            }

            // Ordering is added for any sort type other than NaoOrdenar, and only then is
            // TipoOrdenacao copied onto the filter.
            if (filtro.TipoOrdenacao != MeldeVel.Dominio.Comum.TipoOrdenacaoEnum.NaoOrdenar)
            {
                _filtraBoletoCobrancaPorOrder.TipoOrdenacao = filtro.TipoOrdenacao;
                filtros.Add(_filtraBoletoCobrancaPorOrder);
            }

            // With no process given, the list returns without a process filter; otherwise that
            // filter is appended last.
            if (filtro.Processo == Dominio.CobrancaBancaria.Servicos.ProcessoDoServicoEnum.NaoInformado)
                return filtros;

            _filtraBoletoCobrancaPorProcesso.ProcessoDoServico = filtro.Processo;
            filtros.Add(_filtraBoletoCobrancaPorProcesso);

            return filtros;
        }

        /// <summary>
        /// Returns the boletos created and the errors collected. It sets the ChamadoPeloServico
        /// field, which decides below whether errors are collected or rethrown. The default due
        /// date is DateTime.MinValue, and the default contratoId of 0 is still passed to the
        /// contract service.
        /// </summary>
        public Tuple<List<BoletoDeCobranca>, List<DocumentoExcessao>> GerarBoleto(List<DocumentoOuParcela> documentos, MeldeVel.Dominio.CobrancaBancaria.Empresa.EmpresaLocal empresaLocal, decimal descontoDoBoleto = 0, decimal multaDoBoleto = 0, decimal jurosDoBoleto = 0, DateTime dataDeVencimento = new DateTime(), int contratoId = 0, bool chamadoPeloServico = false, Action<int, string> barraProgresso = null)
        {
            ChamadoPeloServico = chamadoPeloServico;

            List<BoletoDeCobranca> boletosCriados = new List<BoletoDeCobranca>();
            List<DocumentoExcessao> excessoes = new List<DocumentoExcessao>();

            // Fetched even when contratoId is 0; the value handed to GerarPeloDocumento is
            // whatever the service returns for that id.
            ContratoBancario contratoBancario = _servicoDeContratoBancario.ObterPor(contratoId);

            List<MeldeVel.Dominio.CobrancaBancaria.Empresa.EmpresaLocal> empresasDoDocumento = ObterEmpresasDosDocumentos(documentos, empresaLocal);
            List<MeldeVel.Dominio.CobrancaBancaria.ContratrosBancario.ContratoBancario> contratosDasEmpresas = ObterContratoDasEmpresas(empresasDoDocumento);
            // Billing parameters are loaded for all companies of the documents and for the
            // connected user's name.
            List<ParametroCobranca> parametrosDasContrasDasEmpresas = _servicoDeParametroDeCobranca.ObterPor(empresasDoDocumento.Select(x => x.Codigo).ToList(), _usuarioConectado.UserName);
            List<MeldeVel.Dominio.Sbo.Documentos.ParcelaDoDocumentoDoSap> parcelas = ObterParcelasDosDocumentosDoSap(documentos, empresaLocal);
            List<MeldeVel.Dominio.Parceiros.Parceiro> parceirosDosDocumentos = ObterParceirosDosDocumentos(documentos, empresaLocal);

            // Counts documents from 1, so the progress callback reports 3 while the third document
            // is being processed.
            int aux = 0;

            foreach (DocumentoOuParcela documento in documentos)
            {
                List<BoletoDeCobranca> boletosCriadosPeloDocumento = new List<BoletoDeCobranca>();

                aux++;
                barraProgresso?.Invoke(aux, "Aguarde... Gerando os boletos do Documento [" + documento.SerialDaNota + "]");

                // The partner can be null when the document's partner code is not among the loaded
                // partners; it is passed on as is.
                var parceiro = parceirosDosDocumentos.FirstOrDefault(x => x.Codigo == documento.ParceiroCodigo);

                try
                {
                    // All lookups loaded above are shared across documents, so each document adds
                    // no further bulk query of its own here.
                    boletosCriadosPeloDocumento = GerarPeloDocumento(empresasDoDocumento, documento, parametrosDasContrasDasEmpresas, contratosDasEmpresas
                        , parcelas, parceiro, descontoDoBoleto, multaDoBoleto, jurosDoBoleto, dataDeVencimento, contratoBancario).ToList();
                }
                catch (System.Exception ex)
                {
                    // Every document type except manual accounting entries and standalone boletos
                    // is marked through the SAP documents repository as having failed boleto
                    // generation.
                    if (new List<TipoDeDocumentoDeBoletoEnum> {TipoDeDocumentoDeBoletoEnum.LancamentoContabilManual, TipoDeDocumentoDeBoletoEnum.BoletoAvulso}.Contains(documento.TipoDeDocumentoEnum) == false)
                    {
                        _todosOsDocumentosDoSap.AtualizarComoErroGeracaoBoleto(empresaLocal, documento);
                    }

                    // Exception details go into the returned list only for interactive calls; in
                    // service mode the error is only logged.
                    if (ChamadoPeloServico == false)
                    {
                        DocumentoExcessao documentoExcessao = ObterDocumentoExcessao(documento, ex);

                        excessoes.Add(documentoExcessao);
                    }

                    LogDeErroServico?.Invoke($"Erro: {ex.Message}", null);

                    // Rethrows only for an interactive call with no progress callback. In that
                    // case the exception leaves the method and the collected list is never
                    // returned. With a callback, or in service mode, the loop moves on to the next
                    // document.
                    if (barraProgresso == null && ChamadoPeloServico == false)
                        throw;
                }

                // After a caught error this list is still the empty one created at the top of the
                // loop, so PDF generation and AddRange receive no boletos for that document.
                GerarPdfDoBoletoSeNecessario(boletosCriadosPeloDocumento);

                boletosCriados.AddRange(boletosCriadosPeloDocumento);
            }

            return new Tuple<List<BoletoDeCobranca>, List<DocumentoExcessao>>(boletosCriados, excessoes);
        }

        /// <summary>
        /// Queries contracts for the distinct company codes of the documents, with ComLinhas and
        /// Ativo set to true. One query covers all the companies.
        /// </summary>
        private List<ContratoBancario> ObterContratoDasEmpresas(List<MeldeVel.Dominio.CobrancaBancaria.Empresa.EmpresaLocal> empresasDoDocumento)
        {
            Dominio.CobrancaBancaria.ContratrosBancario.Filtros.FiltroContratoBancario filtros = new Dominio.CobrancaBancaria.ContratrosBancario.Filtros.FiltroContratoBancario
            {
                EmpresasIds = empresasDoDocumento.GroupBy(x => x.Codigo).Select(x => x.Key).ToList(),
                ComLinhas = true,
                Ativo = true
            };

            List<ContratoBancario> contratos = _servicoDeContratoBancario.ObterPor(filtros);

            return contratos;
        }
    }
}
