/*
 * Lists the payment documents a user may approve under the approval set-up in force today, and
 * approves a chosen batch of them. ObterDisponiveisAprovacao finds the caller's line in the
 * current approval administration. It then gathers boletos, transfers between accounts and
 * transfers to clients as the requested origin allows, and drops items dated before the set-up's
 * start date. Helper methods turn what is left into DocumentoAprovacaoPagamento items.
 * AprovarDocumentos sorts a batch by origin code or number marker and passes each group, with the
 * same administration record, to its own approval method.
 */
using MeldeVel.Dominio.Comum.Enumeradores;
using MeldeVel.Dominio.DetalhesDaEmpresas;
using MeldeVel.Dominio.Filiais;
using MeldeVel.Dominio.Integridade;
using MeldeVel.Dominio.ParametroGerais;
using MeldeVel.Dominio.Pagamentos.Administracoes;
using MeldeVel.Dominio.Pagamentos.Administracoes.Boletos;
using MeldeVel.Dominio.Pagamentos.Administracoes.Boletos.Filtros;
using MeldeVel.Dominio.Pagamentos.Administracoes.Ocorrencias;
using MeldeVel.Dominio.Pagamentos.Administracoes.Transferencia;
using MeldeVel.Dominio.Pagamentos.Administracoes.TransferenciasEntreConta;
using MeldeVel.Dominio.Pagamentos.Administracoes.TransferenciasEntreConta.Filtros;
using MeldeVel.Dominio.Pagamentos.Administracoes.TransferenciasParaCliente;
using MeldeVel.Dominio.Pagamentos.Administracoes.TransferenciasParaCliente.Filtros;
using MeldeVel.Dominio.Pagamentos.AdmintracoesAprovacao;
using MeldeVel.Dominio.Pagamentos.Contratos;
using MeldeVel.Dominio.Pagamentos.Contratos.Filtros;
using MeldeVel.Dominio.Pagamentos.OrdemDePagamento;
using MeldeVel.Dominio.Pagamentos.OrdemDePagamento.Filtros;
using MeldeVel.Dominio.Pagamentos.Parcelas;
using MeldeVel.Infra.Arquivos.Bancos;
using System;
using System.Collections.Generic;
using System.Linq;

