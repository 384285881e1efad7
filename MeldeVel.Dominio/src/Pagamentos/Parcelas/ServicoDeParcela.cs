/*
 * Loads open payable installments and recalculates their amounts as users or DDA data change a
 * single field: discount, fine, interest, withheld tax or exchange rate. The main query runs in
 * this order: it builds filters, loads rows, converts foreign-currency values, fills beneficiary
 * names, blanks unknown cost centers, then applies data-ownership filtering and fills display
 * text. The recalculation entry points share one private path, where a field-specific step feeds
 * the total computation. These methods share the mutable _taxasDeCambio field. Each entry point
 * must set it before the total is computed, because the total step reads rates only from that
 * field.
 */
using MeldeVel.Dominio.ContextoDaAplicacao;
using MeldeVel.Dominio.DetalhesDaEmpresas;
using MeldeVel.Dominio.Filiais;
using MeldeVel.Dominio.Parceiros;
using MeldeVel.Dominio.Pagamentos.DDAs;
using MeldeVel.Dominio.Pagamentos.Parametros;
using MeldeVel.Dominio.Pagamentos.Parcelas.Filtros;
using MeldeVel.Dominio.ParametroGerais;
using MeldeVel.Dominio.Sbo.CentrosDeCusto;
using MeldeVel.Dominio.Sbo.Colaboradores;
using MeldeVel.Dominio.Sbo.Descontos;
using MeldeVel.Dominio.Sbo.PropriedadeDados;
using MeldeVel.Dominio.Sbo.Usuarios;
using MeldeVel.Infra.Arquivos.Pagamento.DDAs.Enumeradores;
using MeldeVel.Infra.Tipos;
using MeldeVel.Infra.Tipos.Extensoes;
using System;
using System.Collections.Generic;
using System.Linq;

namespace MeldeVel.Dominio.Pagamentos.Parcelas
{
    /// <summary>
    /// Holds settings read once at construction: the server date, company details, general
    /// parameters and payment parameters. A change to those records after the instance is built is
    /// not seen by it.
    /// </summary>
    public class ServicoDeParcela : IServicoDeParcela
    {
        private readonly ITodasAsTaxaDeCambio _todasAsTaxaDeCambio;
        private readonly Sbo.Descontos.ITodosOsSboDesconto _todosOsSboDesconto;
        private readonly MeldeVel.Dominio.Pagamentos.Parametros.ITodosOsParametros _todosOsParametros;
        private readonly ITodasAsParcelas _todasAsParcelas;
        private readonly ITodosOsParceiroContato _todosOsParceiroContato;
        private readonly IFiltroPorLancamento _filtroPorLancamento;
        private readonly IFiltroPorVencimento _filtroPorVencimento;
        private readonly IFiltroPorFornecedor _filtroPorFornecedor;
        private readonly IFiltroPorNumeroDaNota _filtroPorNumeroDaNota;
        private readonly IFiltroPorNumeroDoDocumento _filtroPorNumeroDoDocumento;
        private readonly IFiltroPorFilial _filtroPorFilial;
        private readonly IFiltroPorProjeto _filtroPorProjeto;
        private readonly IFiltroPorFormaPagamento _filtroPorFormaPagamento;
        private readonly IFiltroPorNumRefFornecedor _filtroPorNumRefFornecedor;
        private readonly IFiltroPorBloqueioDePagamento _filtroPorBloqueioDePagamento;
        private readonly IFiltroPorGrupoParceiro _filtroPorGrupoParceiro;
        private readonly ITodasAsPropriedadeDadoUsuario _todasAsPropriedadeDadoUsuario;
        private readonly IUsuarioConectado _usuarioConectado;
        private readonly ITodosOsColaborador _todosOsColaborador;
        private readonly ITodosOsUsuariosSbo _todosOsUsuariosSbo;
        private readonly ITodasAsFiliais _todasAsFiliais;
        /// <summary>
        /// Never null after construction, because a missing record is replaced by an empty
        /// Parametro.
        /// </summary>
        private readonly Parametro _parametrosDePagamento;
        private Sbo.CentrosDeCusto.IServicoDeSboCentroDeCusto _servicoDeSboCentroDeCusto;
        /// <summary>
        /// Date part only, so it can be compared directly with a rate's DataTaxa and passed as the
        /// lookup date.
        /// </summary>
        private readonly DateTime _dataDoServidor;
        private readonly DetalheDaEmpresa _dadosDaEmpresa;
        /// <summary>
        /// Shared between calls: every public recalculation method overwrites it, and
        /// AtualizaTotalDoPagamento reads it to find today's rate for foreign-currency rows.
        /// </summary>
        private List<TaxaDeCambio> _taxasDeCambio;
        private readonly ParametroGeral _parametroGeral;

        /// <summary>
        /// Compared against ConsiderarValorMoedaDocumento: zero means amounts are shown in company
        /// currency at today's rate, and any other value means they are shown in the document's
        /// currency.
        /// </summary>
        private const int ValorZero = 0;

