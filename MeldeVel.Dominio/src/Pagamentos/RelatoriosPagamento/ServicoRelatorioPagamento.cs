/*
 * Builds a PDF payment report from three sources: bank slips (boletos), transfers between
 * accounts, and transfers to clients, each fetched with filters derived from the same
 * FiltroRelatorioPagamento. ObterRelatorioPdf fetches each source, attaches installments to slips
 * and client transfers, and loads the contracts those items reference and the branches of those
 * contracts. Each item then becomes a RelatorioPagamento row, and the sorted rows go to the report
 * repository, which renders the PDF. The transfer filter objects are injected once and kept in
 * fields, so each call overwrites their properties before adding them to a filter list. General
 * parameters and company details are read once, in the constructor.
 */
using System.Collections.Generic;
using System.Linq;
using MeldeVel.Dominio.Pagamentos.Contratos.Filtros;

namespace MeldeVel.Dominio.Pagamentos.RelatoriosPagamento
{
    public class ServicoRelatorioPagamento:IServicoRelatorioPagamento
    {
        #region Fields

        private readonly IFiltraContratoBancarioDePagamentoPorFilial _filtraContratoBancarioDePagamentoPorFilial;
        private readonly Pagamentos.Administracoes.TransferenciasParaCliente.ITodasAsTransferenciaParaClienteParcela _todasAsParcelasCliente;
        private readonly Pagamentos.Administracoes.IServicoDePagamento _servicoDePagamento;
        private readonly ITodosOsRelatorioDePagamento _todosOsRelatorioDePagamento;
        private readonly Pagamentos.Administracoes.TransferenciasParaCliente.ITodasAsTransferenciaParaCliente _todasAsTransfCliente;
        private readonly Pagamentos.Administracoes.TransferenciasEntreConta.ITodasTransferenciaEntreConta _todasAsTransfConta;
        private readonly Pagamentos.Parcelas.ITodasAsParcelas _todasAsParcelas;
        private readonly Pagamentos.Contratos.IServicoDoContrato _servicoDoContrato;
        private readonly Filiais.IServicoDeFilial _servicoDeFilial;
        private readonly Pagamentos.Administracoes.TransferenciasEntreConta.Filtros.IFiltraTransferenciaEntreContaPorSituacao _filtroTrasfContaPorSituacao;
        private readonly Pagamentos.Administracoes.TransferenciasEntreConta.Filtros.IFiltraTransferenciaEntreContaPorContrato _filtroTrasfContaPorContrato;
        private readonly Pagamentos.Administracoes.TransferenciasEntreConta.Filtros.IFiltraTransferenciaEntreContaPorVencimento _filtroTrasfContaPorVencimento;
        private readonly Pagamentos.Administracoes.TransferenciasParaCliente.Filtros.IFiltraTransferenciaParaClientePorSituacao _filtroTrasfClientePorSituacao;
        private readonly Pagamentos.Administracoes.TransferenciasParaCliente.Filtros.IFiltraTransferenciaParaClientePorContrato _filtroTrasfClientePorContrato;
        private readonly Pagamentos.Administracoes.TransferenciasParaCliente.Filtros.IFiltraTransferenciaParaClientePorCodigoCliente _filtroTrasfClientePorFornecedor;
        private readonly Pagamentos.Administracoes.TransferenciasParaCliente.Filtros.IFiltraTransferenciaParaClientePorVencimento _filtroTrasfClientePorVencimento;
        private readonly DetalhesDaEmpresas.IDetalhesDaEmpresa _detalhesDaEmpresa;
        /// <summary>
        /// Company details read once in the constructor. Its MoedaCorrente is the currency for
        /// every transfer row, and for a slip row when the slip has no currency.
        /// </summary>
        private readonly DetalhesDaEmpresas.DetalheDaEmpresa _detalheDaEmpresa;
        /// <summary>
        /// Decides which branch name ObterRazaoSocialOuNomeFantasia returns, for both the report's
        /// branch column and the partner column of transfers between accounts.
        /// </summary>
        private readonly ParametroGerais.ParametroGeral _parametroGeral;
        /// <summary>
        /// Compared against note numbers, contract codes and branch codes: a value at or below it
        /// means "not set" for contract and branch codes.
        /// </summary>
        private const int Zero = 0;
        #endregion