namespace MeldeVel.Dominio.Pagamentos.AprovacoesPagamento
{
    public partial class ServicoAprovacaoPagamento : IServicoAprovacaoPagamento
    {
        private readonly IServicoAdministracaoAprovacao _servicoAdministracaoAprovacao;
        private readonly IDetalhesDaEmpresa _detalhesDaEmpresa;
        private readonly ITodosOsParametrosGerais _todosOsParametrosGerais;
        private readonly ITodasFilialUsuario _todasFilialUsuario;
        private readonly ITodasAsAssinaturasAprovacao _todasAsAssinaturasAprovacao;
        private readonly IServicoDeOrdemDePagamento _servicoDeOrdemDePagamento;
        private readonly IServicoDoContrato _servicoDoContrato;
        private readonly ITodasTransferenciaEntreConta _todasTransferenciaEntreConta;
        private readonly IFiltraContratoBancarioDePagamentoPorFilial _filtraContratoBancarioDePagamentoPorFilial;
        private readonly ITodasAsTransferenciaParaCliente _todasAsTransferenciaParaCliente;
        private readonly IFiltraTransferenciaParaClientePorContrato _filtraTransferenciaParaClientePorContrato;
        private readonly IFiltraTransferenciaParaClientePorVencimento _filtraTransferenciaParaClientePorVencimento;
        private readonly IFiltraTransferenciaParaClientePorSituacao _filtraTransferenciaParaClientePorSituacao;
        private readonly IFiltraTransferenciaParaClientePorCodigoCliente _filtraTransferenciaParaClientePorCodigoCliente;
        private readonly IFiltraTransferenciaParaClientePorStatus _filtraTransferenciaParaClientePorStatus;
        private readonly ITodosOsPagamento _todosOsPagamento;
        private readonly IControleDeTransacao _controleDeTransacao;
        private readonly ITodasOcorrenciasDoPagamento _todasOcorrenciasDoPagamento;
        private readonly IFiltraTransferenciaEntreContaPorIds _filtraTransferenciaEntreContaPorIds;
        private readonly IFiltraTransferenciaParaClientePorIds _filtraTransferenciaParaClientePorIds;
        private readonly IServicoDePagamento _servicoDePagamento;
        private readonly IServicoDeTransferenciaEntreConta _servicoDeTransferenciaEntreConta;
        private readonly IServicoDeTransferenciaParaCliente _servicoDeTransferenciaParaCliente;
        private readonly IFiltraOrdemDePagamentosPorCodigos _filtraOrdemDePagamentosPorCodigos;
        private readonly IFiltraOrdemDePagamentoPorStatus _filtraOrdemDePagamentoPorStatus;
        private readonly ITodasAsOrdensDePagamento _todasAsOrdensDePagamento;
        private readonly ITodasAsParcelas _todasAsParcelas;
        /// <summary>
        /// Lookup lists from here on are filled once in the constructor and then only read, so this
        /// instance never sees changes made to the underlying data after it was built.
        /// </summary>
        private readonly List<TiposDeTransferencia> _tiposDeTransferencia;
        private readonly List<KeyValuePair<string, string>> _boletoStatusString;
        private readonly List<KeyValuePair<int, string>> _situacoesDosBoletos;
        private readonly List<TipoDeMeioDePagamento> _tiposMeiosPagamento;
        private readonly List<KeyValuePair<int, string>> _segmentosDosBoletos;
        private readonly List<KeyValuePair<int, string>> _formaDePagamentoBanco;
        private readonly List<Filial> _filiais;
        /// <summary>
        /// Every bank payment contract, taken from the contract service at construction time rather
        /// than on each call.
        /// </summary>
        private readonly List<ContratoBancarioDePagamento> _todosContratos;
        private readonly List<BaseParaEnumerador<TipoChavePixEnum>> _tipoChavePix;
        private readonly List<KeyValuePair<int, string>> _boletoStatus;