        public ServicoDeParcela(IDetalhesDaEmpresa detalhesDaEmpresa,
            MeldeVel.Dominio.Comum.IDataDoServidor dataDoServidor, ITodasAsTaxaDeCambio todasAsTaxaDeCambio,
            Sbo.Descontos.ITodosOsSboDesconto todosOsSboDesconto, MeldeVel.Dominio.Pagamentos.Parametros.ITodosOsParametros todosOsParametros,
            ITodasAsParcelas todasAsParcelas, ITodosOsParceiroContato todosOsParceiroContato,
            IFiltroPorLancamento filtroPorLancamento,
            IFiltroPorVencimento filtroPorVencimento,
            IFiltroPorFornecedor filtroPorFornecedor,
            IFiltroPorNumeroDaNota filtroPorNumeroDaNota,
            IFiltroPorNumeroDoDocumento filtroPorNumeroDoDocumento,
            IFiltroPorFilial filtroPorFilial,
            IFiltroPorProjeto filtroPorProjeto,
            IFiltroPorFormaPagamento filtroPorFormaPagamento,
            IFiltroPorNumRefFornecedor filtroPorNumRefFornecedor,
            IFiltroPorBloqueioDePagamento filtroPorBloqueioDePagamento,
            IFiltroPorGrupoParceiro filtroPorGrupoParceiro,
            ITodosOsParametrosGerais todosOsParametrosGerais,
            ITodasAsPropriedadeDadoUsuario todasAsPropriedadeDadoUsuario,
            IUsuarioConectado usuarioConectado,
            ITodosOsColaborador todosOsColaborador,
            ITodosOsUsuariosSbo todosOsUsuariosSbo, Pagamentos.Parametros.IServicoDeParametro parametrosDePagamento,
            ITodasAsFiliais todasAsFiliais, IServicoDeSboCentroDeCusto servicoDeSboCentroDeCusto)
        {
            _todasAsTaxaDeCambio = todasAsTaxaDeCambio;
            _todosOsSboDesconto = todosOsSboDesconto;
            _todosOsParametros = todosOsParametros;
            _todasAsParcelas = todasAsParcelas;
            _todosOsParceiroContato = todosOsParceiroContato;
            _filtroPorLancamento = filtroPorLancamento;
            _filtroPorVencimento = filtroPorVencimento;
            _filtroPorFornecedor = filtroPorFornecedor;
            _filtroPorNumeroDaNota = filtroPorNumeroDaNota;
            _filtroPorNumeroDoDocumento = filtroPorNumeroDoDocumento;
            _filtroPorFilial = filtroPorFilial;
            _filtroPorProjeto = filtroPorProjeto;
            _filtroPorFormaPagamento = filtroPorFormaPagamento;
            _filtroPorNumRefFornecedor = filtroPorNumRefFornecedor;
            _filtroPorBloqueioDePagamento = filtroPorBloqueioDePagamento;
            _filtroPorGrupoParceiro = filtroPorGrupoParceiro;
            _todasAsPropriedadeDadoUsuario = todasAsPropriedadeDadoUsuario;
            _usuarioConectado = usuarioConectado;
            _todosOsColaborador = todosOsColaborador;
            _todosOsUsuariosSbo = todosOsUsuariosSbo;
            // Captured once, so every rate lookup made by this instance uses the same day even if
            // the service lives past midnight.
            _dataDoServidor = dataDoServidor.DataAgora().Date;
            _dadosDaEmpresa = detalhesDaEmpresa.Obter();
            _parametroGeral = todosOsParametrosGerais.Obter();
            _todasAsFiliais = todasAsFiliais;
            _parametrosDePagamento = parametrosDePagamento.Obter() ?? new Parametro();
            _servicoDeSboCentroDeCusto = servicoDeSboCentroDeCusto;
        }

        /// <summary>
        /// Returns open installments matching the filter, recalculated for display. When data
        /// ownership is enabled, the result is narrowed to rows the connected user may see. The
        /// parameter record is read fresh here rather than taken from the constructor snapshot.
        /// </summary>
        public List<Parcela> ObterPor(FiltroDaParcela filtroDaParcela)
        {
            Parametro parametro;

            parametro = _todosOsParametros.Obter();

            // The filter objects are the injected instances themselves, with their properties
            // overwritten on each call. The array passed on holds those shared objects.
            var listaDeFiltro = ObterFiltros(filtroDaParcela);

            var lParcelas = _todasAsParcelas.ObtemAbertaPor(listaDeFiltro.ToArray());

            // Every returned installment starts from the default interest type in the parameters.
            // When no parameter record exists the interest type is left as loaded.
            if (parametro != null)
                lParcelas.ForEach(c => c.TipoDeJurosId = parametro.TipoDeJurosPadrao);

            // Distinct currencies of the loaded rows. An empty result list gives an empty currency
            // list for the rate query.
            var moedas = lParcelas.GroupBy(g => g.Moeda).Select(p => p.Key).ToList();
            var taxasDeCambi = _todasAsTaxaDeCambio.ObterPor(moedas, _dataDoServidor.Date);

            // Document-currency mode. Foreign rows take their displayed amounts from the
            // foreign-currency fields, so the user sees the document's own values.
            if (parametro != null && parametro.ConsiderarValorMoedaDocumento != ValorZero)
            {
                lParcelas.ForEach(p =>
                {
                    if (p.Moeda == _dadosDaEmpresa.MoedaCorrente)
                        return;

                    // Total in document currency: foreign total plus late interest and fine, minus
                    // the foreign-currency discount.
                    p.TotalDoPagamento = p.TotalMoedaEstrangeira + (p.ValorDoJurosMora + p.ValorMulta - p.ValorDescontoMoedaEstrangeira);
                    p.TotalAPagar = p.TotalAPagarMoedaEstrangeira - p.ValorDescontoMoedaEstrangeira;
                    p.SaldoParcela = p.SaldoParcelaMoedaEstrangeira;
                    p.ValorParcela = p.ValorParcelaMoedaEstrangeira;

                    // Withheld tax is stored in company currency, and dividing by the document's
                    // rate brings it into document currency. For example, 50 at a rate of 5
                    // becomes 10.
                    if (p.ValorDoImpostoRetido > 0)
                        p.ValorDoImpostoRetido /= p.TaxaMoeda;

                    // Each foreign row is recalculated on its own here. That is why the later call
                    // below limits itself to company-currency rows in this mode.
                    UpdateParcelaImpostoRetido(new List<Parcela>() { p }, taxasDeCambi);
                });
            }

            // Otherwise the withheld tax is moved from the document rate to today's rate.
            // A currency with no rate today keeps its withheld tax as it is.
            if(parametro != null && parametro.ConsiderarValorMoedaDocumento == ValorZero)
            {
                lParcelas.ForEach(p =>
                {
                    if(p.Moeda ==_dadosDaEmpresa.MoedaCorrente)
                        return;

                    if (p.ValorDoImpostoRetido > 0 && taxasDeCambi.Any()) {
                        TaxaDeCambio taxaMoeda = taxasDeCambi.FirstOrDefault(x => x.Moeda == p.Moeda);
                        // For example, 50 withheld at a document rate of 5 is 10 in foreign
                        // currency. At today's rate of 5.25 that becomes 52.50.
                        decimal valorDoImpostoRetido = p.ValorDoImpostoRetido / p.TaxaMoeda;
                        if (taxaMoeda != null)
                            p.ValorDoImpostoRetido = valorDoImpostoRetido * taxaMoeda.Taxa;
                    }
                        
                });
            }

            // Runs for the installments not already recalculated in the first branch, so the
            // withheld tax is scaled only once.
            UpdateParcelaImpostoRetido(parametro != null && parametro.ConsiderarValorMoedaDocumento != ValorZero
                ? lParcelas.Where(p => p.Moeda == _dadosDaEmpresa.MoedaCorrente).ToList()
                : lParcelas, taxasDeCambi);

            // Beneficiary names are filled only when third-party payment is allowed. In that case,
            // every row whose code has no matching contact, including rows with no beneficiary,
            // gets a null name.
            if (parametro != null && parametro.PermitirInformarPagamentoTerceiroDocumento)
            {
                // Distinct positive beneficiary codes, so each contact is queried once.
                var beneficiarioDePagamento = lParcelas.Where(x => x.BeneficiarioDePagamento > 0)
                                                       .GroupBy(b => b.BeneficiarioDePagamento)
                                                       .Select(s => s.Key).ToList();

                if (beneficiarioDePagamento.Any())
                {
                    var parceirosContatos = _todosOsParceiroContato.ObterPor(beneficiarioDePagamento);

                    if (parceirosContatos.Any())
                    {
                        lParcelas.ForEach(p =>
                        {
                            var contato = parceirosContatos.FirstOrDefault(x => x.Codigo == p.BeneficiarioDePagamento);
                            p.NomeBeneficiarioDePagamento = contato?.NomeDoContato;
                        });
                    }
                }
            }

            // Runs before ownership filtering, so it touches every loaded row, including those
            // later dropped.
            ValidarCentroDeCustosDaParcela(lParcelas);

            // Data ownership filtering only runs when the general parameter turns it on. Without
            // it the list is returned with combo descriptions filled in but no owner names.
            if (_parametroGeral == null || !_parametroGeral.HabilitarPropriedadeDados)
            {
                PreencherComboParcela(lParcelas, filtroDaParcela.PreencherCombo);
                return lParcelas;
            }

            // A user record that is not found, or a master user, leaves the full list in place.
            // Owner names are still filled either way.
            var lUsuario = _todosOsUsuariosSbo.ObterPorCodigo(_usuarioConectado.UserName);

            var lParcelasRetorno = lParcelas;
            if (lUsuario != null && !lUsuario.Master)
            {
                lParcelasRetorno = new List<Parcela>();

                var lParcelasPDU = _todasAsPropriedadeDadoUsuario.ObterPor(_usuarioConectado.UserName);

                // Rows with no owner are always visible to a non-master user.
                lParcelasRetorno.AddRange(lParcelas.Where(x => x.DonoTitular <= 0).ToList());

                var lPDUView = lParcelasPDU.Select(p => new { p.TipoObjeto, p.DonoTitular }).ToList();
                // An owned row is visible only if the user has an ownership entry with the same
                // owner and an object type equal to the row's document type code.
                lParcelasRetorno.AddRange(lParcelas.Where(x => lPDUView.Any(p => p.DonoTitular == x.DonoTitular && p.TipoObjeto == x.CodigoDoTipoDeDocumento)).ToList());
            }

            // Loaded once, then each owned row's name comes from the first collaborator with a
            // matching code. With no match, the name is null.
            var colaboradores = _todosOsColaborador.ObterTodos();

            lParcelasRetorno.Where(x => x.DonoTitular > 0).ToList().ForEach(pr =>
            {
                pr.DonoTitularNome = colaboradores?.FirstOrDefault(cl => cl.Codigo == pr.DonoTitular)?.NomeCompleto;
            });

            // On this path combo descriptions are filled in after filtering, so work is done
            // only on the rows that are returned.
            PreencherComboParcela(lParcelasRetorno, filtroDaParcela.PreencherCombo);

            return lParcelasRetorno;
        }