        public ServicoRelatorioPagamento(
            IFiltraContratoBancarioDePagamentoPorFilial filtraContratoBancarioDePagamentoPorFilial,
            ITodosOsRelatorioDePagamento todosOsRelatorioDePagamento,
            Pagamentos.Parcelas.ITodasAsParcelas todasAsParcelas,
            Pagamentos.Contratos.IServicoDoContrato servicoDoContrato,
            Filiais.IServicoDeFilial servicoDeFilial,
            Pagamentos.Administracoes.TransferenciasEntreConta.Filtros.IFiltraTransferenciaEntreContaPorSituacao filtroTrasfContaPorSituacao,
            Pagamentos.Administracoes.TransferenciasEntreConta.Filtros.IFiltraTransferenciaEntreContaPorContrato filtroTrasfContaPorContrato,
            Pagamentos.Administracoes.TransferenciasEntreConta.Filtros.IFiltraTransferenciaEntreContaPorVencimento filtroTrasfContaPorVencimento,
            Pagamentos.Administracoes.TransferenciasEntreConta.ITodasTransferenciaEntreConta todasAsTransfConta,
            Pagamentos.Administracoes.TransferenciasParaCliente.Filtros.IFiltraTransferenciaParaClientePorSituacao filtroTrasfClientePorSituacao,
            Pagamentos.Administracoes.TransferenciasParaCliente.Filtros.IFiltraTransferenciaParaClientePorContrato filtroTrasfClientePorContrato,
            Pagamentos.Administracoes.TransferenciasParaCliente.Filtros.IFiltraTransferenciaParaClientePorCodigoCliente filtroTrasfClientePorFornecedor,
            Pagamentos.Administracoes.TransferenciasParaCliente.Filtros.IFiltraTransferenciaParaClientePorVencimento filtroTrasfClientePorVencimento,
            Pagamentos.Administracoes.TransferenciasParaCliente.ITodasAsTransferenciaParaCliente todasAsTransfCliente,
            Pagamentos.Administracoes.TransferenciasParaCliente.ITodasAsTransferenciaParaClienteParcela todasAsParcelasCliente,
            Pagamentos.Administracoes.IServicoDePagamento servicoDePagamento,
            ParametroGerais.ITodosOsParametrosGerais todosOsParametrosGerais,
            DetalhesDaEmpresas.IDetalhesDaEmpresa detalhesDaEmpresa)
        {
            this._filtraContratoBancarioDePagamentoPorFilial = filtraContratoBancarioDePagamentoPorFilial;
            this._todosOsRelatorioDePagamento = todosOsRelatorioDePagamento;
            this._servicoDoContrato = servicoDoContrato;
            this._servicoDeFilial = servicoDeFilial;
            this._todasAsParcelas = todasAsParcelas;
            this._filtroTrasfContaPorSituacao = filtroTrasfContaPorSituacao;
            this._filtroTrasfContaPorContrato = filtroTrasfContaPorContrato;
            this._filtroTrasfContaPorVencimento = filtroTrasfContaPorVencimento;
            this._todasAsTransfConta = todasAsTransfConta;
            this._filtroTrasfClientePorSituacao = filtroTrasfClientePorSituacao;
            this._filtroTrasfClientePorContrato = filtroTrasfClientePorContrato;
            this._filtroTrasfClientePorFornecedor = filtroTrasfClientePorFornecedor;
            this._filtroTrasfClientePorVencimento = filtroTrasfClientePorVencimento;
            this._todasAsTransfCliente = todasAsTransfCliente;
            this._todasAsParcelasCliente = todasAsParcelasCliente;
            this._servicoDePagamento = servicoDePagamento;
            this._detalhesDaEmpresa = detalhesDaEmpresa;
            // Falls back to a default ParametroGeral when none is stored, so the switch in
            // ObterRazaoSocialOuNomeFantasia never reads a null parameter object.
            this._parametroGeral = todosOsParametrosGerais.Obter() ?? new ParametroGerais.ParametroGeral();
            // Fetched with a null argument and kept for the lifetime of the instance, so later
            // changes to company details are not seen by this instance.
            this._detalheDaEmpresa = this._detalhesDaEmpresa.Obter(null);
        }

        #region Public Methods