        /// <summary>
        /// Stores the injected collaborators and then runs every lookup query straight away.
        /// Building an instance therefore costs those queries, and an exception from any of them
        /// stops construction.
        /// </summary>
        public ServicoAprovacaoPagamento(
            IServicoAdministracaoAprovacao servicoAdministracaoAprovacao,
            IDetalhesDaEmpresa detalhesDaEmpresa,
            ITodosOsParametrosGerais todosOsParametrosGerais,
            ITodasFilialUsuario todasFilialUsuario,
            ITodasAsAssinaturasAprovacao todasAsAssinaturasAprovacao,
            IServicoDeOrdemDePagamento servicoDeOrdemDePagamento,
            IServicoDoContrato servicoDoContrato,
            ITodosTipoDeTransferencia todosTipoDeTransferencia,
            ITodosOsBoletoStatus todosOsBoletoStatus,
            ITodasAsSituacoesDoBoleto todasAsSituacoesDoBoleto,
            ITodosOsTiposDeMeioDePgto todosOsTiposDeMeioDePgto,
            ITodosTipoSegmentoDeBoleto todosTipoSegmentoDeBoleto,
            ITodosOsTiposDeFormasDePagamentoBanco todosOsTiposDeFormasDePagamentoBanco,
            ITodasAsFiliais todasAsFiliais,
            ITodosOsEnumeradores todosOsEnumeradores,
            ITodasTransferenciaEntreConta todasTransferenciaEntreConta,
            IFiltraContratoBancarioDePagamentoPorFilial filtraContratoBancarioDePagamentoPorFilial,
            ITodasAsTransferenciaParaCliente todasAsTransferenciaParaCliente,
            IFiltraTransferenciaParaClientePorContrato filtraTransferenciaParaClientePorContrato,
            IFiltraTransferenciaParaClientePorVencimento filtraTransferenciaParaClientePorVencimento,
            IFiltraTransferenciaParaClientePorSituacao filtraTransferenciaParaClientePorSituacao,
            IFiltraTransferenciaParaClientePorCodigoCliente filtraTransferenciaParaClientePorCodigoCliente,
            IFiltraTransferenciaParaClientePorStatus filtraTransferenciaParaClientePorStatus,
            ITodosOsPagamento todosOsPagamento,
            IControleDeTransacao controleDeTransacao,
            ITodasOcorrenciasDoPagamento todasOcorrenciasDoPagamento,
            IFiltraTransferenciaEntreContaPorIds filtraTransferenciaEntreContaPorIds,
            IFiltraTransferenciaParaClientePorIds filtraTransferenciaParaClientePorIds,
            IServicoDePagamento servicoDePagamento,
            IServicoDeTransferenciaEntreConta servicoDeTransferenciaEntreConta,
            IServicoDeTransferenciaParaCliente servicoDeTransferenciaParaCliente,
            IFiltraOrdemDePagamentosPorCodigos filtraOrdemDePagamentosPorCodigos,
            IFiltraOrdemDePagamentoPorStatus filtraOrdemDePagamentoPorStatus,
            ITodasAsOrdensDePagamento todasAsOrdensDePagamento,
            ITodasAsParcelas todasAsParcelas)
        {
            _servicoAdministracaoAprovacao = servicoAdministracaoAprovacao;
            _detalhesDaEmpresa = detalhesDaEmpresa;
            _todosOsParametrosGerais = todosOsParametrosGerais;
            _todasFilialUsuario = todasFilialUsuario;
            _todasAsAssinaturasAprovacao = todasAsAssinaturasAprovacao;
            _servicoDeOrdemDePagamento = servicoDeOrdemDePagamento;
            _servicoDoContrato = servicoDoContrato;
            _todasTransferenciaEntreConta = todasTransferenciaEntreConta;
            _filtraContratoBancarioDePagamentoPorFilial = filtraContratoBancarioDePagamentoPorFilial;
            _todasAsTransferenciaParaCliente = todasAsTransferenciaParaCliente;
            _filtraTransferenciaParaClientePorContrato = filtraTransferenciaParaClientePorContrato;
            _filtraTransferenciaParaClientePorVencimento = filtraTransferenciaParaClientePorVencimento;
            _filtraTransferenciaParaClientePorSituacao = filtraTransferenciaParaClientePorSituacao;
            _filtraTransferenciaParaClientePorCodigoCliente = filtraTransferenciaParaClientePorCodigoCliente;
            _filtraTransferenciaParaClientePorStatus = filtraTransferenciaParaClientePorStatus;
            _todosOsPagamento = todosOsPagamento;
            _controleDeTransacao = controleDeTransacao;
            _todasOcorrenciasDoPagamento = todasOcorrenciasDoPagamento;
            _filtraTransferenciaEntreContaPorIds = filtraTransferenciaEntreContaPorIds;
            _filtraTransferenciaParaClientePorIds = filtraTransferenciaParaClientePorIds;
            _servicoDePagamento = servicoDePagamento;
            _servicoDeTransferenciaEntreConta = servicoDeTransferenciaEntreConta;
            _servicoDeTransferenciaParaCliente = servicoDeTransferenciaParaCliente;
            _filtraOrdemDePagamentosPorCodigos = filtraOrdemDePagamentosPorCodigos;
            _filtraOrdemDePagamentoPorStatus = filtraOrdemDePagamentoPorStatus;
            _todasAsOrdensDePagamento = todasAsOrdensDePagamento;
            _todasAsParcelas = todasAsParcelas;
            _tiposDeTransferencia = todosTipoDeTransferencia.ObterTodos();
            _boletoStatusString = todosOsBoletoStatus.ObterTodosString();
            _boletoStatus = todosOsBoletoStatus.ObterTodos();
            _todosContratos = servicoDoContrato.ObterTodos();
            _situacoesDosBoletos = todasAsSituacoesDoBoleto.ObterTodos();
            _tiposMeiosPagamento = todosOsTiposDeMeioDePgto.Todos();
            // The branch lookup is called with null and its result is copied into a List, so later
            // reads walk the stored list instead of the returned sequence.
            _filiais = todasAsFiliais.ObterTodas(null).ToList();
            _segmentosDosBoletos = todosTipoSegmentoDeBoleto.ObterTodos();
            _formaDePagamentoBanco = todosOsTiposDeFormasDePagamentoBanco.ObterTodos();
            _tipoChavePix = todosOsEnumeradores.ObterTodos<TipoChavePixEnum>();
        }