        /// <summary>
        /// Replaces each of the five dimension codes with a single space when the matching
        /// dimension list has no entry for it with a non-empty value. Empty codes are left
        /// untouched. A null list turns every non-empty code for that dimension into a space.
        /// </summary>
        private void ValidarCentroDeCustosDaParcela(List<Parcela> parcelas)
        {
            var listaCentroDeCusto1 = _servicoDeSboCentroDeCusto.ObterTodosCentroDeCustoPor(_servicoDeSboCentroDeCusto.DimensaoId1);
            var listaCentroDeCusto2 = _servicoDeSboCentroDeCusto.ObterTodosCentroDeCustoPor(_servicoDeSboCentroDeCusto.DimensaoId2);
            var listaCentroDeCusto3 = _servicoDeSboCentroDeCusto.ObterTodosCentroDeCustoPor(_servicoDeSboCentroDeCusto.DimensaoId3);
            var listaCentroDeCusto4 = _servicoDeSboCentroDeCusto.ObterTodosCentroDeCustoPor(_servicoDeSboCentroDeCusto.DimensaoId4);
            var listaCentroDeCusto5 = _servicoDeSboCentroDeCusto.ObterTodosCentroDeCustoPor(_servicoDeSboCentroDeCusto.DimensaoId5);
            parcelas.ForEach(parcela =>
            {
                if (!string.IsNullOrEmpty(parcela.Dimensao1) && string.IsNullOrEmpty((listaCentroDeCusto1?.FirstOrDefault(x => x.Key == parcela.Dimensao1))?.Value)) parcela.Dimensao1 = " ";
                if (!string.IsNullOrEmpty(parcela.Dimensao2) && string.IsNullOrEmpty((listaCentroDeCusto2?.FirstOrDefault(x => x.Key == parcela.Dimensao2))?.Value)) parcela.Dimensao2 = " ";
                if (!string.IsNullOrEmpty(parcela.Dimensao3) && string.IsNullOrEmpty((listaCentroDeCusto3?.FirstOrDefault(x => x.Key == parcela.Dimensao3))?.Value)) parcela.Dimensao3 = " ";
                if (!string.IsNullOrEmpty(parcela.Dimensao4) && string.IsNullOrEmpty((listaCentroDeCusto4?.FirstOrDefault(x => x.Key == parcela.Dimensao4))?.Value)) parcela.Dimensao4 = " ";
                if (!string.IsNullOrEmpty(parcela.Dimensao5) && string.IsNullOrEmpty((listaCentroDeCusto5?.FirstOrDefault(x => x.Key == parcela.Dimensao5))?.Value)) parcela.Dimensao5 = " ";
            });
        }