        /// <summary>
        /// Gathers the three sources, enriches them, converts them to rows and returns the PDF
        /// stream. Each source is empty when the filter's payment methods exclude it, so the report
        /// can hold any mix of slips and transfers.
        /// </summary>
        public System.IO.MemoryStream ObterRelatorioPdf(Pagamentos.RelatoriosPagamento.Filtros.FiltroRelatorioPagamento filtroRelatorioPagamento)
        {
            var relatoriosPagamento = new List<RelatorioPagamento>();

            var todosOsBoletos = ObterBoletos(filtroRelatorioPagamento);
            // All slip numbers are collected so installments are fetched in one query instead of
            // once per slip.
            var boletos = todosOsBoletos.Select(x => x.BoeNum).ToList();
            var parcelas = _todasAsParcelas.ObtemParcelaVinculadaAoBoletoPor(boletos);
            // Installments are distributed by CodigoDoPagamento matching BoeNum; a slip with no
            // match gets an empty list, which later yields zero interest, fine and discount and an
            // empty note list.
            todosOsBoletos.ForEach(boleto => boleto.Parcelas = parcelas
               .Where(p => p.CodigoDoPagamento == boleto.BoeNum)
               .ToList());

            var transferenciaEntreContas = ObterTransferenciasEntreContas(filtroRelatorioPagamento);
            var transferenciaParaClientes = ObterTransferenciasParaClente(filtroRelatorioPagamento);
            var codigoTransfCliente = transferenciaParaClientes.Select(x=>x.Id).ToList();
            // One query for the installments of all client transfers, keyed by transfer Id.
            var parcelasClientes = _todasAsParcelasCliente.ObterParcelaVinculadaATransfClientePor(codigoTransfCliente);
            // Matching compares the installment's NumeroDaParcela as text with the transfer's
            // NrTransferencia, e.g. installment number 15 is attached to the transfer whose
            // NrTransferencia is "15".
            transferenciaParaClientes.ForEach(trasnfClientes => trasnfClientes.Parcelas = parcelasClientes.Where(p => p.NumeroDaParcela.ToString() == trasnfClientes.NrTransferencia).ToList());
            // Grouping removes duplicates within each source only; a contract used by both a slip
            // and a transfer, e.g. code 7, is passed twice to the contract lookup.
            var codigosContratoExistentes = todosOsBoletos.GroupBy(x => x.CodigoDoContrato).Select(x => x.Key).ToList();
            codigosContratoExistentes.AddRange(transferenciaEntreContas.GroupBy(x => x.ContratoOrigem).Select(x => x.Key));
            codigosContratoExistentes.AddRange(transferenciaParaClientes.GroupBy(x => x.ContratoOrigem).Select(x => x.Key));


            var contratos = _servicoDoContrato.ObterPor(codigosContratoExistentes.ToArray());
            // Branch codes of the loaded contracts; this is a deferred query, evaluated again for
            // each branch tested in the Where below.
            var filiaisCodigos = contratos.GroupBy(x => new
            {
                Filial = x.CodigoDaFilial
            }).Select(x => x.Key.Filial);
            // All branches are loaded and narrowed in memory to those owning a loaded contract, so
            // any branch outside this list resolves to null in the converters.
            var filials = _servicoDeFilial.ObterTodas(null).Where(x => filiaisCodigos.Contains(x.Codigo)).ToList();

            // The three converters append to the same list; the stable sort below keeps this
            // append order for rows with equal keys, so slips come before transfers on ties.
            ConverterBoletosEmRelatorioPagamento(todosOsBoletos, relatoriosPagamento, contratos, filials);
            ConverterTransferenciaEntreContasEmRelatorioPagamento(transferenciaEntreContas, relatoriosPagamento, contratos, filials);
            ConverterTransferenciaParaClienteEmRelatorioPagamento(transferenciaParaClientes, relatoriosPagamento, contratos, filials);

            // Rows are grouped by contract description, then ordered by payment date, partner code
            // and payment method.
            relatoriosPagamento = relatoriosPagamento
                .OrderBy(x => x.ContratoNome)
                .ThenBy(x => x.DataPagamento)
                .ThenBy(x => x.ParceiroCodigo)
                .ThenBy(x => x.MeioDePagamento)
                .ToList();

            return _todosOsRelatorioDePagamento.ObterRelatorioPdf(relatoriosPagamento, filtroRelatorioPagamento);
        }

        #endregion

        #region Private Methods