        private const string MenagemModeloDeAprovao = "Não exíste um modelo de aprovação configurado para o período vigente!";
        /// <summary>
        /// Builds the approval list for filtro.Usuario, going through up to three sources in turn
        /// and appending to one result list. An empty list comes back when there is no current
        /// administration, when it has no lines, when the user has no line, or when the user's
        /// approval type is Ordem.
        /// </summary>
        public List<DocumentoAprovacaoPagamento> ObterDisponiveisAprovacao(FiltroAprovacaoPagamento filtro)
        {
            var documentos = new List<DocumentoAprovacaoPagamento>();
            // The null-conditional chain turns a missing administration or missing Linhas into a
            // null user line, and the guard below returns on that. Past the guard, adminAprovacao
            // must be non-null, which is why DataVigencia is read later without a null check.
            var adminAprovacao = _servicoAdministracaoAprovacao.ObterAdmAprovacaoDataAtual();
            var usuarioLogado = adminAprovacao?.Linhas?.FirstOrDefault(x => x.Usuario == filtro.Usuario);

            // Users whose approval type is Ordem are handled by another flow and get nothing from
            // this method.
            if (usuarioLogado == null || usuarioLogado.TiposDeAprovacoesEnum == TiposDeAprovacoesEnum.Ordem) return documentos;

            // NaoInformado acts as "all origins": it enters this block and both transfer blocks
            // below, while a specific origin enters only its own block.
            if (filtro.OrigemAprovacao == EnumOrigemAprovacaoPagamento.PrevisaoPagamento || filtro.OrigemAprovacao == EnumOrigemAprovacaoPagamento.NaoInformado)
            {
                // Boleto filters come from both the request and the user's approval line, so what
                // each approver sees depends on their own line.
                var filtrosBoleto = ObterFiltrosBoleto(filtro, usuarioLogado);
                var boletos = _servicoDePagamento.ObterPor(filtrosBoleto);
                // Only boletos due on or after the day the set-up took effect are kept. For
                // example, with DataVigencia at 10th 14:00, .Date gives 10th 00:00, so a boleto
                // due on the 10th stays and one due on the 9th is dropped.
                boletos = boletos.Where(b => b.DueDate >= adminAprovacao.DataVigencia.Date).ToList();

                // The document-building helper runs only when at least one boleto passed the date
                // cut.
                if (boletos.Any())
                {
                    documentos.AddRange(ObterDocumentosAprovacaoDosBoletos(boletos, usuarioLogado));
                }
            }


            if (filtro.OrigemAprovacao == EnumOrigemAprovacaoPagamento.TransferenciaEntreConta || filtro.OrigemAprovacao == EnumOrigemAprovacaoPagamento.NaoInformado)
            {
                var transferenciaEntreContas = new List<TransferenciaEntreConta>();

                // Transfers between accounts are looked up only when no partner code is given. A
                // code made only of spaces counts as none because of Trim. With a real partner
                // code the list stays empty, so this origin adds nothing.
                if (string.IsNullOrEmpty(filtro.ParceiroCodigo?.Trim()))
                {
                    var filtrosTransferenciaEntreConta = ObterFiltrosTransferenciaEntreContas(filtro, usuarioLogado);
                    transferenciaEntreContas = _servicoDeTransferenciaEntreConta.ObterPor(filtrosTransferenciaEntreConta);
                }

                // The same start-date cut is applied to DataTransferencia, on the possibly empty
                // list.
                transferenciaEntreContas = transferenciaEntreContas.Where(b => b.DataTransferencia >= adminAprovacao.DataVigencia.Date).ToList();

                if(transferenciaEntreContas.Any())
                    documentos.AddRange(ObterDocumentosAprovacaoDasTransferenciaEntreContas(transferenciaEntreContas, usuarioLogado));
            }


            if (filtro.OrigemAprovacao == EnumOrigemAprovacaoPagamento.TransferenciaParaCliente || filtro.OrigemAprovacao == EnumOrigemAprovacaoPagamento.NaoInformado)
            {
                var filtrosTransferenciaParaCliente = ObterFiltrosTransferenciaParaCliente(filtro, usuarioLogado);
                // Transfers to clients are read straight from the repository with the filter
                // array, while the other two sources go through their services.
                var transferenciaParaCliente = _todasAsTransferenciaParaCliente.ObterPor(filtrosTransferenciaParaCliente.ToArray());
                transferenciaParaCliente = transferenciaParaCliente.Where(b => b.DataTransferencia >= adminAprovacao.DataVigencia.Date).ToList();

                if(transferenciaParaCliente.Any())
                    documentos.AddRange(ObterDocumentosAprovacaoDasTransferenciaParaCliente(transferenciaParaCliente, usuarioLogado));

                return documentos;
            }

            return documentos;
        }
        /// <summary>
        /// Reads the current administration once and passes the same instance to all three approval
        /// calls, so the whole batch is checked against one set-up. The calls run in order
        /// (previsões, then transfers between accounts, then transfers to clients), and an
        /// exception in one stops the ones after it.
        /// </summary>
        public void AprovarDocumentos(List<DocumentoAprovacaoPagamento> documentosAprovacao, string usuarioAprovador)
        {
            var admAprovacao = _servicoAdministracaoAprovacao.ObterAdmAprovacaoDataAtual();

            //PORPRIVISÃO DE PAGAMENTO

            var previsoesDePagamentoSelecionadas = documentosAprovacao
                                                    .Where(d => d.OrigemPag == "PRE" || (!d.Numero.Contains("TEC") && !d.Numero.Contains("TPC")))
                                                    .ToList();

            // Previsões are documents with OrigemPag "PRE", or whose Numero contains neither "TEC"
            // nor "TPC". For example, Numero "000451" with an empty OrigemPag is placed here. This
            // call runs even when the filtered list is empty.
            AprovarPrevisaoDePagamento(previsoesDePagamentoSelecionadas, usuarioAprovador, admAprovacao);

            //PORTRANSFERENCIA ENTRE CONTA
            var transferenciaEntreContaSelecionadas = documentosAprovacao.Where(d => d.OrigemPag == "TEC" || d.Numero.Contains("TEC")).ToList();

            // Transfers between accounts are chosen by OrigemPag "TEC" or by Numero containing
            // "TEC". For example, Numero "TEC-88" with OrigemPag "TEC" lands here. Contains is
            // case-sensitive, so "tec" in a number does not match.
            AprovarTransferenciaEntreContas(transferenciaEntreContaSelecionadas, usuarioAprovador, admAprovacao);

            //PORTRANSFERENCIA PARA CLIENTE          
            var transferenciaParaCliente = documentosAprovacao.Where(d => d.OrigemPag == "TPC" || d.Numero.Contains("TPC")).ToList();
            // Transfers to clients follow the same rule with "TPC", matched case-sensitively on
            // OrigemPag or as a substring of Numero, and are approved last.
            AprovarTransferenciaParaCliente(transferenciaParaCliente, usuarioAprovador, admAprovacao);
        }
    }
}