        /// <summary>
        /// Posting-date and due-date filters are always included, while the others are added only
        /// when their criterion is set. Because the same filter objects are reused, concurrent
        /// calls on one instance would overwrite each other's criteria.
        /// </summary>
        private List<IFiltroDaParcela> ObterFiltros(FiltroDaParcela filtroDaParcela)
        {
            var listaDeFiltro = new List<IFiltroDaParcela>();

            _filtroPorLancamento.DataDeInicio = filtroDaParcela.DataLancamentoInicio;
            _filtroPorLancamento.DataDeTermino = filtroDaParcela.DataLancamentoTermino;
            listaDeFiltro.Add(_filtroPorLancamento);

            _filtroPorVencimento.DataDeInicio = filtroDaParcela.DataVencimentoInicio;
            _filtroPorVencimento.DataDeTermino = filtroDaParcela.DataVencimentoTermino;
            listaDeFiltro.Add(_filtroPorVencimento);

            if (!string.IsNullOrWhiteSpace(filtroDaParcela.ParceiroCodigo))
            {
                _filtroPorFornecedor.CardCode = filtroDaParcela.ParceiroCodigo;
                listaDeFiltro.Add(_filtroPorFornecedor);
            }

            // These three collections are read with Any(), so the filter must supply them
            // non-null. Empty collections skip their filters.
            if (filtroDaParcela.NumerosDaNotaFiscal.Any())
            {
                _filtroPorNumeroDaNota.NumerosDaNotaFiscal = filtroDaParcela.NumerosDaNotaFiscal;
                listaDeFiltro.Add(_filtroPorNumeroDaNota);
            }

            if (filtroDaParcela.NumeroDoDocumento.Any())
            {
                _filtroPorNumeroDoDocumento.NumeroDoDocumento = filtroDaParcela.NumeroDoDocumento;
                listaDeFiltro.Add(_filtroPorNumeroDoDocumento);
            }

            if (filtroDaParcela.CodigoDaFilial.Any())
            {
                _filtroPorFilial.CodigoDaFilial = filtroDaParcela.CodigoDaFilial;
                listaDeFiltro.Add(_filtroPorFilial);
            }

            if (!string.IsNullOrWhiteSpace(filtroDaParcela.Projeto))
            {
                _filtroPorProjeto.Projeto = filtroDaParcela.Projeto;
                listaDeFiltro.Add(_filtroPorProjeto);
            }

            if (!string.IsNullOrEmpty(filtroDaParcela.FormaDePagamento))
            {
                _filtroPorFormaPagamento.FormaDePagamento = filtroDaParcela.FormaDePagamento;
                listaDeFiltro.Add(_filtroPorFormaPagamento);
            }

            if (!string.IsNullOrEmpty(filtroDaParcela.NumRefFornecedor))
            {
                _filtroPorNumRefFornecedor.NumRefFornecedor = filtroDaParcela.NumRefFornecedor;
                listaDeFiltro.Add(_filtroPorNumRefFornecedor);
            }

            // The blocked-payment filter is added only when the flag is false. A true flag adds no
            // restriction, so blocked and unblocked rows both come back.
            if (!filtroDaParcela.BloqueioDePagamento)
            {
                _filtroPorBloqueioDePagamento.BloqueioDePagamento = filtroDaParcela.BloqueioDePagamento;
                listaDeFiltro.Add(_filtroPorBloqueioDePagamento);
            }

            // A group code of zero or less means no group restriction.
            if (filtroDaParcela.CodigoGrupo > decimal.Zero)
            {
                _filtroPorGrupoParceiro.CodigoGrupo = filtroDaParcela.CodigoGrupo;
                listaDeFiltro.Add(_filtroPorGrupoParceiro);
            }

            return listaDeFiltro;
        }

        /// <summary>
        /// Recalculates one installment after the field named by fieldName changed, then recomputes
        /// its totals. The same instance is mutated and returned. Names that match no case only
        /// rescale the withheld tax. The DDA arguments replace the row's own days late in the
        /// interest calculation.
        /// </summary>
        public Parcela ObtemNovaParcelaPeloCampo(Parcela parcela,
            string fieldName, List<TaxaDeCambio> taxasDeCambio,
            bool ehTributoSemCodBarras = false,
            int diasDeAtrasoDda = 0,
            bool ehDda = false)
        {
            // Must be set before any case reaches AtualizaTotalDoPagamento, which reads rates from
            // this field.
            _taxasDeCambio = taxasDeCambio;

            // Withheld tax is rescaled to the share of the installment being paid, always starting
            // from ImpostoRetidoTempParaCalculo. With a zero installment value this step is
            // skipped and the tax keeps its current value.
            if (parcela.ValorParcela > 0)
            {
                // For example, with an installment value of 1000, a payable amount of 900 and a
                // discount of 100, the share is 100% for most fields and 90% when the discount
                // changed. A base tax of 50 then becomes 50 or 45.
                var porcentage = fieldName != "ValorDoDesconto"
                            ? (parcela.TotalAPagar + parcela.ValorDoDesconto) / parcela.ValorParcela * 100
                            : parcela.TotalAPagar / parcela.ValorParcela * 100;

                parcela.ValorDoImpostoRetido = parcela.ImpostoRetidoTempParaCalculo * porcentage / 100;
            }

            switch (fieldName)
            {
                case "PorcentagemMulta":
                    // Fine is a percentage of the payable amount, rounded to cents. For example,
                    // 2% of 900 is 18.00.
                    parcela.ValorMulta = Math.Round(parcela.PorcentagemMulta * parcela.TotalAPagar / 100, 2);
                    AtualizaTotalDoPagamento(parcela, ehTributoSemCodBarras);
                    break;

                case "ValorDoJurosMora":
                case "PorcentagemJurosMora":
                // Changing the interest type clears the interest amounts instead of recalculating
                // them.
                case "TipoDeJurosId":
                    CalcularJurosParcela(parcela, fieldName, diasDeAtrasoDda, ehDda);
                    AtualizaTotalDoPagamento(parcela, ehTributoSemCodBarras);
                    break;

                case "ValorDoImpostoRetido":
                    AtualizaTotalDoPagamento(parcela, ehTributoSemCodBarras);
                    break;

                // The discount is taken from the balance, and the payable amount is reduced by it.
                // For example, 5% of 1000 gives 50.00 and a payable amount of 950.
                case "PorcentagemDesconto":
                    parcela.ValorDoDesconto = Math.Round((parcela.SaldoParcela * parcela.PorcentagemDesconto) / 100, 2);
                    parcela.TotalAPagar = parcela.SaldoParcela - parcela.ValorDoDesconto;
                    AtualizaTotalDoPagamento(parcela, ehTributoSemCodBarras);
                    break;

                case "ValorDoDesconto":
                    // The balance must be non-zero here, since decimal division by zero throws.
                    parcela.PorcentagemDesconto = (parcela.ValorDoDesconto * 100) / parcela.SaldoParcela;
                    parcela.TotalAPagar = parcela.SaldoParcela - parcela.ValorDoDesconto;
                    AtualizaTotalDoPagamento(parcela, ehTributoSemCodBarras);
                    break;

                // Editing the payable amount directly drops any discount, so the two cannot
                // disagree.
                case "TotalAPagar":
                    parcela.PorcentagemDesconto = 0;
                    parcela.ValorDoDesconto = 0;
                    AtualizaTotalDoPagamento(parcela, ehTributoSemCodBarras);
                    break;

                case "ValorMulta":
                    // The fine percentage is taken against the payable amount, as in the
                    // percentage case; a zero payable amount gives a zero percentage.
                    parcela.PorcentagemMulta = parcela.TotalAPagar != 0 ? (parcela.ValorMulta * 100) / parcela.TotalAPagar : 0;
                    AtualizaTotalDoPagamento(parcela, ehTributoSemCodBarras);
                    break;
				
				case "TaxaMoedaCorrente":
                    var parametroAtual = _todosOsParametros.Obter();
					// The current-currency rate is meaningless for company-currency rows and in
					// document-currency mode, so it is zeroed and totals are left as they are.
					if ((parcela.Moeda == _dadosDaEmpresa.MoedaCorrente)
                            || (parametroAtual != null && parametroAtual.ConsiderarValorMoedaDocumento != ValorZero))
                    {
                        parcela.TaxaMoedaCorrente = 0;
                        break;
                    }

					// Called without the tax flag, so fine and interest are never removed from the
					// total on this path.
					AtualizaTotalDoPagamento(parcela);
                    break;
            }

            return parcela;
        }