        /// <summary>
        /// NomeFantasia and NomeRazaoSocialFantasiaDocFantasia return the trimmed AliasName;
        /// NomeRazaoSocial and NomeRazaoSocialFantasiaDocRazao return the trimmed NomeDaFilial. A
        /// null branch, a null name or any other enum value yields an empty string.
        /// </summary>
        private string ObterRazaoSocialOuNomeFantasia(Filiais.Filial filial)
        {
            string result = string.Empty;
            switch (_parametroGeral.OrigemNomeFilialEnum)
            {
                case Filiais.OrigemNomeFilialEnum.NomeFantasia:
                    result = filial?.AliasName?.Trim() ?? string.Empty;
                    break;
                case Filiais.OrigemNomeFilialEnum.NomeRazaoSocial:
                    result = filial?.NomeDaFilial?.Trim() ?? string.Empty;
                    break;
                case Filiais.OrigemNomeFilialEnum.NomeRazaoSocialFantasiaDocRazao:
                    result = filial?.NomeDaFilial?.Trim() ?? string.Empty;
                    break;
                case Filiais.OrigemNomeFilialEnum.NomeRazaoSocialFantasiaDocFantasia:
                    result = filial?.AliasName?.Trim() ?? string.Empty;
                    break;
            }

            return result;
        }


        /// <summary>
        /// Adds one row per slip, using the contract list for the contract description and the
        /// contract's branch for the branch columns.
        /// </summary>
        private void ConverterBoletosEmRelatorioPagamento(
            List<Pagamentos.Administracoes.Boletos.Boleto> boletos
            , List<RelatorioPagamento> relatoriosPagamento
            , List<Pagamentos.Contratos.ContratoBancarioDePagamento> contratos
            , List<Filiais.Filial> filials)
        {
            boletos.ForEach(boleto =>
            {
                // A slip whose contract was not loaded gets a null contract, so its branch is also
                // null, its branch code becomes 0 and its contract name becomes "Sem Contrato".
                var contrato = contratos.FirstOrDefault(x => x.Codigo == boleto.CodigoDoContrato);
                var filial = filials.FirstOrDefault(x => x.Codigo == contrato?.CodigoDaFilial);
                // Only a null slip currency falls back to the company currency; an empty string is
                // kept as it is.
                var moeda = boleto.Moeda ?? _detalheDaEmpresa.MoedaCorrente;
                // The slip currency "S/" is reported as "PEN"; every other slip currency is kept
                // unchanged.
                if(!string.IsNullOrEmpty(boleto.Moeda) && boleto.Moeda == "S/") moeda = "PEN";
                // Each installment is shown as "note - installment", using the manual number when
                // the note number is zero, e.g. notes 123 and 0 with manual 55 on installments 1
                // and 2 give "123 - 1,55 - 2".
                var numeroNotas = string.Join(",", boleto.Parcelas.Select(x =>
                    x.NumeroNota != Zero ? $"{x.NumeroNota} - {x.NumeroDaParcela}" : $"{x.NumeroManual} - {x.NumeroDaParcela}").ToList());

                // ValorTotal comes from the slip's own BoeSum, while interest, fine and discount
                // are summed from the attached installments and are zero when none were attached.
                var relatorioMensal = new RelatorioPagamento
                {
                    DataVencimento = boleto.DueDate,
                    DataPagamento = boleto.DataPagamento,
                    ContratoCodigo = boleto.CodigoDoContrato,
                    ContratoNome = contratos.FirstOrDefault(x => x.Codigo == boleto.CodigoDoContrato)?.DescricaoComContaEBanco ?? "Sem Contrato",
                    MeioDePagamento = boleto.TipoMeioPagamento,
                    NumeroBoleto = boleto.BoeNum.ToString(),
                    Situacao = boleto.SituacaoDoBoleto,
                    ValorTotal = boleto.BoeSum,
                    ValorDeJuros = boleto.Parcelas.Sum(x=>x.ValorDoJurosMora),
                    ValorDeMulta = boleto.Parcelas.Sum(x=>x.ValorMulta),
                    ValorDeDesconto = boleto.Parcelas.Sum(x=>x.ValorDoDesconto),
                    NumeroNotas = numeroNotas,
                    ParceiroCodigo = boleto.CardCode,
                    ParceiroNome = boleto.CardName,
                    Moeda = moeda
                };

                // Branch code 0 marks a slip whose contract or branch could not be resolved.
                relatorioMensal.FilialCodigo = filial?.Codigo ?? 0;
                relatorioMensal.FilialNome = ObterRazaoSocialOuNomeFantasia(filial);

                relatoriosPagamento.Add(relatorioMensal);
            });
        }

