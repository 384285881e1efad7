/*
 * Builds cash-flow analyses for a VisaoFluxo view. ExecutarAnaliseDeFluxo turns the view into a
 * FiltroAnaliseVisaoFluxo, and ObterFiltros turns that into a list of injected filter objects that
 * the repository applies. The returned rows are padded with filler dates and labelled with a
 * period name, and then one of three builders fills the RetornoAnaliseDoFluxo: comparison, grouped
 * or detailed. Three instance fields carry state from one step to the next: _inicioDoPeriodo,
 * _periodosParaAnalise and _agrupadorOperacional. They are set or reset at the start of each run.
 * ObterDetalhamentoAgrupadorFluxo reuses the same filter path to fetch the rows behind one grouped
 * line.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using MeldeVel.Dominio.AnalisesFinanceiras.AnalisesDeFluxo.Filtros;
using MeldeVel.Dominio.AnalisesFinanceiras.Enums;
using MeldeVel.Dominio.AnalisesFinanceiras.VisaosFluxo;
using MeldeVel.Dominio.Sbo.SaldosContaContabil;
using MeldeVel.Dominio.Sbo.SaldosContaContabil.Filtros;
using MeldeVel.Infra.Tipos.Extensoes;

namespace MeldeVel.Dominio.AnalisesFinanceiras.AnalisesDeFluxo
{
    /// <summary>
    /// Each filter dependency is held as a single instance whose properties are overwritten on
    /// every query. Several fields are also written during a run. As a result, one instance holds
    /// per-call state between its steps.
    /// </summary>
    public class ServicoDeAnaliseVisaoFluxo : IServicoDeAnaliseVisaoFluxo
    {
        /// <summary>
        /// Repository that receives the assembled filter array and returns the AnaliseVisaoFluxo
        /// rows.
        /// </summary>
        private readonly ITodasAsAnaliseVisaoFluxo _todasAsAnaliseVisaoFluxo;
        /// <summary>
        /// These filter objects are configured by ObterFiltros, which sets their properties and
        /// adds them to a list only when the matching filter value is present.
        /// </summary>
        private readonly IFiltroAnaliseVisaoFluxoPorFiliais _filtroAnaliseVisaoFluxoPorFiliais;
        private readonly IFiltroAnaliseVisaoFluxoCategorias _filtroAnaliseVisaoFluxoCategorias;
        private readonly IFiltroAnaliseVisaoFluxoPorContaCaixa _filtroAnaliseVisaoFluxoPorContaCaixa;
        private readonly IFiltroAnaliseVisaoFluxoPorTipoMovimento _filtroAnaliseVisaoFluxoPorTipoMovimento;
        private readonly IFiltroAnaliseVisaoFluxoPorTipoFluxo _filtroAnaliseVisaoFluxoPorTipoFluxo;
        private readonly IFiltroAnaliseVisaoFluxoPorItemsFluxo _filtroAnaliseVisaoFluxoPorItemsFluxo;
        private readonly IFiltroAnaliseVisaoFluxoPorStatusBoleto _filtroAnaliseVisaoFluxoPorStatusBoleto;
        private readonly IFiltroAnaliseVisaoFluxoPorSituacaoBoleto _filtroAnaliseVisaoFluxoPorSituacaoBoleto;
        private readonly IFiltroAnaliseVisaoFluxoPorProjetos _filtroAnaliseVisaoFluxoPorProjetos;
        private readonly IFiltroAnaliseVisaoFluxoPorPeriodo _filtroAnaliseVisaoFluxoPorPeriodo;
        private readonly IFiltroAnaliseVisaoFluxoPorUmaFilial _filtroAnaliseVisaoFluxoPorUmaFilial;
        private readonly IFiltroAnaliseVisaoFluxoPorUmaCategoria _filtroAnaliseVisaoFluxoPorUmaCategoria;
        private readonly IFiltroAnaliseVisaoFluxoPorUmaContaTransacao _filtroAnaliseVisaoFluxoPorUmaContaTransacao;
        private readonly IFiltroAnaliseVisaoFluxoPorUmProjeto _filtroAnaliseVisaoFluxoPorUmProjeto;
        private readonly IFiltroAnaliseVisaoFluxoPorUmItemFluxo _filtroAnaliseVisaoFluxoPorUmItemFluxo;
        private readonly IFiltroAnaliseVisaoFluxoPorUmParceiro _filtroAnaliseVisaoFluxoPorUmParceiro;
        private readonly IFiltroAnaliseVisaoFluxoPorContasParaDesconsiderar _filtroAnaliseVisaoFluxoPorContasParaDesconsiderar;
        private readonly IFiltroAnaliseVisaoFluxoTiposDocumento _filtroAnaliseVisaoFluxoTiposDocumento;
        /// <summary>
        /// Supplies cash-account balances at the start date when ConsideraContaCaixaEnum is Sim.
        /// </summary>
        private readonly IServicoSaldoContaContabil _servicoSaldoContaContabil;
        /// <summary>
        /// Caps the number of period columns. It applies both to the number of period groups taken
        /// per row and to the number of distinct labels registered in _periodosParaAnalise.
        /// </summary>
        private const int MaximoDePeridosPermitidosPorAnalise = 31;
        /// <summary>
        /// Day lengths of the day-based intervals. They are used both to step through dates when
        /// padding and to bucket dates into numbered periods in ObterIntervalo.
        /// </summary>
        private const int IntervaloDiario = 1;
        private const int IntervaloSemanal = 7;
        private const int IntervaloDecendial = 10;
        private const int IntervaloQuinzenal = 15;

        /// <summary>
        /// Maps a period label, such as "02 -&gt; 08.01.2024", to its column name, such as
        /// "Periodo2". Rows that share a label therefore write to the same PeriodoN/ValorN
        /// properties. It is replaced with a new dictionary at the start of each grouped or
        /// comparison run.
        /// </summary>
        private Dictionary<string, string> _periodosParaAnalise;
        /// <summary>
        /// Becomes true once the group recursion reaches a TipoMovimento level. From then on,
        /// period values are signed per movement type instead of netting entries against exits.
        /// </summary>
        private bool _agrupadorOperacional;
        /// <summary>
        /// Start date captured by ExecutarAnaliseDeFluxo. ObterNumeroDoPeriodo counts month,
        /// quarter and semester columns from it, so it must be set before any period is numbered.
        /// </summary>
        private DateTime _inicioDoPeriodo;

        public ServicoDeAnaliseVisaoFluxo(
            ITodasAsAnaliseVisaoFluxo todasAsAnaliseVisaoFluxo,
            IFiltroAnaliseVisaoFluxoPorFiliais filtroAnaliseVisaoFluxoPorFiliais,
            IFiltroAnaliseVisaoFluxoCategorias filtroAnaliseVisaoFluxoCategorias,
            IFiltroAnaliseVisaoFluxoPorContaCaixa filtroAnaliseVisaoFluxoPorContaCaixa,
            IFiltroAnaliseVisaoFluxoPorTipoMovimento filtroAnaliseVisaoFluxoPorTipoMovimento,
            IFiltroAnaliseVisaoFluxoPorTipoFluxo filtroAnaliseVisaoFluxoPorTipoFluxo,
            IFiltroAnaliseVisaoFluxoPorItemsFluxo filtroAnaliseVisaoFluxoPorItemsFluxo,
            IFiltroAnaliseVisaoFluxoPorStatusBoleto filtroAnaliseVisaoFluxoPorStatusBoleto,
            IFiltroAnaliseVisaoFluxoPorSituacaoBoleto filtroAnaliseVisaoFluxoPorSituacaoBoleto,
            IFiltroAnaliseVisaoFluxoPorProjetos filtroAnaliseVisaoFluxoPorProjetos,
            IFiltroAnaliseVisaoFluxoPorPeriodo filtroAnaliseVisaoFluxoPorPeriodo,
            IFiltroAnaliseVisaoFluxoPorUmaFilial filtroAnaliseVisaoFluxoPorUmaFilial,
            IFiltroAnaliseVisaoFluxoPorUmaCategoria filtroAnaliseVisaoFluxoPorUmaCategoria,
            IFiltroAnaliseVisaoFluxoPorUmaContaTransacao filtroAnaliseVisaoFluxoPorUmaContaTransacao,
            IFiltroAnaliseVisaoFluxoPorUmProjeto filtroAnaliseVisaoFluxoPorUmProjeto,
            IFiltroAnaliseVisaoFluxoPorUmItemFluxo filtroAnaliseVisaoFluxoPorUmItemFluxo,
            IFiltroAnaliseVisaoFluxoPorUmParceiro filtroAnaliseVisaoFluxoPorUmParceiro,
            IFiltroAnaliseVisaoFluxoPorContasParaDesconsiderar filtroAnaliseVisaoFluxoPorContasParaDesconsiderar,
            IFiltroAnaliseVisaoFluxoTiposDocumento filtroAnaliseVisaoFluxoTiposDocumento,
            IServicoSaldoContaContabil servicoSaldoContaContabil)
        {
            _todasAsAnaliseVisaoFluxo = todasAsAnaliseVisaoFluxo;
            _filtroAnaliseVisaoFluxoPorFiliais = filtroAnaliseVisaoFluxoPorFiliais;
            _filtroAnaliseVisaoFluxoCategorias = filtroAnaliseVisaoFluxoCategorias;
            _filtroAnaliseVisaoFluxoPorContaCaixa = filtroAnaliseVisaoFluxoPorContaCaixa;
            _filtroAnaliseVisaoFluxoPorTipoMovimento = filtroAnaliseVisaoFluxoPorTipoMovimento;
            _filtroAnaliseVisaoFluxoPorTipoFluxo = filtroAnaliseVisaoFluxoPorTipoFluxo;
            _filtroAnaliseVisaoFluxoPorItemsFluxo = filtroAnaliseVisaoFluxoPorItemsFluxo;
            _filtroAnaliseVisaoFluxoPorStatusBoleto = filtroAnaliseVisaoFluxoPorStatusBoleto;
            _filtroAnaliseVisaoFluxoPorSituacaoBoleto = filtroAnaliseVisaoFluxoPorSituacaoBoleto;
            _filtroAnaliseVisaoFluxoPorProjetos = filtroAnaliseVisaoFluxoPorProjetos;
            _filtroAnaliseVisaoFluxoPorPeriodo = filtroAnaliseVisaoFluxoPorPeriodo;
            _filtroAnaliseVisaoFluxoPorUmaFilial = filtroAnaliseVisaoFluxoPorUmaFilial;
            _filtroAnaliseVisaoFluxoPorUmaCategoria = filtroAnaliseVisaoFluxoPorUmaCategoria;
            _filtroAnaliseVisaoFluxoPorUmaContaTransacao = filtroAnaliseVisaoFluxoPorUmaContaTransacao;
            _filtroAnaliseVisaoFluxoPorUmProjeto = filtroAnaliseVisaoFluxoPorUmProjeto;
            _filtroAnaliseVisaoFluxoPorUmItemFluxo = filtroAnaliseVisaoFluxoPorUmItemFluxo;
            _filtroAnaliseVisaoFluxoPorUmParceiro = filtroAnaliseVisaoFluxoPorUmParceiro;
            _filtroAnaliseVisaoFluxoPorContasParaDesconsiderar = filtroAnaliseVisaoFluxoPorContasParaDesconsiderar;
            _filtroAnaliseVisaoFluxoTiposDocumento = filtroAnaliseVisaoFluxoTiposDocumento;
            _servicoSaldoContaContabil = servicoSaldoContaContabil;
            // Starts with an empty map so that the field is never null before a grouped or
            // comparison run replaces it.
            _periodosParaAnalise = new Dictionary<string, string>();
        }

        /// <summary>
        /// Runs one analysis end to end. The start date is stored before the rows are labelled or
        /// numbered, and filler rows are added before labelling so that they also get period names.
        /// After that, only the builder that matches TipoAnaliseEnum writes to the result.
        /// </summary>
        public RetornoAnaliseDoFluxo ExecutarAnaliseDeFluxo(VisaoFluxo visaoFluxo, Action<int, int, string> barraDeProgresso = null)
        {
            var filtro = ObterFiltroPelaVisaoDeFluxo(visaoFluxo);
            _inicioDoPeriodo = visaoFluxo.PeriodoInicio;

            // Fetches the rows through the same filter list that the public ObterPor exposes.
            var analisesDeFluxo = ObterPor(filtro);

            // Filler rows give a column to each day-based period that has no movement of its own.
            PreencherIntervaloPorDataPeriodo(analisesDeFluxo, visaoFluxo);

            analisesDeFluxo.OrderBy(x => x.Data).ToList();


            // The detailed analysis works on raw dates, so it needs no period labels. The grouped
            // builder also labels its own opening-balance row separately.
            if (visaoFluxo.TipoAnaliseEnum != TipoAnaliseFluxoFinanceiroEnum.AnaliseDetalhada)
                PreencherInformacaoesDeIntervalo(analisesDeFluxo, visaoFluxo);


            // Each Preparar method returns at once unless TipoAnaliseEnum is its type, so at most
            // one of the three fills the result.
            var retornoAnaliseDoFluxo = new RetornoAnaliseDoFluxo();
            PrepararAnalisesComparacao(ref retornoAnaliseDoFluxo, visaoFluxo, analisesDeFluxo);
            PrepararAnalisesAgrupada(ref retornoAnaliseDoFluxo, visaoFluxo, analisesDeFluxo);
            PrepararAnalisesDetalhada(ref retornoAnaliseDoFluxo, visaoFluxo, analisesDeFluxo);

            return retornoAnaliseDoFluxo;
        }

        /// <summary>
        /// Walks from PeriodoInicio to PeriodoFinal in steps of the interval length. For each step
        /// date that no row already has, it adds a row that copies the branch, account, movement
        /// type and flow type of the first row; its amount fields are not set. Monthly and longer
        /// intervals return without padding, and so does an empty row list. Example: weekly from 1
        /// Jan to 20 Jan visits 1, 8 and 15 Jan.
        /// </summary>
        private void PreencherIntervaloPorDataPeriodo(List<AnaliseVisaoFluxo> analisesDeFluxo, VisaoFluxo visaoFluxo)
        {
            var intervalo = 0;

            switch (visaoFluxo.TipoIntervaloEnum)
            {
                case TipoIntervaloFluxoFinanceiroEnum.Diario:
                    intervalo = IntervaloDiario;
                    break;
                case TipoIntervaloFluxoFinanceiroEnum.Semanal:
                    intervalo = IntervaloSemanal;
                    break;
                case TipoIntervaloFluxoFinanceiroEnum.Decendial:
                    intervalo = IntervaloDecendial;
                    break;
                case TipoIntervaloFluxoFinanceiroEnum.Quinzenal:
                    intervalo = IntervaloQuinzenal;
                    break;
                default:
                    return;
            }

            // Distinct dates already present. A step date counts as present only if it equals a
            // row's Data exactly.
            var datasNoGrids = analisesDeFluxo.Select(x => x.Data).Distinct().ToList();

            // Template row whose identifying fields are copied into every filler row.
            var analizesExemplo = analisesDeFluxo.FirstOrDefault();

            if (analizesExemplo == null)
                return;

            var dataAtual = visaoFluxo.PeriodoInicio;

            while (dataAtual <= visaoFluxo.PeriodoFinal)
            {
                // Dates that already have data are left as they are. Only the missing ones get a
                // filler row.
                if (datasNoGrids.Contains(dataAtual))
                {
                }
                else
                    analisesDeFluxo.Add(new AnaliseVisaoFluxo
                    {
                        Data = dataAtual,
                        FilialId = analizesExemplo.FilialId,
                        FilialNome = analizesExemplo.FilialNome,
                        ContaTransacao = analizesExemplo.ContaTransacao,
                        ContaTransacaoNome = analizesExemplo.ContaTransacaoNome,
                        TipoMovimento = analizesExemplo.TipoMovimento,
                        TipoFluxo = analizesExemplo.TipoFluxo
                    });
                // Adding the interval keeps the visited dates aligned with the bucket starts that
                // ObterIntervalo uses.
                dataAtual = dataAtual.AddDays(intervalo);
            }
        }

        /// <summary>
        /// Builds one flat list. The opening balance rows come first, each dated PeriodoInicio,
        /// followed by every movement row sorted by date, origin serial and partner code. A running
        /// total is then written down the whole list in that order. The result has no group levels,
        /// so Agrupamentos is 0.
        /// </summary>
        private void PrepararAnalisesDetalhada(ref RetornoAnaliseDoFluxo retornoAnaliseDoFluxo, VisaoFluxo visaoFluxo, List<AnaliseVisaoFluxo> analisesDeFluxo)
        {
            if (visaoFluxo.TipoAnaliseEnum != TipoAnaliseFluxoFinanceiroEnum.AnaliseDetalhada)
                return;

            // With ConsideraContaCaixaEnum neither Sim nor SaldoInicialManual, this list is empty
            // and the running total starts at zero.
            var saldosContaCaixa = ObterSaldoContaCaixa(visaoFluxo);

            var listaDeAnaliseDetalhada = new List<AnaliseVisaoFluxoDetalhada>();

            saldosContaCaixa.ForEach(s =>
            {
                // The sign of the balance decides its column. Example: a balance of 300 gives
                // Entrada 300 and Saida 0; a balance of -500 gives Entrada 0 and Saida 500; a
                // balance of 0 gives 0 in both.
                var saldo = new AnaliseVisaoFluxoDetalhada
                {
                    Data = visaoFluxo.PeriodoInicio,
                    ContaContabil = s.Conta,
                    ContaContabilNome = s.ContaNome,
                    Entrada = Math.Abs(s.Saldo > 0 ? s.Saldo : 0),
                    Saida = Math.Abs(s.Saldo <= 0 ? s.Saldo : 0)
                };

                listaDeAnaliseDetalhada.Add(saldo);
            });
            // Sorts a new list assigned to the local parameter. The caller's list keeps its own
            // order.
            analisesDeFluxo = analisesDeFluxo
                .OrderBy(x => x.Data)
                .ThenBy(s => s.DocOrigemSerial)
                .ThenBy(s => s.ParceiroCodigo)
                .ToList();

            analisesDeFluxo.ForEach(s =>
            {
                // Credito becomes Entrada and Debito becomes Saida. Documento shows
                // DocOrigemSerial, or falls back to DocumentoId when the serial is 0.
                var analiseVisaoFluxoDetalhada = new AnaliseVisaoFluxoDetalhada
                {
                    Data = s.Data,
                    ContaContabil = s.ContaTransacao,
                    ContaContabilNome = s.ContaTransacaoNome,
                    Entrada = s.Credito,
                    Saida = s.Debito,
                    ItemDeFluxo = s.ItemFluxoCaixa,
                    ItemDeFluxoNome = s.ItemFluxoCaixaNome,
                    Projeto = s.Projeto,
                    ProjetoNome = s.Projeto,
                    FilialCodigo = s.FilialId,
                    FilialNome = s.FilialNome,
                    TipoFluxo = s.TipoFluxoDescricao,
                    TipoDocumento = s.TipoDocumento,
                    DocumentoId = s.DocumentoId,
                    NumeroDocumento = s.NumeroDocumento.To<int>(),
                    Documento = s.DocOrigemSerial == 0 ? s.DocumentoId.ToString() : s.DocOrigemSerial.ToString(),
                    CategoriaFinanceira = s.CategoriaFinanceira,
                    CategoriaFinanceiraNome = s.CategoriaFinanceiraNome,
                    ParceiroCodigo = s.ParceiroCodigo,
                    ParceiroNome = s.ParceiroNome,
                    Contrato = s.Contrato,
                    ParceiroCnpjCpf = s.ParceiroCnpjCpf,
                    ContaContraPartida = s.ContaContraPartida,
                    ContaContraPartidaNome = s.ContaContraPartidaNome,
                    CentroDeCusto = s.CentroDeCusto,
                    DataDocumento = s.DataDocumento
                };
                listaDeAnaliseDetalhada.Add(analiseVisaoFluxoDetalhada);
            });

            // Running balance in list order. Example: an opening row with Entrada 1000, then
            // movements with Entrada 200 and Saida 500, give Acumulado values of 1000, 1200 and
            // 700.
            var acumulado = 0.00M;
            listaDeAnaliseDetalhada.ForEach(f =>
            {
                acumulado = acumulado + f.Entrada - f.Saida;
                f.Acumulado = acumulado;
            });

            retornoAnaliseDoFluxo.Agrupamentos = 0;
            retornoAnaliseDoFluxo.TipoPeriodo = visaoFluxo.TipoIntervaloEnum;
            retornoAnaliseDoFluxo.AnalisesVisaoFluxoDetalhada = listaDeAnaliseDetalhada;
        }

        /// <summary>
        /// Produces the grouped table in a fixed order. First comes a "Contas Caixas"
        /// opening-balance row, then the nested group rows, then a "Saldo Operacional" row over all
        /// movements, and last a "Saldo Caixa" row holding the closing balance of each period. The
        /// last loop chains the periods so that each period's opening balance is the previous
        /// period's closing balance.
        /// </summary>
        private void PrepararAnalisesAgrupada(ref RetornoAnaliseDoFluxo retornoAnaliseDoFluxo, VisaoFluxo visaoFluxo, List<AnaliseVisaoFluxo> analisesDeFluxo)
        {
            if (visaoFluxo.TipoAnaliseEnum != TipoAnaliseFluxoFinanceiroEnum.AnaliseAgrupado)
                return;

            // Reset so that a TipoMovimento level seen in an earlier run does not change how this
            // run's values are signed.
            _agrupadorOperacional = false;
            var saldosContaCaixa = ObterSaldoContaCaixa(visaoFluxo);

            // Dummy row at the start date. Labelling it yields the name of the first period, which
            // becomes the column of the opening balance.
            var analiseVisaoFluxoComparacao = new AnaliseVisaoFluxo
            {
                Data = visaoFluxo.PeriodoInicio
            };

            PreencherInformacaoesDeIntervalo(new List<AnaliseVisaoFluxo> { analiseVisaoFluxoComparacao }, visaoFluxo);
            // Cleared after the dummy row is labelled and before any label is registered, so that
            // the opening label becomes the first entry.
            _periodosParaAnalise = new Dictionary<string, string>();

            var propriedadeDoPeriodo = ObterPropriedadePeriodo(visaoFluxo);

            var contasCaixasAgrupadas = new AnaliseVisaoFluxoAgrupado
            {
                Agrupamento = "Contas Caixas",
                Periodo1 = analiseVisaoFluxoComparacao.GetType().GetProperty(propriedadeDoPeriodo)?.GetValue(analiseVisaoFluxoComparacao).ToString(),
                Valor1 = decimal.Round(saldosContaCaixa.Sum(x => x.Saldo), 2),
                TipoAgrupamento = TipoAgrupamentoFluxoFinanceiroEnum.SaldoInicial
            };
            // The opening balance is pinned to column 1. When the same label later appears in the
            // movement rows, it is found in the map and reuses Periodo1. A null label is stored
            // under the key "".
            _periodosParaAnalise.Add(contasCaixasAgrupadas.Periodo1 ?? "", "Periodo1");
            retornoAnaliseDoFluxo.AnalisesVisaoFluxoAgrupado.Add(contasCaixasAgrupadas);
            retornoAnaliseDoFluxo.Agrupamentos = 1;
            retornoAnaliseDoFluxo.TipoPeriodo = visaoFluxo.TipoIntervaloEnum;
            // The order of the view's Agrupamentos defines the nesting, from the outermost level
            // to the innermost.
            var enumDoAgrupamento = visaoFluxo.Agrupamentos.Select(x => (TipoAgrupamentoFluxoFinanceiroEnum)x.TipoAgrupamento).ToList();

            // Unless it is suppressed, the account level is appended as the innermost level.
            // NaoInformado falls to the ContaTransacao branch of ObterNomeDaPropriedadeDoGrupador.
            if (!visaoFluxo.SuprimirNivelConta) enumDoAgrupamento.Add(TipoAgrupamentoFluxoFinanceiroEnum.NaoInformado);
            // At least one level is required. With no Agrupamentos and the account level
            // suppressed, enumDoAgrupamento is empty and indexing [0] throws
            // ArgumentOutOfRangeException.
            PreencherAnalisesAgrupadaDoGrupo(retornoAnaliseDoFluxo, enumDoAgrupamento[0], enumDoAgrupamento, analisesDeFluxo, ref propriedadeDoPeriodo);

            // This row spans every movement row. Its SaldoOperacional type makes the period filler
            // net entries against exits even when _agrupadorOperacional is set.
            var saldoOperacional = new AnaliseVisaoFluxoAgrupado { Agrupamento = "Saldo Operacional", TipoAgrupamento = TipoAgrupamentoFluxoFinanceiroEnum.SaldoOperacional };
            retornoAnaliseDoFluxo.AnalisesVisaoFluxoAgrupado.Add(saldoOperacional);
            PreencherAnaliseAgrupadaPeriodos(retornoAnaliseDoFluxo, saldoOperacional, analisesDeFluxo, ref propriedadeDoPeriodo);

            // Both rows are looked up by their type and taken as the first match. These are the
            // rows created above in this run.
            var containoalFluxoSaldoOperacional = retornoAnaliseDoFluxo.AnalisesVisaoFluxoAgrupado.FirstOrDefault(x => x.TipoAgrupamento == TipoAgrupamentoFluxoFinanceiroEnum.SaldoOperacional);
            var containoalFluxoSaldoInicial = retornoAnaliseDoFluxo.AnalisesVisaoFluxoAgrupado.FirstOrDefault(x => x.TipoAgrupamento == TipoAgrupamentoFluxoFinanceiroEnum.SaldoInicial);

            var contemPeridoAtulizar = new AnaliseVisaoFluxoAgrupado() { Agrupamento = "Saldo Caixa", TipoAgrupamento = TipoAgrupamentoFluxoFinanceiroEnum.SaldoCaixa };
            retornoAnaliseDoFluxo.AnalisesVisaoFluxoAgrupado.Add(contemPeridoAtulizar);

            var saldoAcumulado = 0.00m;
            // Visits the registered columns in numeric order, taken from the digits of "PeriodoN".
            // For example, "Periodo12" sorts as 12, not as text after "Periodo1".
            foreach (var numeroDosPeridos in _periodosParaAnalise.OrderBy(x => x.Value.RetornaSomenteNumeros().To<int>()))
            {
                var numeroPeriodo = numeroDosPeridos.Value.RetornaSomenteNumeros().To<int>();
                if (numeroPeriodo == 1)
                {
                    // Column 1 starts from the opening balance. Example: opening 1000 plus Valor1
                    // 200 of Saldo Operacional gives Saldo Caixa Valor1 1200.
                    saldoAcumulado = containoalFluxoSaldoInicial?.Valor1 ?? 0;
                    var valor = containoalFluxoSaldoOperacional?.Valor1 ?? 0;
                    var valorTotal = saldoAcumulado + valor;
                    contemPeridoAtulizar.Valor1 = valorTotal;
                    saldoAcumulado = valorTotal;
                }
                else
                {
                    var propriedadePeriodoValor = $"Valor{numeroPeriodo}";
                    // Reads ValorN of the operational row by reflection. When the property cannot
                    // be read, "0" stands in.
                    var valor = containoalFluxoSaldoOperacional?.GetType().GetProperty(propriedadePeriodoValor)?.GetValue(containoalFluxoSaldoOperacional) ?? "0";
                    var valorConvertido = valor.To<decimal>();
                    var valorTotal = saldoAcumulado + valorConvertido;
                    // The opening balance of period N is the closing balance of period N-1.
                    // Example: after 1200, a Valor2 of -50 sets SaldoInicial Valor2 to 1200 and
                    // Saldo Caixa Valor2 to 1150.
                    SetValurProperty(containoalFluxoSaldoInicial, propriedadePeriodoValor, saldoAcumulado);
                    SetValurProperty(contemPeridoAtulizar, propriedadePeriodoValor, valorTotal);
                    saldoAcumulado = valorTotal;
                }
            }
            // Acumulado of the opening row receives the last closing balance. Acumulado of Saldo
            // Caixa receives the operational total.
            if (containoalFluxoSaldoInicial != null) containoalFluxoSaldoInicial.Acumulado = saldoAcumulado;
            contemPeridoAtulizar.Acumulado = containoalFluxoSaldoOperacional?.Acumulado ?? 0;
        }

        /// <summary>
        /// Returns the cash balances at PeriodoInicio. With Sim it queries the balance service for
        /// the view's cash accounts. With SaldoInicialManual it uses the balances typed into the
        /// view, skipping any that are zero. Any other setting returns an empty list.
        /// </summary>
        private List<SaldoContaContabil> ObterSaldoContaCaixa(VisaoFluxo visaoFluxo)
        {
            var saldoContasCaixa = new List<SaldoContaContabil>();
            switch (visaoFluxo.ConsideraContaCaixaEnum)
            {
                case ConsiderarContaCaixaFluxoFinanceiroEnum.Sim:
                    // Accounts, a cash-account flag and the start date are passed to the balance
                    // service.
                    var filtroSaldoContaContabil = new FiltroSaldoContaContabil
                    {
                        Contas = visaoFluxo.ContasCaixa.Select(x => x.ContaContabil).ToList(),
                        ContasCaixa = true,
                        DataBase = visaoFluxo.PeriodoInicio
                    };
                    saldoContasCaixa = _servicoSaldoContaContabil.ObterPor(filtroSaldoContaContabil);
                    break;
                case ConsiderarContaCaixaFluxoFinanceiroEnum.SaldoInicialManual:
                    visaoFluxo.ContasCaixa.Where(x => x.SaldoConta != 0).ToList().ForEach(x =>
                    {
                        saldoContasCaixa.Add(new SaldoContaContabil()
                        {
                            Conta = x.ContaContabil,
                            ContaNome = x.ContaContabilNome,
                            Saldo = x.SaldoConta,
                            DataSaldo = visaoFluxo.PeriodoInicio
                        });
                    });
                    break;
            }

            return saldoContasCaixa;
        }

        /// <summary>
        /// Uses the same level setup as the grouped analysis, including the appended account level
        /// and the need for at least one level. It adds no balance rows, and its rows go to
        /// AnalisesVisaoFluxoComparacao.
        /// </summary>
        private void PrepararAnalisesComparacao(ref RetornoAnaliseDoFluxo retornoAnaliseDoFluxo, VisaoFluxo visaoFluxo, List<AnaliseVisaoFluxo> analisesDeFluxo)
        {
            if (visaoFluxo.TipoAnaliseEnum != TipoAnaliseFluxoFinanceiroEnum.Comparacao)
                return;
            _agrupadorOperacional = false;
            var enumDoAgrupamento = visaoFluxo.Agrupamentos
                .Select(x => (TipoAgrupamentoFluxoFinanceiroEnum)x.TipoAgrupamento)
                .ToList();


            if (!visaoFluxo.SuprimirNivelConta) enumDoAgrupamento.Add(TipoAgrupamentoFluxoFinanceiroEnum.NaoInformado);
            retornoAnaliseDoFluxo.TipoPeriodo = visaoFluxo.TipoIntervaloEnum;
            retornoAnaliseDoFluxo.Agrupamentos = 1;
            var propriedadeDoPeriodo = ObterPropriedadePeriodo(visaoFluxo);
            // A fresh map makes column numbering start over for this run.
            _periodosParaAnalise = new Dictionary<string, string>();
            PreencherAnalisesComparacaoDoGrupo(retornoAnaliseDoFluxo, enumDoAgrupamento[0], enumDoAgrupamento, analisesDeFluxo, ref propriedadeDoPeriodo);
        }

        /// <summary>
        /// Recursive grouping. The rows are split by the property for the current level, ordered by
        /// key. Each group gets a row labelled "key - name" with its period values and is appended
        /// before the groups under it. The recursion then continues with only that group's rows and
        /// the remaining levels, so the output is depth first. Example: with levels [Filial,
        /// NaoInformado], one branch row is followed by its account rows, and then the next branch
        /// row.
        /// </summary>
        private void PreencherAnalisesAgrupadaDoGrupo(RetornoAnaliseDoFluxo retornoAnaliseDoFluxo, TipoAgrupamentoFluxoFinanceiroEnum agrupamento, List<TipoAgrupamentoFluxoFinanceiroEnum> enumDoAgrupamento, List<AnaliseVisaoFluxo> analisesDeFluxo, ref string propriedadeDoPeriodo)
        {
            var nomeDaPropriedadeDoGrupador = ObterNomeDaPropriedadeDoGrupador(agrupamento, out var agrupaDorNome);
            // Once a TipoMovimento level is met, the flag stays set for every row filled later in
            // this run, including sibling groups and deeper levels.
            if (agrupamento == TipoAgrupamentoFluxoFinanceiroEnum.TipoMovimento) {
                if (!_agrupadorOperacional) {
                    _agrupadorOperacional = true;
                }
            }
            // Key values are read by reflection. If the property does not exist, every key is null
            // and all rows fall into one group.
            var grupoDeFluxos = analisesDeFluxo
                .OrderBy(x => x.GetType().GetProperty(nomeDaPropriedadeDoGrupador)?.GetValue(x, null))
                .GroupBy(x => x.GetType().GetProperty(nomeDaPropriedadeDoGrupador)?.GetValue(x, null))
                .ToList();

            foreach (var grupoDeFluxo in grupoDeFluxos)
            {
                var analiseVisaoFluxoDoGrupo = grupoDeFluxo.ToList();
                var analiseDoFluxo = analiseVisaoFluxoDoGrupo.FirstOrDefault();
                var nomeDoPerioudo = analiseDoFluxo?.GetType().GetProperty(agrupaDorNome)?.GetValue(analiseDoFluxo);
                // A group whose first row has a null display name is skipped together with all its
                // sub-levels.
                if (nomeDoPerioudo == null)
                {
                    continue;
                }
                var analiseVisaoFluxoComparacao = new AnaliseVisaoFluxoAgrupado
                {
                    Agrupamento = $"{grupoDeFluxo.Key} - {nomeDoPerioudo}",
                    TipoAgrupamento = agrupamento
                };

                PreencherAnaliseAgrupadaPeriodos(retornoAnaliseDoFluxo, analiseVisaoFluxoComparacao, analiseVisaoFluxoDoGrupo, ref propriedadeDoPeriodo);

                retornoAnaliseDoFluxo.AnalisesVisaoFluxoAgrupado.Add(analiseVisaoFluxoComparacao);
                // Drops the current level. When nothing remains, this group is a leaf.
                var separarGrupoASerSeparado = enumDoAgrupamento.Skip(1).ToList();
                if (!separarGrupoASerSeparado.Any())
                {
                    continue;
                }

                PreencherAnalisesAgrupadaDoGrupo(retornoAnaliseDoFluxo, separarGrupoASerSeparado[0], separarGrupoASerSeparado, analiseVisaoFluxoDoGrupo, ref propriedadeDoPeriodo);
            }
        }

        /// <summary>
        /// Same recursion as the grouped version, except that groups with a null display name are
        /// kept, which gives the label "key - ". It writes AnaliseVisaoFluxoComparacao rows with
        /// split forecast and actual values.
        /// </summary>
        private void PreencherAnalisesComparacaoDoGrupo(RetornoAnaliseDoFluxo retornoAnaliseDoFluxo, TipoAgrupamentoFluxoFinanceiroEnum agrupamento, List<TipoAgrupamentoFluxoFinanceiroEnum> enumDoAgrupamento, List<AnaliseVisaoFluxo> analisesDeFluxo, ref string propriedadeDoPeriodo)
        {
            var nomeDaPropriedadeDoGrupador = ObterNomeDaPropriedadeDoGrupador(agrupamento, out var agrupaDorNome);
            if (agrupamento == TipoAgrupamentoFluxoFinanceiroEnum.TipoMovimento)
            {
                if (!_agrupadorOperacional)
                {
                    _agrupadorOperacional = true;
                }
            }
            var grupoDeFluxos = analisesDeFluxo
                .OrderBy(x => x.GetType().GetProperty(nomeDaPropriedadeDoGrupador)?.GetValue(x, null))
                .GroupBy(x => x.GetType().GetProperty(nomeDaPropriedadeDoGrupador)?.GetValue(x, null))
                .ToList();

            foreach (var grupoDeFluxo in grupoDeFluxos)
            {
                var analiseVisaoFluxoDoGrupo = grupoDeFluxo.ToList();
                var analiseDoFluxo = analiseVisaoFluxoDoGrupo.FirstOrDefault();
                var nomeDoPerioudo = analiseDoFluxo?.GetType().GetProperty(agrupaDorNome)?.GetValue(analiseDoFluxo);
                var analiseVisaoFluxoComparacao = new AnaliseVisaoFluxoComparacao
                {
                    Agrupamento = $"{grupoDeFluxo.Key} - {nomeDoPerioudo}",
                    TipoAgrupamento = agrupamento
                };

                PreencherAnaliseComparacaoPeriodos(retornoAnaliseDoFluxo, analiseVisaoFluxoComparacao, analiseVisaoFluxoDoGrupo, ref propriedadeDoPeriodo);

                retornoAnaliseDoFluxo.AnalisesVisaoFluxoComparacao.Add(analiseVisaoFluxoComparacao);

                var separarGrupoASerSeparado = enumDoAgrupamento.Skip(1).ToList();

                if (!separarGrupoASerSeparado.Any())
                {
                    continue;
                }

                // Recurses with only this group's rows, so deeper totals always add up within
                // their parent.
                PreencherAnalisesComparacaoDoGrupo(retornoAnaliseDoFluxo, separarGrupoASerSeparado[0], separarGrupoASerSeparado, analiseVisaoFluxoDoGrupo, ref propriedadeDoPeriodo);
            }
        }

        /// <summary>
        /// Fills one grouped row. The rows are grouped by the interval's label property, ordered by
        /// label, and capped at 31 groups. Each label is mapped to a column number and its value is
        /// written to PeriodoN and ValorN. The sum of all values goes to Acumulado. Every row needs
        /// its label set, because calling ToString on a null label key throws.
        /// </summary>
        private void PreencherAnaliseAgrupadaPeriodos(RetornoAnaliseDoFluxo retornoAnaliseDoFluxo,
            AnaliseVisaoFluxoAgrupado analiseVisaoFluxoComparacao,
            List<AnaliseVisaoFluxo> analiseVisaoFluxos,
            ref string propriedadeDoPeriodo)
        {
            // Copied to a local variable because a ref parameter cannot be captured by the lambdas
            // below.
            var propriedadeLocal = propriedadeDoPeriodo;
            var gruposPeriodo = analiseVisaoFluxos
                .OrderBy(x => x.GetType().GetProperty(propriedadeLocal)?.GetValue(x, null))
                .GroupBy(x => new { Periodo = x.GetType().GetProperty(propriedadeLocal)?.GetValue(x, null) })
                .Take(MaximoDePeridosPermitidosPorAnalise)
                .ToList();

            var valorAcumulado = 0.00M;

            foreach (var grupoPeriodo in gruposPeriodo)
            {
                int nomeSequencia;
                var analiseDoGrupo = grupoPeriodo.ToList();
                // A new label gets a column number. Once 31 labels are registered, any further new
                // label is skipped for every row in this run.
                if (!_periodosParaAnalise.ContainsKey(grupoPeriodo.Key.Periodo.ToString()))
                {
                    if (_periodosParaAnalise.Count >= MaximoDePeridosPermitidosPorAnalise)
                    {
                        continue;
                    }
                    // A number derived from the label, such as 3 for "03 -> ...", keeps the same
                    // period in the same column for every group. Yearly labels give 0, which falls
                    // back to the order of discovery.
                    var valor = ObterNumeroDoPeriodo(grupoPeriodo.Key.Periodo.ToString(), retornoAnaliseDoFluxo.TipoPeriodo);
                    if (valor == 0) valor = _periodosParaAnalise.Count + 1;
                    _periodosParaAnalise.Add(grupoPeriodo.Key.Periodo.ToString(), $"Periodo{valor}");
                    nomeSequencia = valor;
                }
                else
                {
                    // A label that is already known reuses its column, so sibling and parent rows
                    // line up.
                    var periodo = _periodosParaAnalise.FirstOrDefault(x => x.Key == grupoPeriodo.Key.Periodo.ToString());
                    var valor = periodo.Value;
                    nomeSequencia = valor.RetornaSomenteNumeros().To<int>();
                }


                // Each non-empty label is listed once in NomesPeriodo. Day-based lists are
                // re-sorted after every addition.
                if (!string.IsNullOrEmpty(grupoPeriodo.Key.Periodo?.ToString()))
                {
                    if (retornoAnaliseDoFluxo.NomesPeriodo.All(x => x != grupoPeriodo.Key.Periodo?.ToString()))
                    {
                        retornoAnaliseDoFluxo.NomesPeriodo.Add(grupoPeriodo.Key.Periodo?.ToString());
                        ReordenarNomes(retornoAnaliseDoFluxo);
                    }
                }
                decimal valorAgrupado;
                // Example: an entry row with Credito 100 and an exit row with Debito 40. With the
                // flag set, each row is signed by its own type and the total is 100 + 40 = 140.
                // Otherwise the entries are netted against the exits, giving 100 - 40 = 60.
                if (_agrupadorOperacional && analiseVisaoFluxoComparacao.TipoAgrupamento != TipoAgrupamentoFluxoFinanceiroEnum.SaldoOperacional) {
                    valorAgrupado = decimal.Round(analiseDoGrupo.Sum(x => x.TipoMovimento == 1 ? x.Credito - x.Debito : x.Debito - x.Credito), 2);
                }
                else {
                    // Rows whose TipoMovimento is neither 1 nor 2 are left out of this sum, and
                    // this sum is not rounded.
                    var somaEntrada = analiseDoGrupo.Where(x => x.TipoMovimento == 1).Sum(x => x.Credito - x.Debito);
                    var somaSaida = analiseDoGrupo.Where(x => x.TipoMovimento == 2).Sum(x => x.Debito - x.Credito);
                    valorAgrupado = somaEntrada - somaSaida;
                }

                valorAcumulado += valorAgrupado;

                // Property names that the row class does not declare are skipped by
                // SetValurProperty, so any column beyond those it defines is dropped without
                // error.
                SetValurProperty(analiseVisaoFluxoComparacao, $"Periodo{nomeSequencia}", grupoPeriodo.Key.Periodo);
                SetValurProperty(analiseVisaoFluxoComparacao, $"Valor{nomeSequencia}", valorAgrupado);
            }

            analiseVisaoFluxoComparacao.Acumulado = valorAcumulado;
        }

        /// <summary>
        /// Comparison version of the period filler. It uses the same label grouping, cap and column
        /// numbering, but splits each period into forecast (Previsto) and actual (Realizado) flow
        /// and writes their difference to SaldoN. Example: previsto 500 and realizado 350 give
        /// Saldo 150. Per-row totals go to the three Acumulado properties.
        /// </summary>
        private void PreencherAnaliseComparacaoPeriodos(RetornoAnaliseDoFluxo retornoAnaliseDoFluxo,
            AnaliseVisaoFluxoComparacao analiseVisaoFluxoComparacao,
            List<AnaliseVisaoFluxo> analiseVisaoFluxos,
            ref string propriedadeDoPeriodo)
        {
            // Local copy so that the lambdas can use the ref parameter's value.
            var propriedadeLocal = propriedadeDoPeriodo;
            var gruposPeriodo = analiseVisaoFluxos
                .OrderBy(x => x.GetType().GetProperty(propriedadeLocal)?.GetValue(x, null))
                .GroupBy(x => new { Periodo = x.GetType().GetProperty(propriedadeLocal)?.GetValue(x, null) })
                .Take(MaximoDePeridosPermitidosPorAnalise)
                .ToList();

            var valorPrevisatoAcumulado = 0.00M;
            var valorRealizadoAcumulado = 0.00M;
            var valorComparativoAcumulado = 0.00M;

            foreach (var grupoPeriodo in gruposPeriodo)
            {
                int nomeSequencia;
                var analiseDoGrupo = grupoPeriodo.ToList();
                // Uses the same column assignment as the grouped filler, so both share the
                // 31-label limit of _periodosParaAnalise.
                if (!_periodosParaAnalise.ContainsKey(grupoPeriodo.Key.Periodo.ToString()))
                {
                    if (_periodosParaAnalise.Count >= MaximoDePeridosPermitidosPorAnalise)
                    {
                        continue;
                    }
                    var valor = ObterNumeroDoPeriodo(grupoPeriodo.Key.Periodo.ToString(), retornoAnaliseDoFluxo.TipoPeriodo);
                    if (valor == 0) valor = _periodosParaAnalise.Count + 1;
                    _periodosParaAnalise.Add(grupoPeriodo.Key.Periodo.ToString(), $"Periodo{valor }");
                    nomeSequencia = valor;
                }
                else
                {
                    var periodo = _periodosParaAnalise.FirstOrDefault(x => x.Key == grupoPeriodo.Key.Periodo.ToString());
                    var valor = periodo.Value;
                    nomeSequencia = valor.RetornaSomenteNumeros().To<int>();
                }


                if (!string.IsNullOrEmpty(grupoPeriodo.Key.Periodo?.ToString()))
                {
                    if (retornoAnaliseDoFluxo.NomesPeriodo.All(x => x != grupoPeriodo.Key.Periodo?.ToString()))
                    {
                        retornoAnaliseDoFluxo.NomesPeriodo.Add(grupoPeriodo.Key.Periodo?.ToString());
                        ReordenarNomes(retornoAnaliseDoFluxo);
                    }
                }
                decimal valorPrevisto;
                decimal valorRealizado;
                // Unlike the grouped filler, there is no exception for a balance row here. The
                // flag alone chooses between per-type signing and netting entries against exits.
                if (_agrupadorOperacional) {
                    valorPrevisto = analiseDoGrupo.Where(x => x.TipoFluxo == TipoFluxoFinanceiroEnum.Previsto.To<int>())
                        .Sum(x => x.TipoMovimento == 1 ? x.Credito - x.Debito : x.Debito - x.Credito);
                    valorRealizado = analiseDoGrupo.Where(x => x.TipoFluxo == TipoFluxoFinanceiroEnum.Realizado.To<int>())
                        .Sum(x => x.TipoMovimento == 1 ? x.Credito - x.Debito : x.Debito - x.Credito);
                }
                else {
                    var entradaValorPrevisto = analiseDoGrupo.Where(x => x.TipoFluxo == TipoFluxoFinanceiroEnum.Previsto.To<int>() && x.TipoMovimento == 1)
                        .Sum(x => x.Credito - x.Debito);
                    var saidaValorPrevisto = analiseDoGrupo.Where(x => x.TipoFluxo == TipoFluxoFinanceiroEnum.Previsto.To<int>() && x.TipoMovimento == 2)
                        .Sum(x => x.Debito - x.Credito);
                    valorPrevisto = entradaValorPrevisto - saidaValorPrevisto;

                    var entradaValorRealizado = analiseDoGrupo.Where(x => x.TipoFluxo == TipoFluxoFinanceiroEnum.Realizado.To<int>() && x.TipoMovimento == 1)
                        .Sum(x => x.Credito - x.Debito);
                    var saidaValorRealizado = analiseDoGrupo.Where(x => x.TipoFluxo == TipoFluxoFinanceiroEnum.Realizado.To<int>() && x.TipoMovimento == 2)
                        .Sum(x => x.Debito - x.Credito);
                    valorRealizado = entradaValorRealizado - saidaValorRealizado;
                }

                // A positive result means the forecast exceeded the actual flow.
                var valorComparativo = valorPrevisto - valorRealizado;

                valorPrevisatoAcumulado += valorPrevisto;
                valorRealizadoAcumulado += valorRealizado;
                valorComparativoAcumulado += valorComparativo;

                SetValurProperty(analiseVisaoFluxoComparacao, $"Periodo{nomeSequencia}", grupoPeriodo.Key.Periodo);
                SetValurProperty(analiseVisaoFluxoComparacao, $"Previsto{nomeSequencia}", valorPrevisto);
                SetValurProperty(analiseVisaoFluxoComparacao, $"Realizado{nomeSequencia}", valorRealizado);
                SetValurProperty(analiseVisaoFluxoComparacao, $"Saldo{nomeSequencia}", valorComparativo);
            }


            analiseVisaoFluxoComparacao.PrevistoAcumulado = valorPrevisatoAcumulado;
            analiseVisaoFluxoComparacao.RealizadoAcumulado = valorRealizadoAcumulado;
            analiseVisaoFluxoComparacao.SaldoAcumulado = valorComparativoAcumulado;
        }

        /// <summary>
        /// This derives the column number from the period label. Daily to fortnightly labels give
        /// the leading sequence, so "02 -&gt; 08.01.2024" gives 2. Monthly, quarterly and
        /// semiannual labels give their position counted from the period holding PeriodoInicio, so
        /// with a start in January 2024 "2024/03" gives 3, "01TRI/2024" gives 1 and "02SM/2024"
        /// gives 2. Any other interval gives 0, which tells the caller to number by order.
        /// </summary>
        private int ObterNumeroDoPeriodo(string periodo, TipoIntervaloFluxoFinanceiroEnum tipoPeriodo)
        {
            var valor = 0;
            switch (tipoPeriodo)
            {
                case TipoIntervaloFluxoFinanceiroEnum.Diario:
                case TipoIntervaloFluxoFinanceiroEnum.Semanal:
                case TipoIntervaloFluxoFinanceiroEnum.Decendial:
                case TipoIntervaloFluxoFinanceiroEnum.Quinzenal:
                    // The sequence before "-" is the same number that ObterIntervalo put into the
                    // label.
                    valor = periodo.Split('-')[0].To<int>();
                    return valor;
                case TipoIntervaloFluxoFinanceiroEnum.Mensal:
                    // Example: start in November 2023 and label "2024/02" give (2024-2023)*12 + 2
                    // - 11 + 1 = 4, counting November as 1.
                    valor = (periodo.Split('/')[0].To<int>() - _inicioDoPeriodo.Year) * 12 + periodo.Split('/')[1].To<int>() - _inicioDoPeriodo.Month + 1;
                    return valor;
                case TipoIntervaloFluxoFinanceiroEnum.Trimestral:
                    // Takes the two digits before "TRI". Example: if ObterTrimestre gives 3 for a
                    // 2023 start, "01TRI/2024" gives (2024-2023)*4 + 1 - 3 + 1 = 3.
                    valor = (periodo.Split('/')[1].To<int>() - _inicioDoPeriodo.Year) * 4 + periodo.Split('/')[0].Substring(0, 2).To<int>() - _inicioDoPeriodo.ObterTrimestre().To<int>() + 1;
                    return valor;
                case TipoIntervaloFluxoFinanceiroEnum.Semestral:
                    // Takes the two digits before "SM". Example: if ObterSemestre gives 2 for a
                    // 2023 start, "01SM/2024" gives (2024-2023)*2 + 1 - 2 + 1 = 2.
                    valor = (periodo.Split('/')[1].To<int>() - _inicioDoPeriodo.Year) * 2 + periodo.Split('/')[0].Substring(0, 2).To<int>() - _inicioDoPeriodo.ObterSemestre().To<int>() + 1;
                    return valor;
                default:
                    return valor;
            }
        }

        /// <summary>
        /// For day-based intervals, NomesPeriodo is replaced by a list ordered by the number before
        /// "-". For example, names added as "03 -&gt; ..." and then "01 -&gt; ..." end up ordered
        /// 01, 03. Other intervals keep the order in which names were added.
        /// </summary>
        private void ReordenarNomes(RetornoAnaliseDoFluxo retornoAnaliseDoFluxo)
        {
            switch (retornoAnaliseDoFluxo.TipoPeriodo)
            {
                case TipoIntervaloFluxoFinanceiroEnum.Diario:
                case TipoIntervaloFluxoFinanceiroEnum.Semanal:
                case TipoIntervaloFluxoFinanceiroEnum.Decendial:
                case TipoIntervaloFluxoFinanceiroEnum.Quinzenal:
                    var teste = retornoAnaliseDoFluxo.NomesPeriodo.Copy2();
                    retornoAnaliseDoFluxo.NomesPeriodo.Clear();
                    retornoAnaliseDoFluxo.NomesPeriodo = teste.OrderBy(x => x.Split('-')[0].To<int>()).ToList();
                    break;
            }
        }

        /// <summary>
        /// Writes a property by name through reflection. Unknown names are ignored, while a value
        /// whose type does not fit the property makes SetValue throw.
        /// </summary>
        private void SetValurProperty(object analiseVisaoFluxoComparacao, string nomeProriedade, object valor)
        {
            var propriedadeProcurada = analiseVisaoFluxoComparacao.GetType().GetProperty(nomeProriedade);
            if (propriedadeProcurada != null)
            {
                propriedadeProcurada.SetValue(analiseVisaoFluxoComparacao, valor);
            }
        }

        /// <summary>
        /// Returns the property that a level groups by, and passes out the property that supplies
        /// its display name. Any value not listed, including NaoInformado, groups by
        /// ContaTransacao. This matches the account filter that ObterFiltros uses for NaoInformado.
        /// </summary>
        private string ObterNomeDaPropriedadeDoGrupador(TipoAgrupamentoFluxoFinanceiroEnum agrupamento, out string agrupaDorNome)
        {
            switch (agrupamento)
            {
                case TipoAgrupamentoFluxoFinanceiroEnum.Filial:
                    agrupaDorNome = "FilialNome";
                    return "FilialId";

                case TipoAgrupamentoFluxoFinanceiroEnum.TipoMovimento:
                    agrupaDorNome = "TipoMovimentoNome";
                    return "TipoMovimento";

                case TipoAgrupamentoFluxoFinanceiroEnum.CategoriaFinanceira:
                    agrupaDorNome = "CategoriaFinanceiraNome";
                    return "CategoriaFinanceira";

                case TipoAgrupamentoFluxoFinanceiroEnum.ItemFluxoDeCaixa:
                    agrupaDorNome = "ItemFluxoCaixaNome";
                    return "ItemFluxoCaixa";

                case TipoAgrupamentoFluxoFinanceiroEnum.Projeto:
                    agrupaDorNome = "ProjetoNome";
                    return "Projeto";

                case TipoAgrupamentoFluxoFinanceiroEnum.Parceiro:
                    agrupaDorNome = "ParceiroNome";
                    return "ParceiroCodigo";

                default:
                    agrupaDorNome = "ContaTransacaoNome";
                    return "ContaTransacao";
            }
        }

        /// <summary>
        /// Names the label property that PreencherInformacaoesDeIntervalo fills for the interval.
        /// Unknown intervals use DiaNome, matching the labelling fallback, so that rows are always
        /// grouped by a property that was written.
        /// </summary>
        private string ObterPropriedadePeriodo(VisaoFluxo visaoFluxo)
        {
            switch (visaoFluxo.TipoIntervaloEnum)
            {
                case TipoIntervaloFluxoFinanceiroEnum.Diario:
                    return "DiaNome";

                case TipoIntervaloFluxoFinanceiroEnum.Semanal:
                    return "SemanaNome";

                case TipoIntervaloFluxoFinanceiroEnum.Decendial:
                    return "DecendioNome";

                case TipoIntervaloFluxoFinanceiroEnum.Quinzenal:
                    return "QuizenaNome";

                case TipoIntervaloFluxoFinanceiroEnum.Mensal:
                    return "MesNome";

                case TipoIntervaloFluxoFinanceiroEnum.Trimestral:
                    return "TrimestreNome";

                case TipoIntervaloFluxoFinanceiroEnum.Semestral:
                    return "SemestreNome";

                case TipoIntervaloFluxoFinanceiroEnum.Anual:
                    return "AnoNome";

                default:
                    return "DiaNome";
            }
        }

        /// <summary>
        /// Writes a period key and a label to every row for the chosen interval. Day-based
        /// intervals get a numbered bucket label counted from PeriodoInicio, and the longer
        /// intervals get calendar labels.
        /// </summary>
        private void PreencherInformacaoesDeIntervalo(List<AnaliseVisaoFluxo> analisesDeFluxo, VisaoFluxo filtroVisaoFluxo)
        {
            analisesDeFluxo.ForEach(f =>
            {
                var ano = f.Data.Year;
                switch (filtroVisaoFluxo.TipoIntervaloEnum)
                {
                    case TipoIntervaloFluxoFinanceiroEnum.Diario:
                        f.DiaNome = ObterIntervalo(f.Data, filtroVisaoFluxo.PeriodoInicio, IntervaloDiario);
                        break;

                    case TipoIntervaloFluxoFinanceiroEnum.Semanal:
                        f.SemanaNome = ObterIntervalo(f.Data, filtroVisaoFluxo.PeriodoInicio, IntervaloSemanal);
                        break;

                    case TipoIntervaloFluxoFinanceiroEnum.Decendial:
                        f.DecendioNome = ObterIntervalo(f.Data, filtroVisaoFluxo.PeriodoInicio, IntervaloDecendial);
                        break;

                    case TipoIntervaloFluxoFinanceiroEnum.Quinzenal:
                        f.QuizenaNome = ObterIntervalo(f.Data, filtroVisaoFluxo.PeriodoInicio, IntervaloQuinzenal);
                        break;

                    case TipoIntervaloFluxoFinanceiroEnum.Mensal:
                        // Example: 15 March 2024 gives Mes 202403 and MesNome "2024/03". The
                        // month's position counted from the start month becomes the column number.
                        f.Mes = f.Data.ToString("yyyyMM").To<int>();
                        f.MesNome = f.Data.ToString("yyyy/MM");
                        break;

                    case TipoIntervaloFluxoFinanceiroEnum.Trimestral:
                        // Example: if ObterTrimestre gives 3 for a date in 2024, Trimestre is
                        // 202403 and TrimestreNome is "03TRI/2024".
                        var trimestre = f.Data.ObterTrimestre();
                        f.Trimestre = $"{ano}{trimestre:00}".To<int>();
                        f.TrimestreNome = $"{trimestre:00}TRI/{ano}";
                        break;

                    case TipoIntervaloFluxoFinanceiroEnum.Semestral:
                        // Same pattern as the quarter: semester 2 of 2024 gives 202402 and
                        // "02SM/2024".
                        var semestre = f.Data.ObterSemestre();
                        f.Semestre = $"{ano}{semestre:00}".To<int>();
                        f.SemestreNome = $"{semestre:00}SM/{ano}";
                        break;

                    case TipoIntervaloFluxoFinanceiroEnum.Anual:
                        // Yearly labels are plain years, and ObterNumeroDoPeriodo returns 0 for
                        // them, so their columns follow the order in which the labels are found.
                        f.Ano = ano.ToString("0000");
                        f.AnoNome = ano.ToString("0000");
                        break;

                    default:
                        // Unknown intervals fall back to daily buckets, in step with the DiaNome
                        // fallback of ObterPropriedadePeriodo.
                        f.DiaNome = ObterIntervalo(f.Data, filtroVisaoFluxo.PeriodoInicio, IntervaloDiario);
                        break;
                }
            });
        }

        /// <summary>
        /// Numbers the bucket that holds a date, counting from 1 at the start date, and prefixes
        /// the number to the first day of that bucket. Example, weekly from 1 Jan 2024: 10 Jan
        /// gives diasDiff 10, period 1 and remainder 3, so period becomes 2 and the date becomes 8
        /// Jan, producing "02 -&gt; 08.01.2024". 14 Jan gives remainder 0 and stays at 2 with the
        /// same date.
        /// </summary>
        private string ObterIntervalo(DateTime dataCalculo, DateTime dataInicioPeriodo, int diasIntervalo)
        {
            var diasDiff = (dataCalculo - dataInicioPeriodo).Days + 1;
            var period = diasDiff / diasIntervalo;
            var periodResto = diasDiff - (period * diasIntervalo);

            // A remainder means the date lies inside the next, unfinished bucket. Period 0 occurs
            // only when diasDiff is below one interval and is moved up to bucket 1.
            if (periodResto > 0 || period == 0)
            {
                period++;
            }

            // Moves back to the first day of the bucket: by the remainder less one, or by a whole
            // interval less one when the date is the bucket's last day.
            var dataFinalPeriodo = periodResto > 0
                ? dataCalculo.AddDays(-(periodResto - 1))
                : dataCalculo.AddDays(-(diasIntervalo - 1));

            return $"{period:00} -> {dataFinalPeriodo:dd.MM.yyyy}";
        }

        /// <summary>
        /// Turns the view's settings into a query filter. Each list is filled only when its
        /// matching flag is set, and the movement type only when it is neither Ambos nor
        /// NaoInformado. The date range is always copied, so every query is bounded by
        /// PeriodoInicio and PeriodoFinal.
        /// </summary>
        private static FiltroAnaliseVisaoFluxo ObterFiltroPelaVisaoDeFluxo(VisaoFluxo visaoFluxo)
        {
            var filtro = new FiltroAnaliseVisaoFluxo
            {
                TipoFluxo = visaoFluxo.TipoFluxo
            };

            var entradaSaida = new List<TipoMovimentoFluxoFinanceiroEnum>() { TipoMovimentoFluxoFinanceiroEnum.Ambos, TipoMovimentoFluxoFinanceiroEnum.NaoInformado };

            if (!entradaSaida.Contains(visaoFluxo.TipoMovimentoFluxoEnum))
            {
                filtro.TipoEntradaSaida = visaoFluxo.TipoMovimentoFluxo;
            }

            if (visaoFluxo.FiltraFilial)
            {
                filtro.FilialIds = visaoFluxo.Filiais.Select(x => x.FilialId).ToList();
            }

            if (visaoFluxo.FiltrarPorCategoriaFinanceira)
            {
                filtro.CategoriasId = visaoFluxo.CategoriasFinanceira.Select(x => x.CategoriaId).ToList();
            }
           
            if(visaoFluxo.FiltrarPorContaCaixa)
            {
                filtro.ContasContabil = visaoFluxo.ContasCaixa.Select(x => x.ContaContabil).ToList();
            }
            
            if (visaoFluxo.FiltrarPorItensFluxoDeCaixa)
            {
                filtro.ItemsFluxoIds = visaoFluxo.ItemsFluxo.Select(x => x.ItemFluxoId).ToList();
            }

            if (visaoFluxo.FiltrarPorStatusDoBoleto)
            {
                filtro.StatusBoletoIds = visaoFluxo.StatusBoleto.Select(x => x.StatusId).ToList();
            }

            if (visaoFluxo.FiltrarPorSituacaoBoleto)
            {
                filtro.SituacaoBoletoIds = visaoFluxo.SituacoesBoleto.Select(x => x.SituacaoId).ToList();
            }

            if (visaoFluxo.FiltrarPorProjeto)
            {
                filtro.ProjetoCodigos = visaoFluxo.Projetos.Select(x => x.Projeto).ToList();
            }

            if (visaoFluxo.FiltrarPorContasParaDesconsiderar)
            {
                filtro.ContasParaDesconsiderar = visaoFluxo.ContasParaDesconsiderar.Select(c => c.ContaContabil).ToList();
            }

            if (visaoFluxo.FiltrarPorTipoDeDocumento)
            {
                filtro.TiposDeDocumentos = visaoFluxo.TipoDeDocumentos.Select(c => c.TipoDocumento).ToList();
            }

            filtro.DataInicio = visaoFluxo.PeriodoInicio;
            filtro.DataTermino = visaoFluxo.PeriodoFinal;

            return filtro;
        }

        /// <summary>
        /// Public entry point that also serves ExecutarAnaliseDeFluxo. The filter objects it
        /// configures keep these values until the next call on this instance.
        /// </summary>
        public List<AnaliseVisaoFluxo> ObterPor(FiltroAnaliseVisaoFluxo filtro)
        {
            var filtros = ObterFiltros(filtro);

            return _todasAsAnaliseVisaoFluxo.ObterPor(filtros.ToArray());
        }

        /// <summary>
        /// Fetches the rows behind one line of the grouped table. For the opening-balance line it
        /// returns the cash balances converted to rows. Otherwise it rebuilds the view's filter,
        /// narrows it to the line's key (Agrupador) and level (TipoAgrupador), and returns the rows
        /// sorted by date, branch and movement type.
        /// </summary>
        public List<AnaliseVisaoFluxo> ObterDetalhamentoAgrupadorFluxo(FiltroAnaliseVisaoFluxo filtro, VisaoFluxo visaoFluxo)
        {
            if (filtro.TipoAgrupador == TipoAgrupamentoFluxoFinanceiroEnum.SaldoInicial)
            {
                var saldosContaCaixa = ObterSaldoContaCaixa(visaoFluxo);
                return ConverterSaldoCaixaEmAnalizeFluxo(saldosContaCaixa, visaoFluxo);
            }

            var filtroVisaofluxo = ObterFiltroPelaVisaoDeFluxo(visaoFluxo);
            // Agrupador carries the key of the clicked group, such as a branch id or an account
            // code, which ObterFiltros turns into a single-value filter.
            filtroVisaofluxo.Agrupador = filtro.Agrupador;
            filtroVisaofluxo.TipoAgrupador = filtro.TipoAgrupador;

            var filtros = ObterFiltros(filtroVisaofluxo);

            var analiseVisaoFluxo = _todasAsAnaliseVisaoFluxo.ObterPor(filtros.ToArray());

            analiseVisaoFluxo = analiseVisaoFluxo
                .OrderBy(x => x.Data)
                .ThenBy(x => x.FilialId)
                .ThenBy(x => x.TipoMovimento)
                .ToList();
            return analiseVisaoFluxo;

        }

        /// <summary>
        /// Maps each balance to a row dated PeriodoInicio that carries only the account and Saldo,
        /// and no credit or debit.
        /// </summary>
        private List<AnaliseVisaoFluxo> ConverterSaldoCaixaEmAnalizeFluxo(List<SaldoContaContabil> saldosContaCaixa, VisaoFluxo filtroVisaoFluxo)
        {
            var analizeConvertida = new List<AnaliseVisaoFluxo>();

            saldosContaCaixa.ForEach(f =>
            {
                analizeConvertida.Add(new AnaliseVisaoFluxo
                {
                    Saldo = f.Saldo,
                    Data = filtroVisaoFluxo.PeriodoInicio,
                    ContaTransacao = f.Conta,
                    ContaTransacaoNome = f.ContaNome
                });
            });

            return analizeConvertida;
        }

        /// <summary>
        /// Assembles the filter list in a fixed order. Each entry is the injected singleton with
        /// its properties overwritten. The lists of the filter are read with Any(), so they must be
        /// non-null. The period filter is always added last.
        /// </summary>
        private List<IFiltroAnaliseVisaoFluxo> ObterFiltros(FiltroAnaliseVisaoFluxo filtro)
        {
            var filtros = new List<IFiltroAnaliseVisaoFluxo>();

            // Ambos means that both flow types are wanted, so no flow-type filter is added.
            if (filtro.TipoFluxo != (int)TipoFluxoFinanceiroEnum.Ambos)
            {
                _filtroAnaliseVisaoFluxoPorTipoFluxo.TipoFluxo = filtro.TipoFluxo;
                filtros.Add(_filtroAnaliseVisaoFluxoPorTipoFluxo);
            }

            var entradaSaida = new List<TipoMovimentoFluxoFinanceiroEnum>() { TipoMovimentoFluxoFinanceiroEnum.Ambos, TipoMovimentoFluxoFinanceiroEnum.NaoInformado };

            // The integer is cast to the enum so that the same Ambos/NaoInformado exclusion as in
            // ObterFiltroPelaVisaoDeFluxo applies.
            if (!entradaSaida.Contains((TipoMovimentoFluxoFinanceiroEnum)filtro.TipoEntradaSaida))
            {
                _filtroAnaliseVisaoFluxoPorTipoMovimento.TipoMovimento = filtro.TipoEntradaSaida;
                filtros.Add(_filtroAnaliseVisaoFluxoPorTipoMovimento);
            }
         
            if(filtro.FilialIds.Any())
            {
                _filtroAnaliseVisaoFluxoPorFiliais.FilialIds = filtro.FilialIds;
                filtros.Add(_filtroAnaliseVisaoFluxoPorFiliais);
            }

            if (filtro.ContasContabil.Any())
            {
                _filtroAnaliseVisaoFluxoPorContaCaixa.ContasContabil = filtro.ContasContabil;
                filtros.Add(_filtroAnaliseVisaoFluxoPorContaCaixa);
            }

            if (filtro.CategoriasId.Any())
            {
                _filtroAnaliseVisaoFluxoCategorias.CategoriasId = filtro.CategoriasId;
                filtros.Add(_filtroAnaliseVisaoFluxoCategorias);
            }

            if (filtro.ItemsFluxoIds.Any())
            {
                _filtroAnaliseVisaoFluxoPorItemsFluxo.ItemsFluxoIds = filtro.ItemsFluxoIds;
                filtros.Add(_filtroAnaliseVisaoFluxoPorItemsFluxo);
            }

            if (filtro.StatusBoletoIds.Any())
            {
                _filtroAnaliseVisaoFluxoPorStatusBoleto.StatusIds = filtro.StatusBoletoIds;
                filtros.Add(_filtroAnaliseVisaoFluxoPorStatusBoleto);
            }

            if (filtro.SituacaoBoletoIds.Any())
            {
                _filtroAnaliseVisaoFluxoPorSituacaoBoleto.SituacaoBoletoIds = filtro.SituacaoBoletoIds;
                filtros.Add(_filtroAnaliseVisaoFluxoPorSituacaoBoleto);
            }

            if (filtro.ProjetoCodigos.Any())
            {
                _filtroAnaliseVisaoFluxoPorProjetos.ProjetoCodigos = filtro.ProjetoCodigos;
                filtros.Add(_filtroAnaliseVisaoFluxoPorProjetos);
            }

            if (filtro.ContasParaDesconsiderar.Any())
            {
                _filtroAnaliseVisaoFluxoPorContasParaDesconsiderar.ContasParaDesconsiderar = filtro.ContasParaDesconsiderar;
                filtros.Add(_filtroAnaliseVisaoFluxoPorContasParaDesconsiderar);
            }

            if (filtro.TiposDeDocumentos.Any())
            {
                _filtroAnaliseVisaoFluxoTiposDocumento.TiposDocumento = filtro.TiposDeDocumentos;
                filtros.Add(_filtroAnaliseVisaoFluxoTiposDocumento);
            }

            // A non-blank Agrupador adds a single-value filter for the level. Branch, movement
            // type and flow item keys are parsed as integers, and the other levels use the trimmed
            // text. Levels not listed add nothing.
            if (!string.IsNullOrEmpty(filtro.Agrupador?.Trim()))
            {
                switch (filtro.TipoAgrupador)
                {
                    case TipoAgrupamentoFluxoFinanceiroEnum.Filial:
                        _filtroAnaliseVisaoFluxoPorUmaFilial.FilialId = (filtro.Agrupador?.Trim() ?? "0").To<int>();
                        filtros.Add(_filtroAnaliseVisaoFluxoPorUmaFilial);
                        break;
                    case TipoAgrupamentoFluxoFinanceiroEnum.TipoMovimento:
                        // Reuses the movement filter object. If it was already added above, the
                        // same instance appears twice, and its TipoMovimento is now the group key.
                        _filtroAnaliseVisaoFluxoPorTipoMovimento.TipoMovimento = (filtro.Agrupador?.Trim() ?? "0").To<int>();
                        filtros.Add(_filtroAnaliseVisaoFluxoPorTipoMovimento);
                        break;
                    case TipoAgrupamentoFluxoFinanceiroEnum.CategoriaFinanceira:
                        _filtroAnaliseVisaoFluxoPorUmaCategoria.CategoriaFinanceira = filtro.Agrupador?.Trim();
                        filtros.Add(_filtroAnaliseVisaoFluxoPorUmaCategoria);
                        break;
                    case TipoAgrupamentoFluxoFinanceiroEnum.Projeto:
                        _filtroAnaliseVisaoFluxoPorUmProjeto.Projeto = filtro.Agrupador?.Trim();
                        filtros.Add(_filtroAnaliseVisaoFluxoPorUmProjeto);
                        break;
                    case TipoAgrupamentoFluxoFinanceiroEnum.ItemFluxoDeCaixa:
                        _filtroAnaliseVisaoFluxoPorUmItemFluxo.ItemFluxo = (filtro.Agrupador?.Trim() ?? "0").To<int>();
                        filtros.Add(_filtroAnaliseVisaoFluxoPorUmItemFluxo);
                        break;
                    case TipoAgrupamentoFluxoFinanceiroEnum.Parceiro:
                        _filtroAnaliseVisaoFluxoPorUmParceiro.ParceiroCodigo = filtro.Agrupador?.Trim();
                        filtros.Add(_filtroAnaliseVisaoFluxoPorUmParceiro);
                        break;
                    // NaoInformado is the account level appended by the grouped and comparison
                    // runs, so its key is a ContaTransacao code.
                    case TipoAgrupamentoFluxoFinanceiroEnum.NaoInformado:
                        _filtroAnaliseVisaoFluxoPorUmaContaTransacao.ContaTransacao = filtro.Agrupador?.Trim();
                        filtros.Add(_filtroAnaliseVisaoFluxoPorUmaContaTransacao);
                        break;
                }


            }

            // Always present, so the repository query is bounded by the filter's start and end
            // dates.
            _filtroAnaliseVisaoFluxoPorPeriodo.DataDeInicio = filtro.DataInicio;
            _filtroAnaliseVisaoFluxoPorPeriodo.DataDeTermino = filtro.DataTermino;
            filtros.Add(_filtroAnaliseVisaoFluxoPorPeriodo);

            return filtros;
        }
    }
}