		/// <summary>
		/// Sets the interest percentage, total interest and per-unit interest on the row, with the
		/// formula depending on the interest type and on the field that changed. Results are
		/// rounded to 8 places using banker's rounding.
		/// </summary>
		private void CalcularJurosParcela(Parcela parcela, string fieldName, int diasDeAtrasoDda = 0, bool ehDda = false)
        {
            // Changing the type resets all three interest values, so the user starts over under
            // the new type.
            if (fieldName.Equals("TipoDeJurosId"))
            {
                parcela.ValorTotalJurosMora = decimal.Zero;
                parcela.PorcentagemJurosMora = decimal.Zero;
                parcela.ValorDoJurosMora = decimal.Zero;
            }
            else
            {
                // Manual interest ignores days late. A percentage is spread over a fixed 30 days.
                if (parcela.ParcelaTipoDeJurosEnum == ParcelaTipoDeJurosEnum.JurosManual)
                {
                    switch (fieldName)
                    {
                        case "ValorDoJurosMora":
                            {
                                var valorDoJuros = parcela.ValorDoJurosMora;
                                // Derives the percentage from the value, then rebuilds the total
                                // from that rounded percentage. The payable amount must be
                                // non-zero.
                                parcela.PorcentagemJurosMora = Math.Round(valorDoJuros / parcela.TotalAPagar * 100, 8, MidpointRounding.ToEven);
                                parcela.ValorTotalJurosMora = Math.Round(parcela.PorcentagemJurosMora / 100 * parcela.TotalAPagar, 8, MidpointRounding.ToEven);
                                break;
                            }
                        case "PorcentagemJurosMora":
                            {
                                var porcentagemJuros = parcela.PorcentagemJurosMora / 100;
                                parcela.ValorTotalJurosMora = Math.Round(porcentagemJuros * parcela.TotalAPagar, 8, MidpointRounding.ToEven);
                                // For example, 2% of 1000 gives a total of 20 and a daily value of
                                // 0.66666667.
                                parcela.ValorDoJurosMora = Math.Round(parcela.ValorTotalJurosMora / 30, 8, MidpointRounding.ToEven);
                                break;
                            }
                    }
                }
                else
                {
                    var jurosAoMes = parcela.ParcelaTipoDeJurosEnum == ParcelaTipoDeJurosEnum.JurosAoMes;
                    var porcentagemJuros = decimal.Zero;

                    //Preenchendo porcentagem de juros conforme tipo de campo.
                    if (parcela.PorcentagemJurosMora > 0)
                    {
                        // A zero or negative percentage leaves the rate at zero, so the percentage
                        // case then yields zero interest.
                        porcentagemJuros = ObterPercentualJuros(parcela);
                    }

                    // DDA callers pass their own days late, computed from the DDA due date;
                    // otherwise the row's stored days late are used.
                    var diasDeAtraso = ehDda ? diasDeAtrasoDda : parcela.DiasAtraso;
                    switch (fieldName)
                    {
                        case "ValorDoJurosMora":
                            {
                                var valorDoJuros = parcela.ValorDoJurosMora;
                                // For a daily type, a value of 1 on 1000 gives 0.1%, and over 10
                                // days the total is 10. For a monthly type the same percentage is
                                // divided by 30, giving 0.33333333.
                                parcela.PorcentagemJurosMora = Math.Round(valorDoJuros / parcela.TotalAPagar * 100, 8, MidpointRounding.ToEven);
                                    parcela.ValorTotalJurosMora = jurosAoMes
                                        ? Math.Round(parcela.PorcentagemJurosMora / 100 / 30 * parcela.TotalAPagar * diasDeAtraso, 8, MidpointRounding.ToEven)
                                        : Math.Round(parcela.PorcentagemJurosMora / 100 * parcela.TotalAPagar * diasDeAtraso, 8, MidpointRounding.ToEven);

                                break;
                            }
                        case "PorcentagemJurosMora":
                            {
                                // For example, 3% a month on 1000 becomes 0.1% a day, which over
                                // 10 days gives a total of 10 and a daily value of 1.
                                parcela.ValorTotalJurosMora = Math.Round(porcentagemJuros * parcela.TotalAPagar * diasDeAtraso, 8, MidpointRounding.ToEven);
                                // With zero days late the per-day value is zero, so the division
                                // is never attempted.
                                parcela.ValorDoJurosMora = diasDeAtraso != 0
                                    ? Math.Round(parcela.ValorTotalJurosMora / diasDeAtraso, 8, MidpointRounding.ToEven)
                                    : decimal.Zero;
                                break;
                            }
                    }
                }
            }
        }