        /// <summary>
        /// Adds one row per transfer between accounts. The destination branch fills the partner
        /// columns and the origin contract's branch fills the branch columns, so one row can name
        /// two different branches.
        /// </summary>
        private void ConverterTransferenciaEntreContasEmRelatorioPagamento(
            List<Pagamentos.Administracoes.TransferenciasEntreConta.TransferenciaEntreConta> transferenciaEntreContas
            , List<RelatorioPagamento> relatoriosPagamento
            , List<Pagamentos.Contratos.ContratoBancarioDePagamento> contratos
            , List<Filiais.Filial> filials)
        {
            transferenciaEntreContas.ForEach(transfConta =>
            {
                var contrato = contratos.FirstOrDefault(x => x.Codigo == transfConta.ContratoOrigem);
                // The destination branch is searched only among branches of loaded contracts, so a
                // destination branch with no contract in the report leaves a null partner code and
                // an empty partner name.
                var filial = filials.FirstOrDefault(x => x.Codigo == transfConta.FilialDestinoCodigo);

                var relatorioMensal = new RelatorioPagamento
                {
                    DataVencimento = transfConta.DataTransferencia,
                    DataPagamento = transfConta.DataTransferencia,
                    ContratoCodigo = transfConta.ContratoOrigem,
                    ContratoNome = contratos.FirstOrDefault(x => x.Codigo == transfConta.ContratoOrigem)?.DescricaoComContaEBanco ?? "Sem Contrato",
                    MeioDePagamento = (int)Pagamentos.Administracoes.TiposDeMeioPagamento.TransferenciaEntreContas,
                    NumeroBoleto = transfConta.NrTransferencia,
                    Situacao = transfConta.Situacao,
                    ValorTotal = transfConta.ValorDaTransferencia,
                    ParceiroCodigo = filial?.Codigo.ToString(),
                    ParceiroNome = ObterRazaoSocialOuNomeFantasia(filial),
                    Moeda = _detalheDaEmpresa.MoedaCorrente,
                };
                // The branch columns come from the origin contract, not from the destination
                // branch looked up above.
                var filialContrato = filials.FirstOrDefault(x => x.Codigo == contrato?.CodigoDaFilial);
                relatorioMensal.FilialCodigo = filialContrato?.Codigo ?? 0;
                relatorioMensal.FilialNome = ObterRazaoSocialOuNomeFantasia(filialContrato);

                relatoriosPagamento.Add(relatorioMensal);
            });
        }

        /// <summary>
        /// Adds one row per client transfer, with the client as partner and the origin contract's
        /// branch as branch. Unlike transfers between accounts, due date and payment date come from
        /// two different fields.
        /// </summary>
        private void ConverterTransferenciaParaClienteEmRelatorioPagamento(
            List<Pagamentos.Administracoes.TransferenciasParaCliente.TransferenciaParaCliente> transferenciaParaClientes
            , List<RelatorioPagamento> relatoriosPagamento
            , List<Pagamentos.Contratos.ContratoBancarioDePagamento> contratos
            , List<Filiais.Filial> filials)
        {
            transferenciaParaClientes.ForEach(transfCliente =>
            {
                // Same "note - installment" format as for slips, built from the installments
                // attached in ObterRelatorioPdf.
                var notas = transfCliente.Parcelas.Select(x =>
                    x.NumeroNota != Zero ? $"{x.NumeroNota} - {x.NumeroDaParcela}" : $"{x.NumeroManual} - {x.NumeroDaParcela}").ToList();
                string numeroNotas = string.Join(",", notas);
                var contrato = contratos.FirstOrDefault(x => x.Codigo == transfCliente.ContratoOrigem);
                var filial = filials.FirstOrDefault(x => x.Codigo == contrato?.CodigoDaFilial);
                var relatorioMensal = new RelatorioPagamento
                {
                    DataVencimento = transfCliente.DataTransferencia,
                    DataPagamento = transfCliente.DataDoPagamento,
                    ContratoCodigo = transfCliente.ContratoOrigem,
                    ContratoNome = contratos.FirstOrDefault(x => x.Codigo == transfCliente.ContratoOrigem)?.DescricaoComContaEBanco ?? "Sem Contrato",
                    MeioDePagamento = (int)Pagamentos.Administracoes.TiposDeMeioPagamento.TransferenciaParaCliente,
                    NumeroBoleto = transfCliente.NrTransferencia,
                    Situacao = transfCliente.Situacao,
                    ValorTotal = transfCliente.ValorDaTransferencia,
                    NumeroNotas = numeroNotas,
                    ParceiroCodigo = transfCliente.CodigoCliente,
                    ParceiroNome = transfCliente.NomeCliente,
                    Moeda = _detalheDaEmpresa.MoedaCorrente
                };

                // Branch code 0 marks a transfer whose contract or branch could not be resolved.
                relatorioMensal.FilialCodigo = filial?.Codigo ?? 0;
                relatorioMensal.FilialNome = ObterRazaoSocialOuNomeFantasia(filial);

                relatoriosPagamento.Add(relatorioMensal);
            });
        }

