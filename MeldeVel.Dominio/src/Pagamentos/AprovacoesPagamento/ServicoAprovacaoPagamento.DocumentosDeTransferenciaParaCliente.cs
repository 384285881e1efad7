/*
 * Turns customer transfers into payment-approval documents for one approving user, and builds the
 * filter list used to search for those transfers.
 * ObterDocumentosAprovacaoDasTransferenciaParaCliente drops transfers the user has already signed
 * or whose value is over the user's limits. When any of the user's branches has its own limit,
 * branch limits take over. Each remaining transfer goes through
 * ConverteTransferenciaParaClienteEmDocumentoAprovacao. ObterFiltrosTransferenciaParaCliente
 * configures filter objects held in fields of the class and returns them in a list, so the same
 * instances are overwritten on each call.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using MeldeVel.Dominio.Filiais;
using MeldeVel.Infra.Arquivos.Extensoes;
using MeldeVel.Dominio.Pagamentos.Administracoes.Transferencia;
using MeldeVel.Dominio.Pagamentos.Administracoes.TransferenciasParaCliente;
using MeldeVel.Dominio.Pagamentos.Administracoes.TransferenciasParaCliente.Filtros;
using MeldeVel.Dominio.Pagamentos.AdmintracoesAprovacao;
using MeldeVel.Dominio.Pagamentos.Contratos;
using MeldeVel.Dominio.Pagamentos.Contratos.Filtros;

namespace MeldeVel.Dominio.Pagamentos.AprovacoesPagamento
{
    public partial class ServicoAprovacaoPagamento : IServicoAprovacaoPagamento
    {
        /// <summary>
        /// Returns one document per transfer the user may still approve. In the overall-limit path
        /// the input order is kept. In the branch path, results come out grouped in the order of
        /// the user's branches.
        /// </summary>
        private List<DocumentoAprovacaoPagamento> ObterDocumentosAprovacaoDasTransferenciaParaCliente(
            List<TransferenciaParaCliente> transferenciasCliente,
            AdministracaoAprovacaoLinha aprovacaoUsuario
        )
        {
            var documentosAprovacao = new List<DocumentoAprovacaoPagamento>();

            var numerotransferencias = transferenciasCliente.Select(x => x.NrTransferencia).ToList();
            var iniciaPaginacao = 0;
            var totalPaginar = 1000;
            var listaAssinaturasAprovacao = new List<AssinaturasAprovacao>();
            var filtroAprovacoesPendentesOuPagas = new List<TransferenciaParaCliente>();

            // Signatures are fetched 1000 transfer numbers at a time. For 2500 transfers the loop
            // queries items 0–999, 1000–1999 and 2000–2499, then stops once the offset reaches the
            // count. An empty input makes no query at all.
            while (iniciaPaginacao < numerotransferencias.Count)
            {
                var paginaAtual = numerotransferencias.Skip(iniciaPaginacao).Take(totalPaginar).ToList();
                var assinaturasAprovacoes = _todasAsAssinaturasAprovacao.ObterPor(paginaAtual, aprovacaoUsuario.Usuario);
                listaAssinaturasAprovacao.AddRange(assinaturasAprovacoes);
                iniciaPaginacao += paginaAtual.Count;
            }
            // This is the baseline result. A transfer passes when its value is at or under the
            // user's overall limit and its number has no signature from this user. A value equal
            // to the limit passes, since the test is <=.
            filtroAprovacoesPendentesOuPagas = transferenciasCliente
                .Where(b => b.ValorDaTransferencia <= aprovacaoUsuario.ValorLimitePrevisao &&
                            !listaAssinaturasAprovacao.Select(x => x.CodigoDocumento).ToList().Contains(b.NrTransferencia)
                ).ToList();

            // The branch path runs only when at least one of the user's branches has a positive
            // limit. Otherwise the baseline above is the final list.
            if (aprovacaoUsuario.Filiais.Exists(c => c.ValorLimitePrevisao > 0))
            {
                var transferenciasPorFiliais = new List<TransferenciaParaCliente>();
                // Points the shared branch filter at every branch of the user, so one contract
                // query returns the contracts of all of them, grouped by branch code.
                _filtraContratoBancarioDePagamentoPorFilial.CodigoFilial = aprovacaoUsuario.Filiais.Select(c => c.FilialCodigo).ToList();

                var filtroContrato = new List<IFiltraContratoBancarioDePagamento> {_filtraContratoBancarioDePagamentoPorFilial};
                var todasAsFiliais = _servicoDoContrato.ObterPor(filtroContrato.ToArray(), false).GroupBy(x => x.CodigoDaFilial);

                // A transfer whose contract belongs to a branch must be within that branch's own
                // limit, or within the overall limit when the branch's limit is zero.
                foreach (var filial in aprovacaoUsuario.Filiais)
                {
                    var grupoDaFilial = todasAsFiliais.FirstOrDefault(x => x.Key == filial.FilialCodigo);

                    // A branch with no contracts adds no transfers.
                    if (grupoDaFilial is null)
                        continue;

                    var contratosFilial = grupoDaFilial.Select(c => c.Codigo).ToList();

                    transferenciasPorFiliais.AddRange(transferenciasCliente.Where(t =>
                        t.ValorDaTransferencia <= (filial.ValorLimitePrevisao > 0 ? filial.ValorLimitePrevisao : aprovacaoUsuario.ValorLimitePrevisao) &&
                        contratosFilial.Contains(t.ContratoOrigem) &&
                        !listaAssinaturasAprovacao.Select(x => x.CodigoDocumento).ToList().Contains(t.NrTransferencia)));
                }

                // The branch result replaces the baseline only when it is non-empty. If no
                // transfer matches any branch, the overall-limit baseline is returned instead.
                // When it does replace the baseline, transfers whose contract belongs to none of
                // the user's branches are left out.
                if (transferenciasPorFiliais.Any())
                    filtroAprovacoesPendentesOuPagas = transferenciasPorFiliais;
            }

            filtroAprovacoesPendentesOuPagas.ForEach(t =>
            {
                var documentosAprovacaoTransferencia = ConverteTransferenciaParaClienteEmDocumentoAprovacao(t);
                documentosAprovacao.Add(documentosAprovacaoTransferencia);
            });
            return documentosAprovacao;
        }

        private DocumentoAprovacaoPagamento ConverteTransferenciaParaClienteEmDocumentoAprovacao(
            TransferenciaParaCliente transferenciaParaCliente
        )
        {
            // A transfer whose origin contract is not found in _todosContratos still produces a
            // document. The fields taken from the contract then fall back to empty strings or
            // null.
            var contratoOrigem = _todosContratos.FirstOrDefault(x => x.Codigo == transferenciaParaCliente.ContratoOrigem);
            var filialOrigem = _filiais.FirstOrDefault(f => f.Codigo == contratoOrigem?.CodigoDaFilial);

            var situacaoDescricao = _situacoesDosBoletos
                .FirstOrDefault(s => s.Key == transferenciaParaCliente.Situacao);

            var statusBoletoDescricao = _boletoStatus.FirstOrDefault(s => s.Key == transferenciaParaCliente.Status);

            // Agency '1234' with digit '5' becomes '1234-5', and without a digit it stays '1234'.
            // Filial reads as the code, then ' - ', then the company name, using the branch name
            // when the company name is null. FormaPagamentoBanco, Status and Situacao fall back to
            // an empty string. MeioDePagamento and TipoTransferencia stay null when no code
            // matches. DataGeracao and DataLancamento share one source date, and DataVencimento
            // and DataPagamento share another.
            return new DocumentoAprovacaoPagamento
            {
                AgenciaOrigem = string.IsNullOrEmpty(contratoOrigem?.AgenciaDigito)
                    ? contratoOrigem?.Agencia ?? ""
                    : contratoOrigem.Agencia + "-" + contratoOrigem.AgenciaDigito,
                BancoCodigo = transferenciaParaCliente.FavorecidoBanco,
                BancoOrigem = contratoOrigem?.CodigoDoBanco,
                CodigoChave = transferenciaParaCliente.Id,
                ContaOrigem = !string.IsNullOrEmpty(contratoOrigem?.ContaDigito)
                    ? contratoOrigem?.ContaCorrente + "-" + contratoOrigem?.ContaDigito
                    : contratoOrigem?.ContaCorrente,
                ContasPagar = Convert.ToInt32(transferenciaParaCliente.CodigoTransferenciaSap),
                ContratoOrigem = contratoOrigem?.DescricaoComContaEBanco ?? "",
                DataGeracao = transferenciaParaCliente.DataLancamento,
                DataLancamento = transferenciaParaCliente.DataLancamento,
                DataVencimento = transferenciaParaCliente.DataTransferencia,
                DataPagamento = transferenciaParaCliente.DataTransferencia,
                Filial = filialOrigem != null
                    ? filialOrigem.Codigo + " - " + (filialOrigem.NomeDaEmpresa ?? filialOrigem.NomeDaFilial)
                    : "",
                FormaPagamentoBanco = _formaDePagamentoBanco
                    .FirstOrDefault(x => x.Key == transferenciaParaCliente.FormaDePagamentoBanco).Value ?? "",
                MeioDePagamento = _tiposMeiosPagamento
                    .FirstOrDefault(m => m.Codigo == transferenciaParaCliente.TipoDePagamentoBanco)?.Descricao,
                NumeroDaConta = transferenciaParaCliente.FavorecidoConta,
                NumeroAgencia = transferenciaParaCliente.FavorecidoAgencia,
                Numero = transferenciaParaCliente.NrTransferencia,
                OrigemPag = "TPC",
                ParceiroCodigo = transferenciaParaCliente.CodigoCliente,
                ParceiroNome = transferenciaParaCliente.NomeCliente,
                Status = statusBoletoDescricao.Value ?? "",
                Situacao = situacaoDescricao.Value ?? "",
                TipoTransferencia = _tiposDeTransferencia
                    .FirstOrDefault(t => t.Codigo == transferenciaParaCliente.TipoDeTransfrencia)?.Descricao,
                TotalPagamento = transferenciaParaCliente.ValorDaTransferencia,
                Assinaturas = transferenciaParaCliente.QuantidadeAssinaturas,
                ValorExtenso = transferenciaParaCliente.ValorPorExtenso,
                SituacaoEnum = transferenciaParaCliente.SituacaoEnum,
                Observacao = transferenciaParaCliente.Observacao,
                Usuario = transferenciaParaCliente.Usuario
            };
        }

        /// <summary>
        /// Builds the search filters for transfers from the request and the user's approval line.
        /// The situation, due-date and status filters are always added. The partner and contract
        /// filters are added only under the conditions below.
        /// </summary>
        private List<IFiltraTransferenciaParaCliente> ObterFiltrosTransferenciaParaCliente(
            FiltroAprovacaoPagamento filtro,
            AdministracaoAprovacaoLinha aprovacaoUsuario
        )
        {
            // Every filter added here is a class field configured in place. A later call therefore
            // reconfigures the same objects this returned list holds.
            var filtrosDePesquisa = new List<IFiltraTransferenciaParaCliente>();
            // The resolved branch codes are used only when no contract code is given.
            var filiais = ObterFiliais(filtro, aprovacaoUsuario);

            // A null or empty partner code adds no partner filter.
            if (!string.IsNullOrEmpty(filtro.ParceiroCodigo))
            {
                _filtraTransferenciaParaClientePorCodigoCliente.CodigoCliente = filtro.ParceiroCodigo;
                filtrosDePesquisa.Add(_filtraTransferenciaParaClientePorCodigoCliente);
            }

            // A contract code of 0 counts as no contract, and the search then falls back to the
            // contracts of the resolved branches. With no branches either, no contract filter is
            // added.
            if (filtro.ContratoCodigo > 0)
            {
                _filtraTransferenciaParaClientePorContrato.ContratosCodigo = new List<int> {filtro.ContratoCodigo};
                filtrosDePesquisa.Add(_filtraTransferenciaParaClientePorContrato);
            }
            else
            {
                if (filiais.Any())
                {
                    // This reuses the same branch filter instance as the approval path above and
                    // overwrites its branch codes.
                    _filtraContratoBancarioDePagamentoPorFilial.CodigoFilial = filiais;
                    var filtroContratosBancarios = new List<IFiltraContratoBancarioDePagamento>
                        {_filtraContratoBancarioDePagamentoPorFilial};
                    var todosContratosBancarios = _servicoDoContrato.ObterPor(filtroContratosBancarios.ToArray(), false);
                    var contratos = todosContratosBancarios.Select(x => x.Codigo).ToList();
                    _filtraTransferenciaParaClientePorContrato.ContratosCodigo = contratos;
                    filtrosDePesquisa.Add(_filtraTransferenciaParaClientePorContrato);
                }
            }

            // With no situation ids, a list holding only -1 is set instead of leaving the filter
            // out. This way a situation filter is always in the list.
            if (filtro.SituacaoIds.Any())
            {
                _filtraTransferenciaParaClientePorSituacao.ListaDeSituacao = filtro.SituacaoIds;
                filtrosDePesquisa.Add(_filtraTransferenciaParaClientePorSituacao);
            }
            else
            {
                _filtraTransferenciaParaClientePorSituacao.ListaDeSituacao = new List<int>{-1};
                filtrosDePesquisa.Add(_filtraTransferenciaParaClientePorSituacao);
            }

            // The due-date range is copied exactly as the request gives it, and this filter is
            // added on every call.
            _filtraTransferenciaParaClientePorVencimento.DataDeInicio = filtro.DataDeInicio;
            _filtraTransferenciaParaClientePorVencimento.DataDeTermino = filtro.DataDeTermino;
            filtrosDePesquisa.Add(_filtraTransferenciaParaClientePorVencimento);

            // The status filter always carries the single value 1, whatever the request contains.
            _filtraTransferenciaParaClientePorStatus.ListaDeStatus = new List<int> {1};
            filtrosDePesquisa.Add(_filtraTransferenciaParaClientePorStatus);

            return filtrosDePesquisa;
        }
    }
}