        /// <summary>
        /// Converts the stored percentage to a daily fraction. A monthly rate is divided by 30, and
        /// any other type is used as is.
        /// </summary>
        private decimal ObterPercentualJuros(Parcela parcela)
        {
            return parcela.ParcelaTipoDeJurosEnum == ParcelaTipoDeJurosEnum.JurosAoMes
                    ? parcela.PorcentagemJurosMora / 100M / 30M
                    : parcela.PorcentagemJurosMora / 100M;
        }

        /// <summary>
        /// Recomputes the payment total from payable amount, fine, total interest, withheld tax and
        /// exchange variation. For foreign-currency rows it first re-expresses the amounts at
        /// today's rate.
        /// </summary>
        private void AtualizaTotalDoPagamento(Parcela parcela, bool ehTributoSemCodBarras = false)
        {
            // For company-currency rows the foreign fields simply mirror the company values.
            parcela.TotalMoedaEstrangeira = parcela.TotalAPagar;
            parcela.ValorDescontoMoedaEstrangeira = parcela.ValorDoDesconto;
            parcela.PercentualDescontoMoedaEstrangeira = parcela.PorcentagemDesconto;

            // A blank or company currency skips conversion. Those rows keep whatever
            // VariacaoCambial they already had, and it still enters the total below.
            if (!string.IsNullOrEmpty(parcela.Moeda?.Trim())
                && (parcela.Moeda ?? "") != _dadosDaEmpresa.MoedaCorrente)
            {
                // Only a rate dated exactly on the server date qualifies. _taxasDeCambio must have
                // been set beforehand.
                var taxaMoeda = _taxasDeCambio.FirstOrDefault(x => x.Moeda == parcela.Moeda && x.DataTaxa == _dataDoServidor.Date);

                // A missing rate throws unless the SAP boleto feature is turned off. In that case
                // the document's own rate is used instead.
                if (taxaMoeda == null
                    && !_parametrosDePagamento.NaoUtilizarFuncionalidadeBoletosSap)
                    throw new System.Exception($"Não encontrada a Taxa para a moeda [{parcela.Moeda}] na data Atual [{_dataDoServidor}]");

                var taxa = taxaMoeda == null ? parcela.TaxaMoeda : taxaMoeda.Taxa;

                var totalMoedaEstrangeiraSemDesconto = parcela.TotalAPagar + parcela.ValorDoDesconto;

                // For example, a payable amount of 900 plus a discount of 100 gives a gross of
                // 1000. At a document rate of 5 that is 200.00 in foreign currency, and at today's
                // rate of 5.25 it is worth 1050.
                var totalMoedaEstrangeira = decimal.Round(totalMoedaEstrangeiraSemDesconto / parcela.TaxaMoeda, 2);
                var totalMoedaCorrenteSemVariacaoCambial = totalMoedaEstrangeira * taxa;

                // Exchange variation is the current-rate value minus the original gross, rounded
                // to 2 places; with the example above it is 50.00. Using the document's own rate forces it
                // to zero.
                var variacaoCambial = _parametrosDePagamento.ConsiderarValorMoedaDocumento == (int)ConsiderarValorMoedaDocumentoEnum.MoedaDocumentoComTaxaDoDocumento ? decimal.Zero
                                      : decimal.Round(totalMoedaCorrenteSemVariacaoCambial - totalMoedaEstrangeiraSemDesconto, 2);

                // After conversion the discount lives in the company-currency fields only, so the
                // foreign discount fields are zeroed.
                parcela.TaxaMoedaCorrente = taxa;
                parcela.TotalMoedaEstrangeira = totalMoedaEstrangeira;
                parcela.ValorDescontoMoedaEstrangeira = decimal.Zero;
                parcela.PercentualDescontoMoedaEstrangeira = decimal.Zero;
                parcela.VariacaoCambial = variacaoCambial;
            }

            // For example, a payable amount of 900, a fine of 18, interest of 10, withheld tax of
            // 45 and a variation of 50 give a total of 933.
            parcela.TotalDoPagamento = parcela.TotalAPagar + parcela.ValorMulta + parcela.ValorTotalJurosMora - parcela.ValorDoImpostoRetido + parcela.VariacaoCambial;

            // For taxes paid without a barcode, this parameter keeps fine and interest out of the
            // total, so they can be reported separately.
            if (_parametrosDePagamento != null && _parametrosDePagamento.ConsiderarJurosMultaCampoUsuarioParcelaPagamentoImposto
                && ehTributoSemCodBarras)
                parcela.TotalDoPagamento = parcela.TotalDoPagamento - parcela.ValorMulta - parcela.ValorTotalJurosMora;
        }

        /// <summary>
        /// Recomputes withheld tax and totals for each row, mutating and returning the same list.
        /// </summary>
        public List<Parcela> UpdateParcelaImpostoRetido(List<Parcela> parcelas, List<TaxaDeCambio> taxasDeCambio)
        {
            _taxasDeCambio = taxasDeCambio;
            // Snapshots the current withheld tax as the base that the rescaling step works from.
            // Without it, an old base would be scaled.
            parcelas.ForEach(c => c.ImpostoRetidoTempParaCalculo = c.ValorDoImpostoRetido);
            parcelas.ForEach(p => ObtemNovaParcelaPeloCampo(p, "ValorDoImpostoRetido", taxasDeCambio));
            
            return parcelas;
        }

        /// <summary>
        /// Recalculates fine and interest, but only when the parameter is on and the row has
        /// interest type zero.
        /// </summary>
        public List<Parcela> UpdateParcelaJurosMulta(List<Parcela> parcelas, List<TaxaDeCambio> taxasDeCambio)
        {
            _taxasDeCambio = taxasDeCambio;
            parcelas.ForEach(p =>
            {
                if (!_parametrosDePagamento.ConsiderarJurosMultaCampoUsuarioParcelaPagamentoImposto
                    || p.TipoDeJurosId != 0)
                    return;

                // Rows with nothing payable are skipped, which keeps the later divisions by the
                // payable amount away from zero.
                if (p.TotalAPagar <= decimal.Zero) 
                    return;

                // This order matters: the fine comes first. The value-based interest pass derives
                // a percentage, and the percentage pass then rebuilds the total and per-unit
                // interest from it.
                ObtemNovaParcelaPeloCampo(p, "ValorMulta", taxasDeCambio);
                ObtemNovaParcelaPeloCampo(p, "ValorDoJurosMora", taxasDeCambio);
                ObtemNovaParcelaPeloCampo(p, "PorcentagemJurosMora", taxasDeCambio);
            });

            return parcelas;
        }