        /// <summary>
        /// A null filter from ObterFitroBoleto means slips were excluded by payment method, so no
        /// query is made and an empty list is returned.
        /// </summary>
        private List<Pagamentos.Administracoes.Boletos.Boleto> ObterBoletos(Pagamentos.RelatoriosPagamento.Filtros.FiltroRelatorioPagamento filtroRelatorioPagamento)
        {
            var filtroBoleto = ObterFitroBoleto(filtroRelatorioPagamento);

            return filtroBoleto != null ? _servicoDePagamento.ObterPor(filtroBoleto) : new List<Pagamentos.Administracoes.Boletos.Boleto>();
        }

        /// <summary>
        /// Builds the slip filter from the report filter. It returns null when payment methods were
        /// chosen but all of them are transfer methods, e.g. only TransferenciaParaCliente. An
        /// empty method list leaves TiposPagamento unset, so slips of every type are fetched.
        /// </summary>
        private Pagamentos.Administracoes.Boletos.Filtros.FiltroBoletoPagamento ObterFitroBoleto(Pagamentos.RelatoriosPagamento.Filtros.FiltroRelatorioPagamento filtroRelatorioPagamento)
        {
            var meiosDeTransferencias = new List<Pagamentos.Administracoes.TiposDeMeioPagamento>
            {
                Pagamentos.Administracoes.TiposDeMeioPagamento.TransferenciaEntreContas,
                Pagamentos.Administracoes.TiposDeMeioPagamento.TransferenciaParaCliente
            };
            // Transfer methods are removed because slips are only queried by their own method
            // types.
            var meiosPagamento = filtroRelatorioPagamento.MeioDePagamento.Where(m => !meiosDeTransferencias.Contains(m)).ToList();
            if (!meiosPagamento.Any() && filtroRelatorioPagamento.MeioDePagamento.Any())
            {
                return null;
            }

            var filtroBoleto = new Pagamentos.Administracoes.Boletos.Filtros.FiltroBoletoPagamento();

            if (meiosPagamento.Any())
            {
                filtroBoleto.TiposPagamento = meiosPagamento.Select(x => (int)x).ToList();
            }

            if (filtroRelatorioPagamento.Situacao.Any())
            {
                // The situation list is passed on as it is.
                filtroBoleto.SituacaoIds = filtroRelatorioPagamento.Situacao;
            }

            if (filtroRelatorioPagamento.ContratoCodigo > Zero)
            {
                filtroBoleto.ContratoCodigo = filtroRelatorioPagamento.ContratoCodigo;
            }

            if (!string.IsNullOrWhiteSpace(filtroRelatorioPagamento.ParceiroCodigo))
            {
                filtroBoleto.ParceiroCodigo = filtroRelatorioPagamento.ParceiroCodigo;
            }

            // The report's payment-date bounds are always copied onto the slip's due-date bounds,
            // even when they are not set.
            filtroBoleto.VencimentoInicio = filtroRelatorioPagamento.DataPagamentoInicio;
            filtroBoleto.VencimentoTermino = filtroRelatorioPagamento.DataPagamentoTermino;

            // A branch code at or below zero means no branch restriction, so FilialIds stays
            // unset.
            if (filtroRelatorioPagamento.FilialCodigo <= Zero)
            {
                return filtroBoleto;
            }

            filtroBoleto.FilialIds = new List<int>() { filtroRelatorioPagamento.FilialCodigo };

            return filtroBoleto;
        }

