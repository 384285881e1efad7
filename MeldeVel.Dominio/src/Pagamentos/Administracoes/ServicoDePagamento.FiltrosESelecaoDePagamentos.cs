/*
 * Turns payment records and search criteria into the objects the payment queries use. It copies
 * each Pagamento field by field into a Boleto, and it builds filter lists from a
 * FiltroBoletoPagamento, one list for the payment filter interface and one for the boleto filter
 * interface. The public entry point takes a FiltroPagamentoSelecao and derives a boleto filter and
 * a transfer-between-accounts filter; either may be null when the requested payment type rules it
 * out. It passes these and the client-transfer filter to ObterPagamentosParaOrdemDePagamento, then
 * can fill display descriptions on the results. The filter objects are instance fields reused on
 * every call, and the transfer builder writes default ids into the caller's selection lists, so
 * the order of calls matters.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using MeldeVel.Dominio.Filiais;
using MeldeVel.Dominio.Pagamentos.Administracoes.Boletos;
using MeldeVel.Dominio.Pagamentos.Administracoes.Boletos.Filtros;
using MeldeVel.Dominio.Pagamentos.Administracoes.Filtros;
using MeldeVel.Dominio.Pagamentos.Administracoes.TransferenciasEntreConta;
using MeldeVel.Dominio.Pagamentos.Administracoes.TransferenciasEntreConta.Filtros;
using MeldeVel.Dominio.Pagamentos.Administracoes.TransferenciasParaCliente;
using MeldeVel.Dominio.Pagamentos.Administracoes.TransferenciasParaCliente.Filtros;
using MeldeVel.Dominio.Pagamentos.Contratos;
using MeldeVel.Dominio.Pagamentos.Contratos.Filtros;
using MeldeVel.Infra.Tipos.Extensoes;

namespace MeldeVel.Dominio.Pagamentos.Administracoes
{
    public partial class ServicoDePagamento : IServicoDePagamento
    {
        /// <summary>
        /// Returns a new list with one Boleto per Pagamento, in input order. Empty input gives an
        /// empty list, and a null list throws because ForEach is called on it.
        /// </summary>
        private List<Boleto> ConvertePagamentoEmBoleto(List<Pagamento> pagamentos)
        {
            List<Boleto> boletos = new List<Boleto>();

            pagamentos.ForEach(pag =>
            {
                // Several targets take the same source value. DueDate and PmntDate both take
                // Vencimento, BoeSum and BoeSumSC both take TotalPagamento, the Favorecido bank
                // fields repeat CodigoBanco, NumeroDaAgencia and NumeroDaConta, and Observacao
                // fills both Comments and Observacao. DataVencimento comes from DataDaTransf, not
                // Vencimento. A null DataCriacao becomes DateTime.MinValue.
                var boleto = new Boleto
                {
                    BoeKey = (int)pag.Codigo,
                    BoeNum = (int)pag.BoletoId,
                    BoeStatus = pag.StatusStr,
                    CreateDate = pag.DataCriacao ?? DateTime.MinValue,
                    DueDate = pag.Vencimento,
                    PmntDate = pag.Vencimento,
                    PmntNum = pag.ContaPagarId,
                    BoeSum = pag.TotalPagamento,
                    BoeSumSC = pag.TotalPagamento,
                    CardCode = pag.ParceiroCodigo,
                    CardName = pag.ParceiroNome,
                    BPBankCod = pag.Banco,
                    BPBankBrnc = pag.Agencia,
                    BPBankAct = pag.ContaCorrente,
                    BPBankCtr = pag.PaisDoBanco,
                    Comments = pag.Observacao,
                    PayMethCod = pag.FormaDePagamento,
                    TipoTransf = pag.TipoTransf,
                    CodigoBanco = pag.CodigoBanco,
                    TipoBoleto = pag.TipoBoleto.ToString(),
                    NumeroDoDocumento = pag.NumeroDoDocumento,
                    VlDescAntecip1 = pag.VlDescAntecip1,
                    PrcDescAntecip1 = pag.PrcDescAntecip1,
                    VlDescAntecip2 = pag.VlDescAntecip2,
                    PrcDescAntecip2 = pag.PrcDescAntecip2,
                    CodigoContaDoForn = pag.CodigoContaDoForn,
                    NumeroDaConta = pag.NumeroDaConta,
                    NumeroDaAgencia = pag.NumeroDaAgencia,
                    Finalidade = pag.Finalidade,
                    DataVencimento = pag.DataDaTransf.To<DateTime>(),
                    TipoMeioPagamento = pag.TipoMeioPagamento,
                    SegmentoDoBoleto = pag.SegmentoDoBoleto,
                    FormaDePagamentoBanco = pag.FormaPagtoBanco,
                    FavorecidoBanco = pag.CodigoBanco,
                    FavorecidoAgencia = pag.NumeroDaAgencia,
                    FavorecidoConta = pag.NumeroDaConta,
                    CodigoDaReceita = pag.CodigoDaReceita,
                    IdentificadorFgts = pag.IdentificadorFgts,
                    TipoDePagamentoBanco = pag.TipoDePagamento,
                    CodigoDaFilial = pag.FilialId,
                    ValorPrincipal = pag.VlrPrincipDarf,
                    ValorDeMulta = pag.VlrMultaDarf,
                    ValorDeJuros = pag.VlrJuroDarf,
                    DataReferencia = pag.DtReferenciaDarf.To<DateTime>(),
                    ItemDeFormulario = pag.ItemDeFormulario,
                    BeneficiarioDePagamento = pag.BeneficPag,
                    NomeDoTerceiro = pag.NomeDoTerceiro,
                    InscricaoTerceiro = pag.InscricaoTerceiro,
                    TipoInscricaoTerceiro = pag.TipoInscricaoTerceiro,
                    CnpjContribuinte = pag.CnpjContribuinte,
                    Projeto = pag.Projeto,
                    PermitirPagaBoletoMultaJuros = pag.BoletoMultaJuros,
                    ValorOutraEntidade = pag.ValorOutraEntidade,
                    SituacaoDoBoleto = (int)pag.BoletoSituacao,
                    CodigoDoContrato = pag.CodigoDoContrato,
                    QuantidadeAssinaturas = pag.QuantidadeAssinaturas,
                    CodigoBarras = pag.CodigoBarras,
                    LinhaDigitavel = pag.LinhaDigitavel,
                    TipoContaFornecedor = pag.TipoContaFornecedor,
                    TipoChavePix = pag.TipoChavePix,
                    ChavePix = pag.ChavePix,
                    QrCodePix = pag.QrCodePix,
                    TxIdPix = pag.TxIdPix,
                    LinkUrlPix = pag.LinkUrlPix,
                    Observacao = pag.Observacao,
                    NossoNumeroBanco = pag.NossoNumeroBanco,
                    AutenticacaoPagamento = pag.AutenticacaoPagamento,
                    TipoIdentificacaoContribuite = pag.TipoIdentificacaoContribuite,
                    DividaAtivaEtiqueta = pag.DividaAtivaEtiqueta,
                    NumeroParcelaNotificacao = pag.NumeroParcelaNotificacao,
                    ProtocoloPagamentoOnline = pag.ProtocoloPagamentoOnline,
                    DataCriacaoPagamento = pag.DataCriacaoPagamento,
                    CentrosDeCusto = pag.CentrosDeCusto,
                    IdentificacaoJudicial = pag.IdentificacaoJudicial,
                    DonoTitular = pag.DonoTitular,
                    DonoTitularNome = pag.DonoTitularNome,
                    PermitirRiscoSacado = pag.PermitirRiscoSacado,
                    NumeroDaNota = pag.NumeroDaNota,
                    SerieStr = pag.SerieStr,
                    DataReferenciaNota = pag.DataReferenciaNota,
                    ContaPagarId = pag.ContaPagarId,
                    Usuario = pag.Usuario,
                    Moeda = pag.Moeda,
                    TotalMoedaEstrangeira = pag.TotalMoedaEstrangeira,
                    DataPagamento = pag.DataPagamento,
                    LancamentoAgrupadoId = pag.LancamentoAgrupadoId,
                    GrupoParceiro = pag.GrupoParceiro,
                    IdentificadorTedJudicial = pag.IdentificadorTedJudicial,
                    Ocorrencia = pag.Ocorrencia,
                    Operacao = pag.Operacao,
                    NumeroDaFatura = pag.NumeroDaFatura,
                };

                boletos.Add(boleto);
            });

            return boletos;
        }

        /// <summary>
        /// Builds the payment filter list from the shared filter instances held in fields. Each
        /// call assigns the criterion onto the same object and adds that object only when the
        /// criterion is set. A filter that is skipped keeps the value from an earlier call but is
        /// not in the returned list.
        /// </summary>
        private List<IFiltroPagamento> ObterFiltrosPagamento(FiltroBoletoPagamento filtro)
        {
            // The generated-by-add-on filter is always added, so even a filter object with no
            // criteria set still produces a restricted query.
            List<IFiltroPagamento> filtros = new List<IFiltroPagamento>
            {
                _filtroPagamentoPorGeradoPeloAddOn
            };

            // Any is called on FilialIds, TiposPagamento, SituacaoIds, ListaDeIds, Protocolos and
            // StatusIds, so each of these must be non-null; a null list throws instead of being
            // treated as empty.
            if (filtro.FilialIds.Any())
            {
                _filtroPagamentoPorFilial.CodigoDaFilial = filtro.FilialIds;
                filtros.Add(_filtroPagamentoPorFilial);
            }

            // Either bound alone is enough to add the due-date filter, and the missing bound is
            // passed through as null.
            if (filtro.VencimentoInicio.HasValue || filtro.VencimentoTermino.HasValue)
            {
                _filtroPagamentoPorVencimento.DataDeInicio = filtro.VencimentoInicio;
                _filtroPagamentoPorVencimento.DataDeTermino = filtro.VencimentoTermino;
                filtros.Add(_filtroPagamentoPorVencimento);
            }

            if (!string.IsNullOrEmpty(filtro.ParceiroCodigo))
            {
                _filtroPagamentoPorParceiro.ParceiroCodigo = filtro.ParceiroCodigo;
                filtros.Add(_filtroPagamentoPorParceiro);
            }

            // Zero or negative codes count as unset for ContratoCodigo, TipoPagamento,
            // FormaPagamentoBanco and GrupoParceiro.
            if (filtro.ContratoCodigo > 0)
            {
                _filtroPagamentoPorContrato.CodigoDoContrato = filtro.ContratoCodigo;
                filtros.Add(_filtroPagamentoPorContrato);
            }

            if (filtro.TipoPagamento > 0)
            {
                _filtroPagamentoPorTipoPagamento.TipoDePagamento = filtro.TipoPagamento;
                filtros.Add(_filtroPagamentoPorTipoPagamento);
            }

            if (filtro.TiposPagamento.Any())
            {
                _filtroPagamentoPorMeiosDePagamento.MeiosDePagamento = filtro.TiposPagamento;
                filtros.Add(_filtroPagamentoPorMeiosDePagamento);
            }

            if (filtro.FormaPagamentoBanco > 0)
            {
                _filtroPagamentoPorFormaDePagamentoBanco.FormaDePagamentoBanco = filtro.FormaPagamentoBanco;
                filtros.Add(_filtroPagamentoPorFormaDePagamentoBanco);
            }

            if (!string.IsNullOrEmpty(filtro.CodigoBarras))
            {
                _filtroPagamentoPorCodigoDeBarras.CodigoDeBarras = filtro.CodigoBarras;
                filtros.Add(_filtroPagamentoPorCodigoDeBarras);
            }

            if (!string.IsNullOrEmpty(filtro.Projeto))
            {
                _filtroPagamentoPorProjeto.ProjetoId = filtro.Projeto;
                filtros.Add(_filtroPagamentoPorProjeto);
            }

            if (filtro.SituacaoIds.Any())
            {
                _filtroPagamentoPorSituacao.SituacaoIds = filtro.SituacaoIds;
                filtros.Add(_filtroPagamentoPorSituacao);
            }

            if (filtro.ListaDeIds.Any())
            {
                _filtroPagamentoPorIds.ListaDeIds = filtro.ListaDeIds;
                filtros.Add(_filtroPagamentoPorIds);
            }

            if (filtro.Protocolos.Any())
            {
                _filtroPagamentoPorProtocoloPagamentoOnline.Protocolos = filtro.Protocolos;
                filtros.Add(_filtroPagamentoPorProtocoloPagamentoOnline);
            }

            if (filtro.GrupoParceiro > 0)
            {
                _filtroPagamentoPorGrupoParceiro.GrupoParceiro = filtro.GrupoParceiro;
                filtros.Add(_filtroPagamentoPorGrupoParceiro);
            }

            // This early return gives the same result as adding nothing: the status filter is
            // appended last, and only when status ids are present.
            if (!filtro.StatusIds.Any()) return filtros;

            _filtroPagamentoPorStatus.StatusIds = filtro.StatusIds;
            filtros.Add(_filtroPagamentoPorStatus);

            return filtros;
        }

        /// <summary>
        /// Mirrors ObterFiltrosPagamento but fills the IFiltroBoleto instances, and the partner
        /// code goes to the supplier filter's CardCode. For example, FilialIds {1, 2},
        /// ParceiroCodigo "F1" and everything else empty or zero gives [add-on filter, branch
        /// filter, supplier filter].
        /// </summary>
        private List<IFiltroBoleto> ObterFiltros(FiltroBoletoPagamento filtro)
        {
            var filtros = new List<IFiltroBoleto> { _filtroBoletoPorGeradoPeloAddOn };

            if (filtro.FilialIds.Any())
            {
                _filtroBoletoPorFilial.CodigoDaFilial = filtro.FilialIds;
                filtros.Add(_filtroBoletoPorFilial);
            }

            if (filtro.VencimentoInicio.HasValue || filtro.VencimentoTermino.HasValue)
            {
                _filtroBoletoPorVencimento.DataDeInicio = filtro.VencimentoInicio;
                _filtroBoletoPorVencimento.DataDeTermino = filtro.VencimentoTermino;
                filtros.Add(_filtroBoletoPorVencimento);
            }

            if (!string.IsNullOrEmpty(filtro.ParceiroCodigo))
            {
                _filtroBoletoPorFornecedor.CardCode = filtro.ParceiroCodigo;
                filtros.Add(_filtroBoletoPorFornecedor);
            }

            if (filtro.ContratoCodigo > 0)
            {
                _filtroBoletoPorContrato.CodigoDoContrato = filtro.ContratoCodigo;
                filtros.Add(_filtroBoletoPorContrato);
            }

            if (filtro.TipoPagamento > 0)
            {
                _filtroBoletoPorTipoPagamento.TipoDePagamento = filtro.TipoPagamento;
                filtros.Add(_filtroBoletoPorTipoPagamento);
            }

            if (filtro.TiposPagamento.Any())
            {
                _filtroBoletoPorMeiosDePagamento.MeiosDePagamento = filtro.TiposPagamento;
                filtros.Add(_filtroBoletoPorMeiosDePagamento);
            }

            if (filtro.FormaPagamentoBanco > 0)
            {
                _filtroBoletoPorFormaDePagamentoBanco.FormaDePagamentoBanco = filtro.FormaPagamentoBanco;
                filtros.Add(_filtroBoletoPorFormaDePagamentoBanco);
            }

            if (!string.IsNullOrEmpty(filtro.CodigoBarras))
            {
                _filtroBoletoPorCodigoDeBarras.CodigoDeBarras = filtro.CodigoBarras;
                filtros.Add(_filtroBoletoPorCodigoDeBarras);
            }

            if (!string.IsNullOrEmpty(filtro.Projeto))
            {
                _filtroBoletoPorProjeto.ProjetoId = filtro.Projeto;
                filtros.Add(_filtroBoletoPorProjeto);
            }

            if (filtro.SituacaoIds.Any())
            {
                _filtroBoletoPorSituacao.SituacaoIds = filtro.SituacaoIds;
                filtros.Add(_filtroBoletoPorSituacao);
            }

            if (filtro.ListaDeIds.Any())
            {
                _filtroBoletoPorIds.ListaDeIds = filtro.ListaDeIds;
                filtros.Add(_filtroBoletoPorIds);
            }

            if (filtro.Protocolos.Any())
            {
                _filtroBoletoPorProtocoloPagamentoOnline.Protocolos = filtro.Protocolos;
                filtros.Add(_filtroBoletoPorProtocoloPagamentoOnline);
            }
            
            if (filtro.GrupoParceiro > 0)
            {
                _filtroBoletoPorGrupoParceiro.GrupoParceiro = filtro.GrupoParceiro;
                filtros.Add(_filtroBoletoPorGrupoParceiro);
            }

            if (!filtro.StatusIds.Any()) return filtros;

            _filtroBoletoPorStatus.StatusIds = filtro.StatusIds;
            filtros.Add(_filtroBoletoPorStatus);

            return filtros;
        }

        /// <summary>
        /// The three builders run in this order because the transfer-between-accounts builder adds
        /// default ids to the caller's SituacaoIds and StatusIds when they are empty. The boleto
        /// builder therefore sees the original empty lists and applies its own defaults, while the
        /// client-transfer builder sees the lists with that default added.
        /// </summary>
        public List<PagamentoSelecao> ObterPagamentosParaOrdemDePagamentoPor(FiltroPagamentoSelecao filtroPagamentoSelecao)
        {
            var filtroBoleto = ObterFiltrosParaBoletos(filtroPagamentoSelecao);
            var filtroTransferenciaParaConta = ObterFiltrosParaTransferenciaEntreContas(filtroPagamentoSelecao);
            var filtroTransferenciaParaCliente = ObterFiltrosParaTransferenciaParaClientes(filtroPagamentoSelecao);

            // Either boleto or transfer-between-accounts filter may be null here, depending on
            // TipoPagamento.
            var pagamentoSelecaos = ObterPagamentosParaOrdemDePagamento(filtroBoleto, filtroTransferenciaParaConta, filtroTransferenciaParaCliente);
            // Descriptions are added after the query, in place on the returned objects, and only
            // when PreencherCombo is set.
            PreencherCombosSelecaoPagamento(filtroPagamentoSelecao.PreencherCombo, pagamentoSelecaos);

            return pagamentoSelecaos;
        }

        private void PreencherCombosSelecaoPagamento(bool preencherCombo, List<PagamentoSelecao> pagamentoSelecaos)
        {
            if (!preencherCombo) return;
            // A null list makes `?.Any()` null, the negation stays null, and `?? true` turns it
            // into a return. So both null and empty lists stop here, before the three lookups
            // below are loaded.
            if (!pagamentoSelecaos?.Any() ?? true) return;


            // Contracts, bank payment forms and payment means are each loaded once per call and
            // then searched in memory for every row, instead of being queried per row.
            var contratos = _servicoDoContrato.ObterTodos();
            var formasDePagamentoBanco = _todosOsTiposDeFormasDePagamentoBanco.ObterTodos();
            var tiposDePagamento = _todosOsTiposDeMeioDePgto.ObterTodos();

            pagamentoSelecaos.ForEach(pagamento =>
            {
                var contrato = contratos.FirstOrDefault(x => x.Codigo == pagamento.ContratoOrigem);

                var formaDePagamentoBanco = formasDePagamentoBanco.FirstOrDefault(x => x.Key == pagamento.FormaDePagamentoBanco);
                var tipoDePagamento = tiposDePagamento.FirstOrDefault(x => x.Key == pagamento.TipoMeioPagamento);
                // The contract lookup uses null-conditional access, so a row whose ContratoOrigem
                // matches no contract gets the text " - ".
                pagamento.ContratoOrigemDescricao = $"{contrato?.Codigo} - {contrato?.Descricao}";
                pagamento.SituacaoDescricao = pagamento.SituacaoEnum.GetDescription();
                pagamento.StatusDescricao = pagamento.StatusEnum.GetDescription();
                // Bank payment form and payment means texts are built as "Key - Value" from the
                // matched lookup entry.
                pagamento.FormaDePagamentoBancoDescricao = $"{formaDePagamentoBanco.Key} - {formaDePagamentoBanco.Value}";
                pagamento.TipoMeioPagamentoDescricao = $"{tipoDePagamento.Key} - {tipoDePagamento.Value}";
            });
        }

        /// <summary>
        /// Returns null when the requested type is transfer between accounts, so no boleto query is
        /// built. Otherwise it copies due dates, contract, partner and the user's branches, and
        /// applies default situation and status ids when the caller gives none.
        /// </summary>
        private FiltroBoletoPagamento ObterFiltrosParaBoletos(FiltroPagamentoSelecao filtroPagamentoSelecao)
        {
            var tipoDePagamento = (TiposDeMeioPagamento)filtroPagamentoSelecao.TipoPagamento;
            if (tipoDePagamento == TiposDeMeioPagamento.TransferenciaEntreContas) return null;

            // isOrdemBordero picks which default situation is used further down when the caller
            // sends no situation ids.
            var isOrdemBordero = filtroPagamentoSelecao.TipoDaOrdemDePagamento == 2;

            // Due-date bounds are copied as given, null included; ObterFiltros adds the date
            // filter when either bound has a value.
            var filtroBoleto = new FiltroBoletoPagamento { VencimentoInicio = filtroPagamentoSelecao.VencimentoInicio, VencimentoTermino = filtroPagamentoSelecao.VencimentoTermino };
            if (filtroPagamentoSelecao.ContratoCodigo > 0)
            {
                filtroBoleto.ContratoCodigo = filtroPagamentoSelecao.ContratoCodigo;
            }
            if (!string.IsNullOrEmpty(filtroPagamentoSelecao.ParceiroCodigo))
            {
                filtroBoleto.ParceiroCodigo = filtroPagamentoSelecao.ParceiroCodigo;
            }

            // Branches come from the connected user's name. If the branch service returns null,
            // FilialIds becomes null rather than an empty list.
            var filiaisDoUsuario = _servicoDeFilial.ObterPorUsuario(_usuarioConectado.UserName, null)?.Select(x => x.Codigo).ToList();
            filtroBoleto.FilialIds = filiaisDoUsuario;

            // When the caller supplied situation ids, the boleto filter holds that same list
            // object, not a copy.
            if (filtroPagamentoSelecao.SituacaoIds.Any())
            {
                filtroBoleto.SituacaoIds = filtroPagamentoSelecao.SituacaoIds;
            }
            else
            {
                // Exactly one of these two lines applies. With no caller situations, a bordero
                // order looks for scheduled boletos and any other order looks for generated ones.
                if (!isOrdemBordero) filtroBoleto.SituacaoIds = new List<int> { (int)BoletoSituacao.Gerado };
                if (isOrdemBordero) filtroBoleto.SituacaoIds = new List<int> { (int)BoletoSituacao.Agendado };
            }

            // Status defaults to generated. For example, TipoPagamento 0, a bordero order and
            // empty lists give SituacaoIds {Agendado}, StatusIds {Gerado} and no payment-type
            // filter.
            filtroBoleto.StatusIds = filtroPagamentoSelecao.StatusIds.Any() ? filtroPagamentoSelecao.StatusIds : new List<int> { (int)BoletoStatus.Gerado };

            // Payment type 0 means no type restriction, so TipoPagamento stays unset and
            // ObterFiltros skips that filter.
            if (Convert.ToInt32(tipoDePagamento) == 0) return filtroBoleto;

            filtroBoleto.TipoPagamento = Convert.ToInt32(tipoDePagamento);

            return filtroBoleto;
        }

        /// <summary>
        /// Returns null unless TipoPagamento is zero or transfer between accounts. The filter is
        /// bounded by due dates, by the given contract or else by every contract of the user's
        /// branches, and by situation and status lists with defaults added.
        /// </summary>
        private FiltroTransferenciaEntreConta ObterFiltrosParaTransferenciaEntreContas(FiltroPagamentoSelecao filtroPagamentoSelecao)
        {
            var tipoDePagamento = (TiposDeMeioPagamento)filtroPagamentoSelecao.TipoPagamento;
            var filtroTransferenciaEntreConta = new FiltroTransferenciaEntreConta();

            // The filter object is created before this check, but it is returned only when the
            // type is 0 or transfer between accounts.
            if (tipoDePagamento != TiposDeMeioPagamento.TransferenciaEntreContas && (int)tipoDePagamento != 0) return null;
            filtroTransferenciaEntreConta.DataVencimentoDe = filtroPagamentoSelecao.VencimentoInicio;
            filtroTransferenciaEntreConta.DataVencimentoAte = filtroPagamentoSelecao.VencimentoTermino;

            // An explicit contract code replaces the branch-based contract lookup and becomes a
            // single-item list.
            if (filtroPagamentoSelecao.ContratoCodigo > 0)
            {
                filtroTransferenciaEntreConta.ContratosCodigo = new List<int> { filtroPagamentoSelecao.ContratoCodigo };
            }
            else
            {
                // With no contract given, every contract of the connected user's branches is
                // fetched, and their codes become the allowed contract list.
                var filiaisDoUsuario = _servicoDeFilial.ObterPorUsuario(_usuarioConectado.UserName, null)?.Select(x => x.Codigo).ToList();
                var filtroContrato = new FiltroContratoDePagamento { CodigosFilial = filiaisDoUsuario };
                var contratos = _servicoDoContrato.ObterPor(filtroContrato);
                filtroTransferenciaEntreConta.ContratosCodigo = contratos.Select(x => x.Codigo).ToList();
            }

            // The default id 1 is added to the caller's own list, so it stays on
            // filtroPagamentoSelecao after this method returns and is seen by any builder that
            // runs later.
            if (!filtroPagamentoSelecao.SituacaoIds.Any())
            {
                filtroPagamentoSelecao.SituacaoIds.Add(1);
            }
            // ListaDeSituacao and ListaDeStatus hold the caller's list objects, so later changes
            // to those lists also change this filter.
            filtroTransferenciaEntreConta.ListaDeSituacao = filtroPagamentoSelecao.SituacaoIds;

            if (!filtroPagamentoSelecao.StatusIds.Any())
            {
                filtroPagamentoSelecao.StatusIds.Add(1);
            }
            filtroTransferenciaEntreConta.ListaDeStatus = filtroPagamentoSelecao.StatusIds;

            return filtroTransferenciaEntreConta;
        }
    }
}