        /// <summary>
        /// Runs the value step and then the percentage step, so the stored discount is re-rounded
        /// to cents from its derived percentage.
        /// </summary>
        public List<Parcela> UpdateParcelaDesconto(List<Parcela> parcelas, List<TaxaDeCambio> taxasDeCambio)
        {
            _taxasDeCambio = taxasDeCambio;
            parcelas.ForEach(p =>
            {
                if (p.TotalAPagar <= decimal.Zero)
                    return;

                 ObtemNovaParcelaPeloCampo(p, "ValorDoDesconto", taxasDeCambio);
                 ObtemNovaParcelaPeloCampo(p, "PorcentagemDesconto", taxasDeCambio);
            });

            return parcelas;
        }

        /// <summary>
        /// Returns the summed discount of all rows. When payment-condition discounts are enabled,
        /// it first resets each coded row's discount according to how long after posting the
        /// payment falls.
        /// </summary>
        public decimal ObterTotalDeDescontoCondicaoDePagamento(List<Parcela> parcelas, DateTime dataPagamento)
        {
            var parametro = _todosOsParametros.Obter();

            decimal totalDescontoAdicionarParcelas;

            // With the feature off, the current discounts are summed without any change.
            if (parametro == null || !parametro.ConsiderarDescontoCondicaoPagamento)
                totalDescontoAdicionarParcelas = parcelas.Sum(c => c.ValorDoDesconto);
            else
            {
                var todosOsDescontos = _todosOsSboDesconto.ObterPor(parcelas.Where(c => !string.IsNullOrEmpty(c.DescontoCodigo)).GroupBy(c => c.DescontoCodigo).Select(c => c.Key).ToList());
                // Rates are requested for the current clock time, but the total step still matches
                // them against the server date captured at construction.
                var todasAsMoedas = _todasAsTaxaDeCambio.ObterPor(parcelas.GroupBy(c => c.Moeda).Select(c => c.Key).ToList(), DateTime.Now);

                foreach (var parcela in parcelas.Where(c => !string.IsNullOrEmpty(c.DescontoCodigo)))
                {
                    var descontosEncontrados = todosOsDescontos.Where(c => c.Codigo == parcela.DescontoCodigo);
                    var dataLancamento = parcela.DataLancamento;

                    // A payment dated before posting gets no discount.
                    if (dataPagamento < dataLancamento)
                    {
                        parcela.PorcentagemDesconto = 0;
                        ObtemNovaParcelaPeloCampo(parcela, "PorcentagemDesconto", todasAsMoedas);
                        continue;
                    }

                    // Zero or negative: the number of days from posting to payment, negated.
                    double totalDiasLancamento = (dataLancamento - dataPagamento).TotalDays;

                    // A rule qualifies when its day count reaches the elapsed days. For example,
                    // with posting on day 1 and payment on day 6 this is -5, so rules of 10 and 20
                    // days qualify and a 3-day rule does not.
                    var dados = descontosEncontrados.Where(c => totalDiasLancamento + c.NumeroDias >= 0).ToList();

                    if (dados.Any())
                    {
                        // The shortest qualifying window wins. In the example above, that is the
                        // 10-day rule.
                        var sboDesconto = dados.OrderBy(c => c.NumeroDias).FirstOrDefault();
                        parcela.PorcentagemDesconto = sboDesconto.Percentual;
                        ObtemNovaParcelaPeloCampo(parcela, "PorcentagemDesconto", todasAsMoedas);
                    }
                    else
                    {
                        parcela.PorcentagemDesconto = 0;
                        ObtemNovaParcelaPeloCampo(parcela, "PorcentagemDesconto", todasAsMoedas);
                    }
                }

                totalDescontoAdicionarParcelas = parcelas.Sum(c => c.ValorDoDesconto);
            }

            return totalDescontoAdicionarParcelas;
        }

        /// <summary>
        /// Suggests a payment date for the payment-condition discount. If any precondition fails,
        /// it returns the given default, or DateTime.MinValue when none is given.
        /// </summary>
        public DateTime ObterDataSugestaoPagamentoDescontoCondicaoPagamento(Parcela parcela, DateTime? dataSugestaoPadrao = null)
        {
            var dataRetorno = dataSugestaoPadrao.HasValue ? dataSugestaoPadrao.Value : DateTime.MinValue;

            if (parcela == null)
                return dataRetorno;

            var parametro = _todosOsParametros.Obter();

            if (!(parametro?.ConsiderarDescontoCondicaoPagamento ?? false))
                return dataRetorno;

            if (string.IsNullOrEmpty(parcela.DescontoCodigo))
                return dataRetorno;

            var todosOsDescontos = _todosOsSboDesconto.ObterPor(parcela.DescontoCodigo);

            if (!todosOsDescontos.Any())
                return dataRetorno;

            var dataLancamento = parcela.DataLancamento;

            var dataSugestaoParcela = dataRetorno;

            // Days from posting to the suggested date. Only a suggestion before posting is
            // adjusted; any other returns unchanged.
            double totalDiasLancamento = (dataSugestaoParcela - dataLancamento).TotalDays;

            if (totalDiasLancamento < 0)
            {
                // With a negative gap every non-negative rule qualifies, and the shortest is
                // chosen.
                var dados = todosOsDescontos.Where(c => c.NumeroDias - totalDiasLancamento >= 0);

                var sboDesconto = dados.OrderBy(c => c.NumeroDias).FirstOrDefault();

                if (sboDesconto == null)
                    return dataRetorno;

                var dataReferente = dataLancamento.AddDays(sboDesconto.NumeroDias);

                // For example, with posting on day 10, a suggestion of day 8 and a 0-day rule, the
                // result is day 10, never earlier than the suggestion.
                return dataReferente < dataSugestaoParcela ? dataSugestaoParcela : dataReferente;
            }

            return dataRetorno;
        }

        /// <summary>
        /// A boleto number of zero or less returns an empty list without querying.
        /// </summary>
        public List<Parcela> ObtemParcelaVinculadaAoBoletoPor(int numeroBoleto, bool preencherCombo = false)
        {
            var lstParcelas = new List<Parcela>();

            if (numeroBoleto <= decimal.Zero)
                return lstParcelas;

            lstParcelas = _todasAsParcelas.ObtemParcelaVinculadaAoBoletoPor(numeroBoleto);

            PreencherComboParcela(lstParcelas, preencherCombo);

            return lstParcelas;
        }