        /// <summary>
        /// With an empty filter list no query is made, which happens when the chosen payment
        /// methods exclude transfers between accounts, or when a partner code is set without a
        /// situation or contract.
        /// </summary>
        private List<Pagamentos.Administracoes.TransferenciasEntreConta.TransferenciaEntreConta> ObterTransferenciasEntreContas(Pagamentos.RelatoriosPagamento.Filtros.FiltroRelatorioPagamento filtroRelatorioPagamento)
        {
            var filtros = ObterFitroTransferenciasEntreContas(filtroRelatorioPagamento);

            return filtros.Any() ? _todasAsTransfConta.ObterPor(filtros.ToArray()) : new List<Pagamentos.Administracoes.TransferenciasEntreConta.TransferenciaEntreConta>();
        }

        /// <summary>
        /// Sets properties on the shared filter fields and returns the ones that apply. Situation
        /// and contract filters are added only when set; the date filter and the branch-derived
        /// contract filter are added only when no partner code is given.
        /// </summary>
        private List<Pagamentos.Administracoes.TransferenciasEntreConta.Filtros.IFiltraTransferenciaEntreConta> ObterFitroTransferenciasEntreContas(Pagamentos.RelatoriosPagamento.Filtros.FiltroRelatorioPagamento filtroRelatorioPagamento)
        {
            var filtros = new List<Pagamentos.Administracoes.TransferenciasEntreConta.Filtros.IFiltraTransferenciaEntreConta>();
            var meiosDeTransferencias = new List<Pagamentos.Administracoes.TiposDeMeioPagamento>
            {
                Pagamentos.Administracoes.TiposDeMeioPagamento.TransferenciaEntreContas,
            };
            var meiosPagamento = filtroRelatorioPagamento.MeioDePagamento.Where(m => meiosDeTransferencias.Contains(m)).ToList();

            // Payment methods were chosen without TransferenciaEntreContas, so no filters are
            // returned and no transfers of this kind are fetched.
            if (!meiosPagamento.Any() && filtroRelatorioPagamento.MeioDePagamento.Any())
            {
                return filtros;
            }

            // The copied list is only used to test whether any situation was chosen.
            var listLong = filtroRelatorioPagamento.Situacao.ToList();
            if (listLong.Any())
            {
                _filtroTrasfContaPorSituacao.ListaDeSituacao = filtroRelatorioPagamento.Situacao;
                filtros.Add(_filtroTrasfContaPorSituacao);
            }

            if (filtroRelatorioPagamento.ContratoCodigo > Zero)
            {
                _filtroTrasfContaPorContrato.ContratosCodigo = new List<int>() { filtroRelatorioPagamento.ContratoCodigo };
                filtros.Add(_filtroTrasfContaPorContrato);
            }

            // With a partner code set, the filters built so far are returned at once, without the
            // date filter or the branch filter.
            if (!string.IsNullOrWhiteSpace(filtroRelatorioPagamento.ParceiroCodigo))
            {
                return filtros;
            }

            // Past this point the date filter is always added, even when both dates are unset.
            _filtroTrasfContaPorVencimento.DataDeInicio = filtroRelatorioPagamento.DataPagamentoInicio;
            _filtroTrasfContaPorVencimento.DataDeTermino = filtroRelatorioPagamento.DataPagamentoTermino;
            filtros.Add(_filtroTrasfContaPorVencimento);

            if (filtroRelatorioPagamento.FilialCodigo <= Zero)
            {
                return filtros;
            }

            // Filtering transfers by branch is done through contracts. The branch's payment
            // contracts are looked up first, and their codes are set on the contract filter. A
            // single contract code set above is kept only if it belongs to the branch.
            _filtraContratoBancarioDePagamentoPorFilial.CodigoFilial = new List<int>() { filtroRelatorioPagamento.FilialCodigo };
            var contratos = _servicoDoContrato.ObterPor(new IFiltraContratoBancarioDePagamento[] { _filtraContratoBancarioDePagamentoPorFilial }, false);
            // Example: branch 3 owns contracts 10 and 11; with contract code 0 the filter gets
            // [10, 11], with 11 it gets [11], and with 12 it gets an empty list.
            _filtroTrasfContaPorContrato.ContratosCodigo = contratos.Select(x => x.Codigo).Where(c => filtroRelatorioPagamento.ContratoCodigo <= Zero || c == filtroRelatorioPagamento.ContratoCodigo).ToList();
            filtros.Add(_filtroTrasfContaPorContrato);

            return filtros;
        }

        /// <summary>
        /// Returns no transfers without a query when the filter list is empty, which happens only
        /// when payment methods were chosen without TransferenciaParaCliente.
        /// </summary>
        private List<Pagamentos.Administracoes.TransferenciasParaCliente.TransferenciaParaCliente> ObterTransferenciasParaClente(Pagamentos.RelatoriosPagamento.Filtros.FiltroRelatorioPagamento filtroRelatorioPagamento)
        {
            var retorno = new List<Pagamentos.Administracoes.TransferenciasParaCliente.TransferenciaParaCliente>();
            var filtros = ObterFiltrosTransferenciasParaClente(filtroRelatorioPagamento);

            return filtros.Any() ? _todasAsTransfCliente.ObterPor(filtros.ToArray()) : retorno;
        }

        /// <summary>
        /// Same rules as for transfers between accounts, except that a partner code adds a
        /// client-code filter and the date and branch filters are still applied.
        /// </summary>
        private List<Pagamentos.Administracoes.TransferenciasParaCliente.Filtros.IFiltraTransferenciaParaCliente> ObterFiltrosTransferenciasParaClente(Pagamentos.RelatoriosPagamento.Filtros.FiltroRelatorioPagamento filtroRelatorioPagamento)
        {
            var filtros = new List<Pagamentos.Administracoes.TransferenciasParaCliente.Filtros.IFiltraTransferenciaParaCliente>();
            var meiosDeTransferencias = new List<Pagamentos.Administracoes.TiposDeMeioPagamento>
            {
                Pagamentos.Administracoes.TiposDeMeioPagamento.TransferenciaParaCliente
            };

            var meiosPagamento = filtroRelatorioPagamento.MeioDePagamento.Where(m => meiosDeTransferencias.Contains(m)).ToList();

            // Payment methods were chosen without TransferenciaParaCliente, so no filters are
            // returned and no client transfers are fetched.
            if (!meiosPagamento.Any() && filtroRelatorioPagamento.MeioDePagamento.Any())
            {
                return filtros;
            }

            // The copied list is only used to test whether any situation was chosen.
            var listLong = filtroRelatorioPagamento.Situacao.ToList();
            if (listLong.Any())
            {
                _filtroTrasfClientePorSituacao.ListaDeSituacao = filtroRelatorioPagamento.Situacao;
                filtros.Add(_filtroTrasfClientePorSituacao);
            }

            if (filtroRelatorioPagamento.ContratoCodigo > Zero)
            {
                _filtroTrasfClientePorContrato.ContratosCodigo = new List<int>() { filtroRelatorioPagamento.ContratoCodigo };
                filtros.Add(_filtroTrasfClientePorContrato);
            }

            if (!string.IsNullOrWhiteSpace(filtroRelatorioPagamento.ParceiroCodigo))
            {
                // The report's partner code is matched against the client code of the transfer.
                _filtroTrasfClientePorFornecedor.CodigoCliente = filtroRelatorioPagamento.ParceiroCodigo;
                filtros.Add(_filtroTrasfClientePorFornecedor);
            }

            // The date filter is always added, so from here the returned list is never empty.
            _filtroTrasfClientePorVencimento.DataDeInicio = filtroRelatorioPagamento.DataPagamentoInicio;
            _filtroTrasfClientePorVencimento.DataDeTermino = filtroRelatorioPagamento.DataPagamentoTermino;
            filtros.Add(_filtroTrasfClientePorVencimento);

            if (filtroRelatorioPagamento.FilialCodigo <= Zero)
            {
                return filtros;
            }

            // Branch filtering works the same way as for transfers between accounts. The contract
            // filter's codes are limited to the codes of the branch's contracts.
            _filtraContratoBancarioDePagamentoPorFilial.CodigoFilial = new List<int>() { filtroRelatorioPagamento.FilialCodigo };
            var contratos = _servicoDoContrato.ObterPor(new IFiltraContratoBancarioDePagamento[] { _filtraContratoBancarioDePagamentoPorFilial }, false);
            // Example: branch 3 owns contracts 10 and 11; with contract code 0 the filter gets
            // [10, 11], with 11 it gets [11], and with 12 it gets an empty list.
            _filtroTrasfClientePorContrato.ContratosCodigo = contratos.Select(x => x.Codigo).Where(c => filtroRelatorioPagamento.ContratoCodigo <= Zero || c == filtroRelatorioPagamento.ContratoCodigo).ToList();
            filtros.Add(_filtroTrasfClientePorContrato);

            return filtros;
        }

        #endregion
    }
}