        /// <summary>
        /// Fills the branch name and interest type text for display. It does nothing when the flag
        /// is off or the list is null or empty.
        /// </summary>
        public void PreencherComboParcela(List<Parcela> listaDeParcelas, bool preencherCombo)
        {
            if (!preencherCombo)
                return;

            if (listaDeParcelas == null || !listaDeParcelas.Any())
                return;

            var lstFiliais = _todasAsFiliais.ObterTodas();

            listaDeParcelas.ForEach(p =>
            {
                var filial = lstFiliais.FirstOrDefault(x => x.Codigo == p.Filial);
                p.FilialDescricao = filial?.NomeDaEmpresa ?? string.Empty;
                // Interest type text comes from the enum's description, or is empty.
                p.TipoDeJurosDescricao = p.ParcelaTipoDeJurosEnum.GetDescription() ?? "";

                // An unset payment date defaults to the due date. This also changes the date that
                // DDA days late are counted from later.
                if (p.DataPagamento == DateTime.MinValue)
                    p.DataPagamento = p.DataVencimento;
            });

        }

        /// <summary>
        /// Applies the discount, interest and fine from a selected DDA record to each row and
        /// recalculates them. The list is returned unchanged when it is empty, when there is no DDA
        /// or when loading is switched off.
        /// </summary>
        public List<Parcela> CarregarJurosMultaDescontoDoDda(List<Parcela> parcelas, Dda ddaSelecionado, List<TaxaDeCambio> taxasDeCambi, bool carregarJurosMultaEDesconto)
        {
            if (!parcelas.Any() || ddaSelecionado is null || !carregarJurosMultaEDesconto) return parcelas;

            parcelas.ForEach(parcelaDoDda =>
                {
                    if (ddaSelecionado.Valor1Desconto > 0)
                    {
                        parcelaDoDda.ValorDoDesconto = ddaSelecionado.Valor1Desconto.To<decimal>();
                        ObtemNovaParcelaPeloCampo(parcelaDoDda, "ValorDoDesconto", taxasDeCambi);
                    }

                    // The DDA's due date takes precedence over the row's due date when counting
                    // lateness.
                    var dataCalculo = ddaSelecionado.VencimentoTitulo ?? parcelaDoDda.DataVencimento;
                    var diasAtraso = (parcelaDoDda.DataPagamento - dataCalculo).Days;

                    // For example, with a due date on the 10th and payment on the 15th the count
                    // is 5. Early payment is clamped to 0.
                    var diasDeAtraso = diasAtraso <= 0 ? 0 : diasAtraso;

                    PreencherJurosCasoNecessario(ddaSelecionado, taxasDeCambi, parcelaDoDda, diasDeAtraso);

                    PreencherMultaCasoNecessario(ddaSelecionado, taxasDeCambi, parcelaDoDda, diasDeAtraso);
                });

            return parcelas;
        }

        /// <summary>
        /// A row that is not late loses any interest it had. A late row with DDA interest takes the
        /// DDA value and type, recalculated with the DDA days late.
        /// </summary>
        private void PreencherJurosCasoNecessario(Dda ddaSelecionado, List<TaxaDeCambio> taxasDeCambi, Parcela parcelaDoDda, int diasAtraso)
        {
            if (parcelaDoDda.ValorDoJurosMora > decimal.Zero && diasAtraso <= decimal.Zero)
            {
                parcelaDoDda.ValorDoJurosMora = decimal.Zero;
                // The type is set before recalculation, since CalcularJurosParcela picks its
                // formula from it.
                parcelaDoDda.ParcelaTipoDeJurosEnum = ObterTipoDeJuros(ddaSelecionado.CodigoJurosMora);
                ObtemNovaParcelaPeloCampo(parcelaDoDda, "ValorDoJurosMora", taxasDeCambi);
            }
            else if (ddaSelecionado.JurosMora > 0 && diasAtraso > decimal.Zero)
            {
                parcelaDoDda.ValorDoJurosMora = ddaSelecionado.JurosMora.To<decimal>();
                parcelaDoDda.ParcelaTipoDeJurosEnum = ObterTipoDeJuros(ddaSelecionado.CodigoJurosMora);
                // The DDA flag makes the interest calculation use diasAtraso instead of the row's
                // stored days late.
                ObtemNovaParcelaPeloCampo(parcelaDoDda, "ValorDoJurosMora", taxasDeCambi, false, diasAtraso, true);
            }
        }

        /// <summary>
        /// Mirrors the interest logic for the fine: it is cleared when the payment is not late and
        /// taken from the DDA when late. The fine percentage is then recomputed from the value.
        /// </summary>
        private void PreencherMultaCasoNecessario(Dda ddaSelecionado, List<TaxaDeCambio> taxasDeCambi, Parcela parcelaDoDda, int diasAtraso)
        {
            if (parcelaDoDda.ValorMulta > decimal.Zero && diasAtraso <= decimal.Zero)
            {
                parcelaDoDda.ValorMulta = decimal.Zero;
                ObtemNovaParcelaPeloCampo(parcelaDoDda, "ValorMulta", taxasDeCambi);
            }
            else if (ddaSelecionado.ValorDaMulta > 0 && diasAtraso > decimal.Zero)
            {
                parcelaDoDda.ValorMulta = ddaSelecionado.ValorDaMulta.To<decimal>();
                ObtemNovaParcelaPeloCampo(parcelaDoDda, "ValorMulta", taxasDeCambi);
            }
        }

        /// <summary>
        /// Maps the DDA interest code to an interest type: daily value or rate codes become daily
        /// interest, and monthly ones become monthly interest.
        /// </summary>
        private ParcelaTipoDeJurosEnum ObterTipoDeJuros(short codigoJurosMora)
        {
            var coodigoJurosMora = (EnumDdaCodigoJuroMoraGenerico)codigoJurosMora;
            switch (coodigoJurosMora)
            {
                case EnumDdaCodigoJuroMoraGenerico.ValorMoraDiaria:
                case EnumDdaCodigoJuroMoraGenerico.TaxaMoraAoDia:
                    return ParcelaTipoDeJurosEnum.JurosAoDia;
                case EnumDdaCodigoJuroMoraGenerico.TaxaMoraAoMes:
                case EnumDdaCodigoJuroMoraGenerico.ValorMoraMensal:
                    return ParcelaTipoDeJurosEnum.JurosAoMes;
                // Any other code, including unknown numbers, falls back to manual interest.
                default:
                    return ParcelaTipoDeJurosEnum.JurosManual;
            }
        }
    }
}
