/*
 * Loads installments into Parcela objects from the logged-in company's database. ObtemAbertaPor
 * turns the filter objects into an outer WHERE clause with DataParameters and derives RefDate and
 * DueDate conditions. It then takes the Hana or SQL Server text of one large grouped query, puts
 * the date conditions into its #PARAMS_DATA slot, and maps each result row to Parcela by column
 * name. The payment parameter, read once in the constructor, decides which optional columns, which
 * boleto deduction subquery and which balance filter the statement carries. The boleto lookups use
 * the linq2db mapping from DefinirExtrutura instead, reading either a payment table or a view.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Linq.Expressions;
using System.Text;
using MeldeVel.Dominio.ContextoDaAplicacao;
using MeldeVel.Dominio.DetalhesDaEmpresas;
using MeldeVel.Dominio.Integridade;
using MeldeVel.Dominio.Pagamentos.Administracoes;
using MeldeVel.Dominio.Pagamentos.Parametros;
using MeldeVel.Dominio.Pagamentos.Parcelas;
using MeldeVel.Dominio.Pagamentos.Parcelas.Filtros;
using MeldeVel.Infra.BancoDeDados.Linq2Db.BancoDeDados;
using MeldeVel.Infra.BancoDeDados.Linq2Db.Pagamentos.Parcelas.Filtros;
using MeldeVel.Infra.Tipos.Extensoes;
using LinqToDB;
using LinqToDB.Data;
using LinqToDB.Mapping;
using Parametros = MeldeVel.Dominio.Pagamentos.Parametros;
using Enumeradores = MeldeVel.Dominio.Comum.Enumeradores;
using DataConnection = MeldeVel.Infra.BancoDeDados.Linq2Db.BancoDeDados.DataConnection;
using System.Data.Common;

using System.Reflection;
using MeldeVel.Dominio.Comum.Enumeradores;
using MeldeVel.Dominio.Comum;
namespace MeldeVel.Infra.BancoDeDados.Linq2Db.Pagamentos.Parcelas
{
    /// <summary>
    /// Repository over Parcela built on Repositorio&lt;Parcela&gt;. Every query goes through the
    /// base Executar with the logged-in company's CompanyDb. The raw SQL path and the linq2db path
    /// share only the constructor state and the view name.
    /// </summary>
    public class TodasAsParcelas : Repositorio<Parcela>, ITodasAsParcelas
    {
        /// <summary>
        /// Supplies CompanyDb, the database name given to every Executar call in this class.
        /// </summary>
        private readonly IEmpresaLogada _empresaLogada;
        /// <summary>
        /// Company details read once in the constructor. Only MoedaCorrente is used here, to split
        /// the balance test by currency in AdicionaFiltroPorSaldoDaParcela.
        /// </summary>
        private readonly DetalheDaEmpresa _dadosDaEmpresa;
        /// <summary>
        /// Decides which query text is built, whether '@' parameter markers become ':', and whether
        /// SET DATEFORMAT runs before the query.
        /// </summary>
        private readonly ITiposDeConexaoComBancoDeDados _tiposDeConexaoComBancoDeDados;
        /// <summary>
        /// Source of the account type enumeration that ObterCondicaoTipoDeConta turns into SQL CASE
        /// branches.
        /// </summary>
        private readonly ITodosOsEnumeradores _todosOsEnumeradores;
        /// <summary>
        /// Payment settings captured once per instance. Their flags switch the optional columns,
        /// the boleto deduction subquery, the form of the bloqueio column and the balance filter. A
        /// settings change made after construction is therefore only seen by a new instance.
        /// </summary>
        private readonly Parametro _parametroPagamento;
        /// <summary>
        /// View name passed through the PrefixoDeTabela extension. DefinirExtrutura maps Parcela to
        /// it, and ObterQueryParcelasDoPagamento reads from it when the boleto feature flag is off.
        /// </summary>
        private readonly string _nomeDaViewDeParcelasBaixadaDoSap = "View_ParcelaBaixadaDoSap".PrefixoDeTabela();
        /// <summary>
        /// Fetches the payment parameter and the company details eagerly, so both lookups run once
        /// at construction and every later query reuses the results.
        /// </summary>
        public TodasAsParcelas(IControleDeTransacao controleDeTransacao,
                               IEmpresaLogada empresaLogada,
                               ITiposDeConexaoComBancoDeDados tiposDeConexaoComBancoDeDados,
                               ITodosOsParametros todosOsParametros,
                               ITodosOsEnumeradores todosOsEnumeradores,
                               IDetalhesDaEmpresa detalhesDaEmpresa)
                               : base(controleDeTransacao)
        {
            _empresaLogada = empresaLogada;
            _tiposDeConexaoComBancoDeDados = tiposDeConexaoComBancoDeDados;
            _todosOsEnumeradores = todosOsEnumeradores;
            // When Obter returns null, a default Parametro takes its place. The field is therefore
            // never null after construction, and each flag then holds whatever value a new
            // Parametro gives it.
            _parametroPagamento = todosOsParametros.Obter() ?? new Parametro();
            _dadosDaEmpresa = detalhesDaEmpresa.Obter();
        }
        /// <summary>
        /// Fluent linq2db mapping of Parcela onto the view. The Ignore calls drop properties that
        /// are not view columns, so linq2db neither selects nor expects them. Each Property call
        /// binds a member to the column of the same name. The boleto lookups build this mapping on
        /// the connection's MappingSchema before querying. A property added to Parcela that the
        /// view lacks must be ignored here, and a new view column needs a Property entry.
        /// </summary>
        protected override void DefinirExtrutura(FluentMappingBuilder fluentMappingBuilder)
        {
            fluentMappingBuilder.Entity<Parcela>()
                   .HasTableName(this._nomeDaViewDeParcelasBaixadaDoSap)
                   .Ignore(c => c.Status)
                   .Ignore(c => c.MeioDePagamento)
                   .Ignore(c => c.DataPagamento)
                   .Ignore(c => c.ImpostoRetidoTempParaCalculo)
                   .Ignore(c => c.TaxaMoedaCorrente)
                   .Ignore(c => c.VariacaoCambial)
                   .Ignore(c => c.TotalMoedaEstrangeira)
                   .Ignore(c => c.ValorDescontoMoedaEstrangeira)
                   .Ignore(c => c.PercentualDescontoMoedaEstrangeira)
                   .Ignore(c => c.CodigoDoTipoDeDocumento)
                   .Ignore(c => c.BeneficiarioDePagamento)
                   .Ignore(c => c.Ref1Lancamento)
                   .Ignore(c => c.Filial)
                   .Ignore(c => c.NumRefFornecedor)
                   .Ignore(c => c.IdUsuarioDeOrigem)
                   .Ignore(c => c.QrCodePix)
                   .Ignore(c => c.CodigoBloqueioPagamento)
                   .Ignore(c => c.ParcelaTipoDeJurosEnum)
                   .Ignore(c => c.ItemDeFormulario)
                   .Ignore(c => c.ContaBancariaParceiro)
                   .Ignore(c => c.BancoPagamento)
                   .Ignore(c => c.AgenciaPagamento)
                   .Ignore(c => c.ContaPagamento)
                   .Ignore(c => c.NomeBeneficiarioDePagamento)
                   .Ignore(c => c.DonoTitular)
                   .Ignore(c => c.DonoTitularNome)
                   .Ignore(c => c.TipoTransfRealizar)
                   .Ignore(c => c.IdentificadorFgts)
                   .Ignore(c => c.DigitoContaPadrao)
                   .Ignore(c => c.DigitoAgenciaPadrao)
                   .Ignore(c => c.ValorTotalJurosMora)
                   .Ignore(c => c.DescontoDescricao)
                   .Ignore(c => c.DescontoCodigo)
                   .Ignore(c => c.NumeroDaFatura)
                   .Ignore(c => c.GrupoParceiro)
                   .Ignore(c => c.CodigoBancoPadrao)
                   .Ignore(c => c.NumeroContaPadrao)
                   .Ignore(c => c.AgenciaPadrao)
                   .Ignore(c => c.NomeDoBancoPadrao)
                   .Ignore(c => c.ChavePix)
                   .Ignore(c => c.TipoDeConta)
                   .Ignore(c => c.SerieStr)
                   .Ignore(c => c.ContaPagarId)
                   .Ignore(c => c.FilialDescricao)
                   .Ignore(c => c.TipoDeJurosDescricao)
                   .Ignore(c => c.TotalAPagarMoedaEstrangeira)
                   .Ignore(c => c.ValorParcelaMoedaEstrangeira)
                   .Ignore(c => c.SaldoParcelaMoedaEstrangeira)
                   .Property(c => c.NumeroInterno).HasColumnName("NumeroInterno")
                   .Property(c => c.NumeroManual).HasColumnName("NumeroManual")
                   .Property(c => c.TipoDeDocumento).HasColumnName("TipoDeDocumento")
                   .Property(c => c.DescricaoTipoDeDocumento).HasColumnName("DescricaoTipoDeDocumento")
                   .Property(c => c.NumeroNota).HasColumnName("NumeroNota")
                   .Property(c => c.CodigoFornecedor).HasColumnName("CodigoFornecedor")
                   .Property(c => c.NomeFornecedor).HasColumnName("NomeFornecedor")
                   .Property(c => c.DataLancamento).HasColumnName("DataLancamento")
                   .Property(c => c.DataVencimento).HasColumnName("DataVencimento")
                   .Property(c => c.DataDocumento).HasColumnName("DataDocumento")
                   .Property(c => c.FormaDePagamento).HasColumnName("FormaDePagamento")
                   .Property(c => c.CondicaoDePagamento).HasColumnName("CondicaoDePagamento")
                   .Property(c => c.TotalNota).HasColumnName("TotalNota")
                   .Property(c => c.NumeroDaParcela).HasColumnName("NumeroDaParcela")
                   .Property(c => c.PercentualDaParcela).HasColumnName("PercentualDaParcela")
                   .Property(c => c.DiasAtraso).HasColumnName("DiasAtraso")
                   .Property(c => c.ValorParcela).HasColumnName("ValorParcela")
                   .Property(c => c.ValorPago).HasColumnName("ValorPago")
                   .Property(c => c.SaldoParcela).HasColumnName("SaldoParcela")
                   .Property(c => c.TotalAPagar).HasColumnName("TotalAPagar")
                   .Property(c => c.ValorDoDesconto).HasColumnName("ValorDoDesconto")
                   .Property(c => c.PorcentagemDesconto).HasColumnName("PorcentagemDesconto")
                   .Property(c => c.ValorMulta).HasColumnName("ValorMulta")
                   .Property(c => c.PorcentagemMulta).HasColumnName("PorcentagemMulta")
                   .Property(c => c.ValorDoJurosMora).HasColumnName("ValorDoJurosMora")
                   .Property(c => c.PorcentagemJurosMora).HasColumnName("PorcentagemJurosMora")
                   .Property(c => c.ValorDoImpostoRetido).HasColumnName("ValorDoImpostoRetido")
                   .Property(c => c.TotalDoPagamento).HasColumnName("TotalDoPagamento")
                   .Property(c => c.CodigoDaFilial).HasColumnName("CodigoDaFilial")
                   .Property(c => c.Dimensao1).HasColumnName("Dimensao1")
                   .Property(c => c.Dimensao2).HasColumnName("Dimensao2")
                   .Property(c => c.Dimensao3).HasColumnName("Dimensao3")
                   .Property(c => c.Dimensao4).HasColumnName("Dimensao4")
                   .Property(c => c.Dimensao5).HasColumnName("Dimensao5")
                   .Property(c => c.ChaveDeAcesso).HasColumnName("ChaveDeAcesso")
                   .Property(c => c.CodigoDoStatusDaParcela).HasColumnName("CodigoDoStatusDaParcela")
                   .Property(c => c.CodigoDoPagamento).HasColumnName("CodigoDoPagamento")
                   .Property(c => c.Observacao).HasColumnName("Observacao")
                   .Property(c => c.Projeto)
                   .Property(c => c.CodigoDeBarras)
                   .Property(c => c.TipoImposto)
                   .Property(c => c.LinhaDigitavel)
                   .Property(c => c.CodigoDaReceita);
        }

        /// <summary>
        /// Returns installments matching the filters through the raw SQL path, in a fixed order.
        /// First the outer WHERE and its parameters are built, then the journal date conditions
        /// come from the same filter array, then the dialect-specific text receives them, and only
        /// then does the statement run. The balance condition is always added, so even an empty
        /// filter array yields a WHERE on the balance columns.
        /// </summary>
        public List<Parcela> ObtemAbertaPor(params IFiltroDaParcela[] filtrosDaParcela)
        {
            // Starts as a single space, not an empty string. The Trim test in each AdicionaFiltro
            // method treats it as empty, so the first clause added writes WHERE and every later
            // one writes AND.
            var complementoQuery = " ";
            // complementoQuery is passed by ref and comes back holding the outer WHERE. That
            // clause filters the derived table "Parcela" by its column aliases, which is why the
            // helpers name columns with nameof(Parcela.X). The returned list holds the
            // DataParameters referenced inside that clause.
            var todosOsFiltros = MontaExpressaoDeFiltroParaParcelaDataParameter(filtrosDaParcela, ref complementoQuery);
            // The date conditions go inside the inner query's WHERE, on raw T0 columns before
            // grouping. The other filters, by contrast, act on the aliased result columns after
            // grouping.
            var filtroPorLancamento = this.ObterFiltroPorLancamento(filtrosDaParcela, todosOsFiltros);
            // Both helpers return a single space when their filter is absent or empty, so the
            // concatenation is harmless. With both filters present, the text holds the RefDate
            // conditions followed by the DueDate conditions.
            filtroPorLancamento += this.ObterFiltroPorVencimento(filtrosDaParcela, todosOsFiltros);
            // IsHana selects the query builder. The Hana branch also swaps '@' for ':' in the date
            // text, matching the marker rewrite applied to complementoQuery next. The #PARAMS_DATA
            // slot follows the fixed inner WHERE conditions, which is why each date condition
            // begins with AND.
            var sqlQueryParcs = _tiposDeConexaoComBancoDeDados.IsHana() ? this.ObterQueryParcelaParaHana().Replace("#PARAMS_DATA", filtroPorLancamento.Replace("@", ":")) : this.ObterQueryParcelaParaSql().Replace("#PARAMS_DATA", filtroPorLancamento);
            // Hana statements use ':' markers, so every '@name' written by the filter helpers is
            // rewritten. The DataParameter names themselves carry no prefix and need no change.
            complementoQuery = _tiposDeConexaoComBancoDeDados.IsHana() ? complementoQuery.Replace("@", ":") : complementoQuery;
            // The executed text is the full query followed by complementoQuery, so the outer WHERE
            // lands right after the derived table alias. The parameter list is turned into an
            // array for ObterDados.
            return this.Executar<List<Parcela>>(this._empresaLogada.CompanyDb, (db) => ObterDados(db, complementoQuery, todosOsFiltros.ToArray(), sqlQueryParcs));
        }

        /// <summary>
        /// Builds the DueDate range for the inner WHERE from the first FiltroPorVencimento in the
        /// array; later ones of that type are ignored. Dates are written as 'yyyy-MM-dd' literals
        /// rather than parameters, and the parametros argument is not touched. A start alone gives
        /// one &gt;= condition, an end alone one &lt;= condition, and both give two conditions
        /// joined by AND.
        /// </summary>
        private string ObterFiltroPorVencimento(IFiltroDaParcela[] filtrosDaParcela, List<DataParameter> parametros)
        {
            // Exact runtime type comparison, so only FiltroPorVencimento itself matches, not a
            // subclass. That check is what makes the cast succeed.
            var filtroRef = (FiltroPorVencimento)filtrosDaParcela.FirstOrDefault(x => x.GetType() == typeof(FiltroPorVencimento));
            if (filtroRef == null) return " ";
            // A filter object that is present but has both dates null adds nothing, the same as no
            // filter at all.
            if (!filtroRef.DataDeInicio.HasValue && !filtroRef.DataDeTermino.HasValue) return " ";
            // Both bounds are inclusive. The ?. operators only run after HasValue was checked, so
            // each interpolated literal holds a formatted date.
            if (filtroRef.DataDeInicio.HasValue && filtroRef.DataDeTermino.HasValue)
                return $" AND  T0.\"DueDate\" >= '{filtroRef.DataDeInicio?.ToString("yyyy-MM-dd")}'  AND  T0.\"DueDate\" <= '{filtroRef.DataDeTermino?.ToString("yyyy-MM-dd")}'";
            else if (filtroRef.DataDeInicio.HasValue && !filtroRef.DataDeTermino.HasValue)
                return $" AND  T0.\"DueDate\" >= '{filtroRef.DataDeInicio?.ToString("yyyy-MM-dd")}'";
            else
                return $" AND  T0.\"DueDate\" <= '{filtroRef.DataDeTermino?.ToString("yyyy-MM-dd")}'";
        }

        /// <summary>
        /// Same shape as ObterFiltroPorVencimento, but on RefDate and taking the first
        /// FiltroPorLancamento. Its output is placed before the DueDate conditions in the final
        /// text.
        /// </summary>
        private string ObterFiltroPorLancamento(IFiltroDaParcela[] filtrosDaParcela, List<DataParameter> parametros)
        {
            var filtroRef = (FiltroPorLancamento)filtrosDaParcela.FirstOrDefault(x => x.GetType() == typeof(FiltroPorLancamento));
            if (filtroRef == null) return " ";
            // A date filter with neither bound set contributes a single space, keeping the
            // #PARAMS_DATA slot syntactically empty.
            if (!filtroRef.DataDeInicio.HasValue && !filtroRef.DataDeTermino.HasValue) return " ";
            if (filtroRef.DataDeInicio.HasValue && filtroRef.DataDeTermino.HasValue)
                return $" AND T0.\"RefDate\" >= '{filtroRef.DataDeInicio?.ToString("yyyy-MM-dd")}'  AND  T0.\"RefDate\" <= '{filtroRef.DataDeTermino?.ToString("yyyy-MM-dd")}'";
            else if (filtroRef.DataDeInicio.HasValue && !filtroRef.DataDeTermino.HasValue)
                return $" AND  T0.\"RefDate\" >= '{filtroRef.DataDeInicio?.ToString("yyyy-MM-dd")}'";
            else
                return $" AND T0.\"RefDate\" <= '{filtroRef.DataDeTermino?.ToString("yyyy-MM-dd")}'";
        }

        /// <summary>
        /// Runs the assembled statement on the given connection and materialises each row into a
        /// new Parcela. Mapping is by column name, not position, so the two dialects may order
        /// columns differently without effect. The ordinal-to-property cache lives only for this
        /// call and is shared by the two local functions below.
        /// </summary>
        private List<Parcela> ObterDados(DataConnection db, string complementoQuery, DataParameter[] todosOsFiltros, string sqlQuery)
        {
            // Every row of one result set has the same columns, so after the first row each
            // ordinal is found here and reflection runs only once per column.
            Dictionary<int, PropertyInfo> ordinalByProperty = new Dictionary<int, PropertyInfo>();
            if (!this._tiposDeConexaoComBancoDeDados.IsHana())
            {
                // SQL Server only. The date literals placed in #PARAMS_DATA are 'yyyy-MM-dd', and
                // SET DATEFORMAT YMD makes the session read them as year, month, day. It runs on
                // the same connection just before the query so the setting applies to it.
                db.Execute("SET DATEFORMAT YMD;");
            }
            // With no filter parameters, the overload without a parameter array is used. Otherwise
            // the array supplies values for the named markers in complementoQuery. MapParcela is
            // called once per row.
            var query = !todosOsFiltros.Any()
                                     ? db.Query<Parcela>(MapParcela, sqlQuery + complementoQuery)
                                     : db.Query<Parcela>(MapParcela, sqlQuery + complementoQuery, todosOsFiltros);
            // ToList forces execution here, inside the callback given to Executar, so every row is
            // read while the connection is still in use by that callback.
            return query.ToList();

            // Resolves a column ordinal to a Parcela property using the column's name. A name with
            // no matching public property, or one differing only in letter case, gives null. That
            // null is cached as well, so the column is skipped on every later row without another
            // reflection call.
            PropertyInfo GetPropertyByOrdinal(Parcela parcela, int ordinalId, IDataReader dataAdapter)
            {
                // TryGetValue returns true for cached null entries too, so a column already known
                // to have no property never reaches GetProperty again.
                if (ordinalByProperty.TryGetValue(ordinalId, out var propriedade))
                    return propriedade;
                // GetName returns the alias written in the query text, which is why the SQL
                // aliases are spelled exactly as the Parcela property names.
                var nomeDaColuna = dataAdapter.GetName(ordinalId);
                propriedade = parcela.GetType().GetProperty(nomeDaColuna);
                // Add would throw on a repeated key, but an ordinal only reaches this point the
                // first time it is seen, because TryGetValue returns earlier for any known
                // ordinal.
                ordinalByProperty.Add(ordinalId, propriedade);
                return propriedade;
            }

            // Creates a fresh Parcela per row and fills every column that has a matching property.
            // Properties with no column in the result keep the values set by the Parcela
            // constructor.
            Parcela MapParcela(IDataReader dataAdapter)
            {
                Parcela parcela = new Parcela();
                // Walks all columns by ordinal, from 0 to FieldCount minus one, so a column added
                // to the query is picked up without further changes here.
                for (int ordinalId = 0; ordinalId < dataAdapter.FieldCount; ordinalId++)
                {
                    PropertyInfo field = GetPropertyByOrdinal(parcela, ordinalId, dataAdapter);
                    // Any alias without a Parcela property of that exact name arrives here as null
                    // and is dropped for this and every later row.
                    if (field == null) continue;
                    // GetValue returns the provider's raw value, and the To extension converts it
                    // to the property's declared type before SetValue. A query column therefore
                    // need not have exactly the property type, as long as To can convert it.
                    var value = dataAdapter.GetValue(ordinalId).To(field.PropertyType);
                    field.SetValue(parcela, value);
                }
                return parcela;
            }
        }

        /// <summary>
        /// Builds the Hana text of the installment query. Optional column fragments are chosen from
        /// the payment parameter first. Then the main statement is written with #-named
        /// placeholders, and finally each placeholder is replaced by its fragment or by an empty
        /// string. The statement groups T0 lines joined to T1 and T2, a union of three document and
        /// installment table pairs as T3, discount tables T5 and T6, a retained tax subquery TX01
        /// and the boleto deduction subquery TA. It exposes the result as the derived table
        /// "Parcela".
        /// </summary>
        private string ObterQueryParcelaParaHana()
        {
            var PerjectBeneficiarioPagamento = string.Empty;
            var campoObterCampoUsuarioBeneficiarioPagamento = string.Empty;
            // Each optional feature comes as a pair of fragments. One projection starts with a
            // comma and is appended to every branch of the T3 union, so all three branches keep
            // the same column count. One outer aggregate ends with a comma and reads that
            // projected column. Both fragments must be switched together, since the outer one
            // names a T3 column that exists only when the projection is present.
            if (_parametroPagamento != null && _parametroPagamento.PermitirInformarPagamentoTerceiroDocumento == true)
            {
                PerjectBeneficiarioPagamento = ", T0V.\"CntctCode\"";
                campoObterCampoUsuarioBeneficiarioPagamento = "Max(IFNULL(T3.\"CntctCode\", 0)) AS \"BeneficiarioDePagamento\",";
            }
            var projecBancoPagamento = string.Empty;
            var projecAgenciaPagamento = string.Empty;
            var projecContaPagamento = string.Empty;
            var campoObterCampoUsuarioBancoPagamento = string.Empty;
            var campoObterCampoUsuarioAgenciaPagamento = string.Empty;
            var campoObterCampoUsuarioContaPagamento = string.Empty;
            // Bank, branch and account columns for the payment are added only when the setting
            // allows informing a payment account on the document. Otherwise all six fragments stay
            // empty and their placeholders disappear from the text.
            if (_parametroPagamento != null && _parametroPagamento.PermitirInformarContaPagamentoDocumento == true)
            {
                projecBancoPagamento = ", T0V.\"U_IB_Banco\"";
                projecAgenciaPagamento = ", T0V.\"U_IB_Agencia\"";
                projecContaPagamento = ", T0V.\"U_IB_Conta\"";
                campoObterCampoUsuarioBancoPagamento = "Max(IFNULL(T3.\"U_IB_Banco\", '')) AS \"BancoPagamento\",";
                campoObterCampoUsuarioAgenciaPagamento = "Max(IFNULL(T3.\"U_IB_Agencia\", '')) AS \"AgenciaPagamento\",";
                campoObterCampoUsuarioContaPagamento = "Max(IFNULL(T3.\"U_IB_Conta\", '')) AS \"ContaPagamento\",";
            }
            //retira os boletos EFETIVADOS do valor aberto da parcela
            var query = $@"SELECT 
                                            TA0.""InvType"",
                                            TA0.""DocEntry"", 
                                            CASE TA0.""InvType"" WHEN 30 THEN TA0.""DocLine"" ELSE TA0.""InstId"" END AS ""InstId"",
                                            TA0.""DocLine"",
                                            ((SUM(TA0.""SumApplied"") + SUM(TA0.""DcntSum"")) * -1) as ""DebitBoletoAlternativo""
                                            FROM  VPM2 TA0   INNER  
                                                JOIN OVPM TA1   ON TA1.""DocEntry"" = TA0.""DocNum"" 
                                            JOIN OBOE TA2   ON TA2.""PmntNum"" = TA1.""DocEntry"" 
                                            AND TA2.""BoeStatus"" = 'G'
                                            AND TA2.""PostType""  = 'A'
                                            AND TA2.""BoeType""   = 'O'
                                            GROUP BY TA0.""InvType"",TA0.""DocEntry"", TA0.""InstId"",TA0.""DocLine""";
            // TA is joined later by document type, entry and installment. By default it negates
            // the sum of SumApplied and DcntSum of VPM2 lines linked through OVPM to OBOE rows
            // with the status, post type and type shown. For InvType 30 it keys by DocLine and for
            // other types by InstId. With the flag set, it instead negates TotalAPagar plus
            // ValorDoDesconto from the payment tables with StatusId 1. In both cases positive sums
            // give a negative DebitBoletoAlternativo.
            if (_parametroPagamento != null && _parametroPagamento.NaoUtilizarFuncionalidadeBoletosSap == true)
            {
                query = $@"SELECT
                                               PAGP.""TipoDocumento"" As ""InvType"",
                                               PAGP.""DocumentoId"" As ""DocEntry"", 
                                               PAGP.""ParcelaId"" as ""InstId"",
                                               PAGP.""ParcelaId"" as ""DocLine"",
                                               ((SUM(PAGP.""TotalAPagar"") + SUM(PAGP.""ValorDoDesconto"")) *-1) as ""DebitBoletoAlternativo""
                                            FROM 
                                              ""IV_IB_Pagamento"" PAG,
                                              ""IV_IB_PagamentoParcela"" PAGP
                                            WHERE PAGP.""PagamentoCodigo"" = PAG.""Codigo""
                                            AND   PAG.""StatusId"" = 1
                                            GROUP BY  
                                                PAGP.""TipoDocumento"",
                                                PAGP.""DocumentoId"", 
                                                PAGP.""ParcelaId"",
                                                PAGP.""ParcelaId""";
            }

            // The fallback here is a single space rather than an empty string. The next statement
            // compares against that exact space to decide whether T3 must project U_IB_ItemFluxo,
            // so the two texts have to change together.
            var campoObterCampoUsuarioItemFluxoDocumento = _parametroPagamento != null && _parametroPagamento.UsarItemDeFluxoDoDocumentoDeEntradaComoItemDeFormularioPadrao == true ? "Max(IFNULL(T3.\"U_IB_ItemFluxo\", 0)) AS \"ItemDeFormulario\"," : " ";
            var projectItemFluxo = campoObterCampoUsuarioItemFluxoDocumento != " " ? ", T0V.\"U_IB_ItemFluxo\"" : " ";
            // The bloqueio column is always emitted. With the flag set, it is an aggregate of
            // T3.PayBlock. Otherwise it is a CASE that picks T3 or T0 PayBlock by TransType, which
            // is valid without aggregation only because the identical CASE expression appears in
            // the GROUP BY list. Either form yields 'N' when its source is null.
            var campoObterBloqueioPagamento = _parametroPagamento != null && _parametroPagamento.NaoListaDocumentoComBloqueioPagmento == true ? "Max(IFNULL(T3.\"PayBlock\", 'N')) AS \"CodigoBloqueioPagamento\"," : "(CASE WHEN T0.\"TransType\" IN ('18','204') THEN IFNULL(T3.\"PayBlock\",'N')  else  IFNULL(T0.\"PayBlock\",'N')   end)  AS \"CodigoBloqueioPagamento\",";
            var campoObterCampoUsuarioMulta = string.Empty;
            var campoObterCampoUsuarioJurosMora = string.Empty;
            var campoObterValorCampoUsuarioMulta = string.Empty;
            var campoObterValorCampoUsuarioJurosMora = string.Empty;
            // Multa and juros come from the installment table only when both conditions hold: the
            // setting to read them from user fields is on, and the default interest type is
            // JurosManual. Otherwise the result has no ValorMulta or ValorDoJurosMora column, and
            // MapParcela leaves those properties unset.
            if (_parametroPagamento != null && _parametroPagamento.ConsiderarJurosMultaCampoUsuarioParcelaPagamentoImposto && _parametroPagamento.TipoDeJurosPadrao == (int)ParcelaTipoDeJurosEnum.JurosManual)
            {
                campoObterCampoUsuarioMulta = ", T6V.\"U_IV_Multa\"";
                campoObterCampoUsuarioJurosMora = ", T6V.\"U_IV_Juros\"";
                campoObterValorCampoUsuarioMulta = "Max(IFNULL(T3.\"U_IV_Multa\", 0)) as \"ValorMulta\",";
                campoObterValorCampoUsuarioJurosMora = "Max(IFNULL(T3.\"U_IV_Juros\", 0)) as \"ValorDoJurosMora\",";
            }

            // SaldoParcela and TotalAPagar are MAX(BalDueCred) minus (MAX(BalDueDeb) minus the
            // boleto deduction). For example, BalDueCred 1000, BalDueDeb 0 and a boleto applying
            // 300 with no discount give DebitBoletoAlternativo -300 and a balance of 1000 - (0 -
            // (-300)) = 700. NumeroDaParcela uses SourceLine for TransType 18, 19, 201 and 204,
            // and Line_ID otherwise. CodigoDoTipoDeDocumento keeps -2, casts other codes to INT,
            // and falls to 30 only when TransType is null.
            var parcelas =
                $@"SELECT 
                      *
                    FROM
                   (SELECT 
                        T0.""CreatedBy"" As ""NumeroInterno"",
                        T3.""DocNum""  As ""NumeroManual"",
                         (CASE
                            WHEN T0.""TransType"" = -2 THEN -2
                            WHEN T0.""TransType"" != -2 THEN CAST(T0.""TransType"" AS INT)
                            ELSE 30
                                 END) AS ""CodigoDoTipoDeDocumento"", 		  
                        MAX((Case When T0.""TransType""='18' then 'NE' 
								  When T0.""TransType""='19' then 'DE'
                                                           When T0.""TransType""='30' then 'LC'
                                                           When T0.""TransType""='46' then 'CP'
                                                           When T0.""TransType""='201' then 'AT'
														   When T0.""TransType""='204' then 'AT'
														   When T0.""TransType""='-2' then 'SI'
                                                            else
                                                            'LC'
                                                            end)) As ""DescricaoTipoDeDocumento"",
		  
                        MAX((Case    When T0.""TransType""='18' then T3.""Serial""
								When T0.""TransType""='19' then T3.""Serial""
                                                When T0.""TransType""='201' then T0.""BaseRef""
												When T0.""TransType""='204' then T0.""BaseRef""
                                                When T0.""TransType""='46' then T0.""BaseRef""
                                                else
                                                0
                                                end)) As ""NumeroNota"", 	
                        MAX(T0.""ShortName"") As ""CodigoFornecedor"",  
                        MAX(T2.""CardName"") As ""NomeFornecedor"",
                        T0.""RefDate"" As ""DataLancamento"", 
                        T0.""DueDate"" As ""DataVencimento"",                        
                        MAX(IFNULL(T3.""PeyMethod"",''))  As ""FormaDePagamento"",
                        T3.""GroupNum""     As ""CondicaoDePagamento"",
                        0.00 As ""TotalNota"",
                        MAX((Case When T0.""TransType"" IN ('18','19','201','204') then T0.""SourceLine"" else T0.""Line_ID"" end)) As ""NumeroDaParcela"",
                        0.00 As ""PercentualDaParcela"",
                        0 As ""DiasAtraso"",
                        ABS(MAX(T0.""Credit"") - MAX(T0.""Debit"")) As ""ValorParcela"",
                        ABS(MAX(T0.""FCCredit"") - MAX(T0.""FCDebit"")) As ""ValorParcelaMoedaEstrangeira"",
                        0.00 As ""ValorPago"",                 
                        MAX(T0.""BalDueCred"") - (MAX(T0.""BalDueDeb"")-MAX(IFNULL(TA.""DebitBoletoAlternativo"",0))) As ""SaldoParcela"",
                        MAX(T0.""BalDueCred"") - (MAX(T0.""BalDueDeb"")-MAX(IFNULL(TA.""DebitBoletoAlternativo"",0))) As ""TotalAPagar"",
                        MAX(T0.""BalFcCred"") - (MAX(T0.""BalFcDeb"") - MAX(IFNULL(TA.""DebitBoletoAlternativo"", 0))) As ""SaldoParcelaMoedaEstrangeira"",
                        MAX(T0.""BalFcCred"") - (MAX(T0.""BalFcDeb"") - MAX(IFNULL(TA.""DebitBoletoAlternativo"", 0))) As ""TotalAPagarMoedaEstrangeira"",
                        0.00 As ""PorcentagemDesconto"",
                        0.00 As ""PorcentagemMulta"",
                        0.00 As ""PorcentagemJurosMora"",
						T0.""Project"" As ""Projeto"",
                        T1.""Ref1"" AS ""Ref1Lancamento"",
                        IFNULL(SUM(TX01.""ValorRetido""),0) As ""ValorDoImpostoRetido"",
                        ABS(MAX(T0.""BalDueCred"") - MAX(T0.""BalDueDeb"")) As ""TotalDoPagamento"",
                        ABS(MAX(T0.""BalFcCred"") - MAX(T0.""BalFcDeb"")) As ""TotalMoedaEstrangeira"",
                        T0.""BPLId"" As ""CodigoDaFilial"",
                        '' As ""ChaveDeAcesso"",
                        MAX((Case When T0.""TransType""='46' then 'Fechado' else 'Aberto' end)) As ""CodigoDoStatusDaParcela"",
                        0  As ""CodigoDoPagamento"",
                        T0.""BPLName"",
						(CASE WHEN T0.""TransType"" IN ('18','204') THEN IFNULL(T3.""Comments"",'')  else  IFNULL(T0.""LineMemo"",'')  end) as ""Observacao"",
						MAX(IFNULL(T3.""DocRate"",0)) AS ""TaxaMoeda"",
						MAX(IFNULL(T3.""DocCur"",'')) AS ""Moeda"",
						Max((CASE WHEN T0.""TransType"" IN ('18','204') THEN IFNull(T3.""U_TX_DctfReceita"", '') else  IFNull(T0.""U_CodigoDaReceita"", '') end)) as ""CodigoDaReceita"",
                        Max((CASE WHEN T0.""TransType"" IN ('18','204') THEN IFNULL(T3.""U_CodigoDeBarras"",'') else  IFNULL(T0.""U_CodigoBarras"",'') end)) as ""CodigoDeBarras"",
                        MAX((CASE WHEN T0.""TransType"" IN ('30', '-2') THEN IFNULL(T0.""U_IB_TipoImposto"", 0) else  IFNULL(T3.""U_IB_TipoImposto"", 0) end)) AS ""TipoImposto"",
                        MAX(IFNULL(T3.""U_IdentificadorFgts"",'')) as ""IdentificadorFgts"",
                        Max(IFNULL(T3.""U_TipoTransfRealizar"", 0)) AS ""TipoTransfRealizar"",
                        Max(IFNULL(T3.""U_IV_Desconto"", 0)) as ""ValorDoDesconto"",
                        Max(IFNULL(T3.""U_IV_IB_CentroDeCusto1"", '')) AS ""Dimensao1"",
                        Max(IFNULL(T3.""U_IV_IB_CentroDeCusto2"", '')) AS ""Dimensao2"",
                        Max(IFNULL(T3.""U_IV_IB_CentroDeCusto3"", '')) AS ""Dimensao3"",
                        Max(IFNULL(T3.""U_IV_IB_CentroDeCusto4"", '')) AS ""Dimensao4"",
                        Max(IFNULL(T3.""U_IV_IB_CentroDeCusto5"", '')) AS ""Dimensao5"",
                        #VALORMULTA
                        #VALORJUROSMORA
                        #ITEMDEFLUXO
                        #BANCOPAGAMENTO
                        #AGENCIAPAGAMENTO
                        #CONTAPAGAMENTO
                        #BENEFICIARIOPAGAMENTO
                        #BLOQUEIOPAGAMENTO
                        Max(IFNULL(T3.""OwnerCode"", 0)) AS ""DonoTitular"",
                        Max((CASE WHEN T0.""TransType"" IN ('18','204') THEN IFNULL(T3.""U_LinhaDigitavel"", '') else  IFNULL(T0.""U_LinhaDigitavel"",'') end)) AS ""LinhaDigitavel"",
                        CAST((CASE WHEN T0.""TransType"" IN ('18','204') THEN IFNULL(T3.""U_QrCodePix"", '') else  IFNULL(T0.""U_QrCodePix"", '') end) AS VARCHAR(4000)) AS ""QrCodePix"",
                        MAX(IFNULL(T3.""NumAtCard"", '')) AS ""NumRefFornecedor"",
                        Max(CASE WHEN T0.""TransType"" IN ('18','204') THEN T3.""TaxDate""  else  T1.""TaxDate""   end) as ""DataDocumento"",
                        Max(CASE WHEN T0.""TransType"" IN ('18','19') THEN T3.""SeriesStr""  else  T1.""SeriesStr""   end) as ""SerieStr"",
                        MAX((Case    When T0.""TransType"" IN ('18', '19') then T3.""UserSign""
                                     When T0.""TransType"" IN ('201', '204', '46') then T0.""UserSign""
                                     else
                                         T1.""UserSign""
								 end )) AS ""IdUsuarioDeOrigem"",
                        T6.""TableDesc"" AS ""DescontoDescricao"",
						MAX(IFNUll(T6.""Code"", '')) AS ""DescontoCodigo"",
                        --MAX(IFNULL(T3.""U_IB_NumeroFaturaDDA"", '')) AS ""NumeroDaFatura"",
                        MAX((CASE WHEN T0.""TransType"" IN ('30', '-2') THEN 
                        IFNULL(T1.""U_IB_NumeroFaturaDDA"", '')
                        ELSE
                        IFNULL(T3.""U_IB_NumeroFaturaDDA"", '') END)) AS ""NumeroDaFatura"",
                        T2.""GroupCode"" as ""GrupoParceiro"",
                        1 AS""TipoDeJurosId"",
                        0.00 As ""ValorTotalJurosMora"",
                        T2.""BankCode"" As ""CodigoBancoPadrao"",
                        T2.""DflAccount"" As ""NumeroContaPadrao"",
                        T2.""BankCtlKey"" As ""DigitoContaPadrao"",
                        (SELECT MAX((Case {ObterCondicaoTipoDeConta()}
                                                else
                                                ''
                                                end)) FROM ""OCRB"" WHERE ""BankCode"" = T2.""BankCode"" and ""CardCode"" = T2.""CardCode"") AS ""TipoDeConta"",
                        T2.""DflBranch"" As ""AgenciaPadrao"",
                        (SELECT Max(""BankName"") FROM ""ODSC"" WHERE ""BankCode"" = T2.""BankCode"") AS ""NomeDoBancoPadrao"",
                        (SELECT Max(""U_ChavePix"") FROM ""OCRB"" WHERE ""BankCode"" = T2.""BankCode"" and ""CardCode"" = T2.""CardCode"") AS ""ChavePix"",
                        (SELECT Max(""BranchChk"") FROM ""OCRB"" WHERE ""BankCode"" = T2.""BankCode"" and ""CardCode"" = T2.""CardCode"") AS ""DigitoAgenciaPadrao""
                        FROM  JDT1 T0   
                        INNER  JOIN OJDT T1   ON  T1.""TransId"" = T0.""TransId""  
                        INNER  JOIN OCRD T2   ON  T2.""CardCode"" = T0.""ShortName""
                        LEFT OUTER  JOIN ( SELECT  T0V.""DocNum"", T0V.""DocEntry"", T0V.""ObjType"",  T0V.""Serial"" ,T0v.""DocRate"",T0v.""TaxDate"",T0v.""DocCur"",T0v.""Comments"",""PeyMethod"",""U_TX_DctfReceita"",T6V.""InstlmntID"",T6V.""InstPrcnt"",T6V.""U_CodigoDeBarras"", T6V.""U_IB_TipoImposto"", T6V.""U_LinhaDigitavel"", T0V.""NumAtCard"", T0V.""UserSign"",T6V.""U_QrCodePix"", T0V.""GroupNum"",  T0V.""PayBlock"", T0V.""U_IB_NumeroFaturaDDA"",T0V.""OwnerCode"",""U_IdentificadorFgts"", T6V.""U_TipoTransfRealizar"",T0v.""SeriesStr"", T6V.""U_IV_Desconto"", T0V.""U_IV_IB_CentroDeCusto1"", T0V.""U_IV_IB_CentroDeCusto2"", T0V.""U_IV_IB_CentroDeCusto3"", T0V.""U_IV_IB_CentroDeCusto4"", T0V.""U_IV_IB_CentroDeCusto5"" #VARIAVELITEMDEFLUXO #CAMPOBANCOPAGAMENTO #CAMPOAGENCIAPAGAMENTO #CAMPOCONTAPAGAMENTO #CAMPOBENEFICIARIOPAGAMENTO #CAMPOMULTA #CAMPOJUROSMORA
                                           FROM  ""OPCH"" T0V                                                                                                                                                                                                                                                                                
						         INNER JOIN PCH6 T6V   ON T0V.""DocEntry"" = T6V.""DocEntry""                                                                                                                                                                                                                                
						    UNION ALL
						   SELECT  T0V.""DocNum"", T0V.""DocEntry"", T0V.""ObjType"",  T0V.""Serial"", T0v.""DocRate"",T0v.""TaxDate"",T0v.""DocCur"",T0v.""Comments"",""PeyMethod"",""U_TX_DctfReceita"",T6V.""InstlmntID"",T6V.""InstPrcnt"",T6V.""U_CodigoDeBarras"", T6V.""U_IB_TipoImposto"", T6V.""U_LinhaDigitavel"", T0V.""NumAtCard"", T0V.""UserSign"",T6V.""U_QrCodePix"", T0V.""GroupNum"", T0V.""PayBlock"",  T0V.""U_IB_NumeroFaturaDDA"",T0V.""OwnerCode"",""U_IdentificadorFgts"", T6V.""U_TipoTransfRealizar"",T0v.""SeriesStr"", T6V.""U_IV_Desconto"", T0V.""U_IV_IB_CentroDeCusto1"", T0V.""U_IV_IB_CentroDeCusto2"", T0V.""U_IV_IB_CentroDeCusto3"", T0V.""U_IV_IB_CentroDeCusto4"", T0V.""U_IV_IB_CentroDeCusto5"" #VARIAVELITEMDEFLUXO #CAMPOBANCOPAGAMENTO #CAMPOAGENCIAPAGAMENTO #CAMPOCONTAPAGAMENTO #CAMPOBENEFICIARIOPAGAMENTO #CAMPOMULTA #CAMPOJUROSMORA     
			               FROM  ""ODPO"" T0V                                                                                                                                                                                                                                                                                
								 INNER JOIN ""DPO6"" T6V   ON T0V.""DocEntry"" = T6V.""DocEntry""                                                                                                                                                                                                                           
						   UNION ALL                                                                                                                                                                                                                                                                                         
						   SELECT  T0V.""DocNum"", T0V.""DocEntry"", T0V.""ObjType"",  T0V.""Serial"" ,T0v.""DocRate"",T0v.""TaxDate"",T0v.""DocCur"",T0v.""Comments"",""PeyMethod"",""U_TX_DctfReceita"",T6V.""InstlmntID"",T6V.""InstPrcnt"",T6V.""U_CodigoDeBarras"", T6V.""U_IB_TipoImposto"", T6V.""U_LinhaDigitavel"", T0V.""NumAtCard"", T0V.""UserSign"",T6V.""U_QrCodePix"", T0V.""GroupNum"", T0V.""PayBlock"",  T0V.""U_IB_NumeroFaturaDDA"",T0V.""OwnerCode"",""U_IdentificadorFgts"", T6V.""U_TipoTransfRealizar"",T0v.""SeriesStr"", T6V.""U_IV_Desconto"", T0V.""U_IV_IB_CentroDeCusto1"", T0V.""U_IV_IB_CentroDeCusto2"", T0V.""U_IV_IB_CentroDeCusto3"", T0V.""U_IV_IB_CentroDeCusto4"", T0V.""U_IV_IB_CentroDeCusto5"" #VARIAVELITEMDEFLUXO #CAMPOBANCOPAGAMENTO #CAMPOAGENCIAPAGAMENTO #CAMPOCONTAPAGAMENTO #CAMPOBENEFICIARIOPAGAMENTO #CAMPOMULTA #CAMPOJUROSMORA     
			               FROM  ""ORPC"" T0V   
						          INNER JOIN ""RPC6"" T6V   ON T0V.""DocEntry"" = T6V.""DocEntry""
						) T3  ON  T3.""ObjType"" = T0.""TransType""  AND T3.""DocEntry"" = T0.""CreatedBy"" AND T3.""InstlmntID""=T0.""SourceLine""
                         LEFT JOIN ""OCTG"" T5  ON T3.""GroupNum"" = T5.""GroupNum""
						 LEFT JOIN ""OCDC"" T6 ON T5.""DiscCode"" = T6.""Code""
                         LEFT OUTER  JOIN ( 
						      
						    Select 
							    TP5.""InstPrcnt"",
							    TP5.""WTCode"",
							    TP5.""InstlmntID"",
							    TP5.""DocEntry"",
							    TP5.""ObjType"",
							    (CASE WHEN TP5.""ValorRetido"" > W1.""WTThresh"" THEN TP5.""ValorRetido"" ELSE 0 END ) AS ""ValorRetido""
						    from ( Select
							               P6.""InstPrcnt"",
							               P5.""WTCode"",
							               P6.""InstlmntID"",
							               P6.""DocEntry"",
							               P6.""ObjType"",
							               Sum(ROUND((P5.""WTAmnt"" * P6.""InstPrcnt""/100),2)) As ""ValorRetido""								
								        From 
									        PCH6 P6  
									        INNER JOIN
									        PCH5 P5   ON P6.""DocEntry""=P5.""AbsEntry""
								        Where  ""Category""='P'
							            Group By 
								             P6.""InstPrcnt"",
								             P5.""WTCode"",
								             P6.""InstlmntID"",
								             P6.""DocEntry"",
								             P6.""ObjType""

                                    UNION ALL
                                    Select
							               P6.""InstPrcnt"",
							               P5.""WTCode"",
							               P6.""InstlmntID"",
							               P6.""DocEntry"",
							               P6.""ObjType"",
							               Sum(ROUND((P5.""WTAmnt"" * P6.""InstPrcnt""/100),2)) As ""ValorRetido""								
								        From 
									        RPC6 P6  
									        INNER JOIN
									        RPC5 P5   ON P6.""DocEntry""=P5.""AbsEntry""
								        Where ""Category""='P'
							            Group By 
								            P6.""InstPrcnt"",
									        P5.""WTCode"",
									        P6.""InstlmntID"",
									        P6.""DocEntry"",
									        P6.""ObjType""
                                    UNION ALL
                                    Select
							               P6.""InstPrcnt"",
							               P5.""WTCode"",
							               P6.""InstlmntID"",
							               P6.""DocEntry"",
							               P6.""ObjType"",
							               Sum(ROUND((P5.""WTAmnt"" * P6.""InstPrcnt""/100),2)) As ""ValorRetido""								
								        From 
									        DPO6 P6  
									        INNER JOIN
									        DPO5 P5   ON P6.""DocEntry""=P5.""AbsEntry""
								        Where ""Category""='P'
							            Group By 
								            P6.""InstPrcnt"",
									        P5.""WTCode"",
									        P6.""InstlmntID"",
									        P6.""DocEntry"",
									        P6.""ObjType""

						            Having Sum(P5.""WTAmnt"") >=0 )  TP5
							INNER JOIN
							OWHT W0 ON W0.""WTCode"" = TP5.""WTCode"" 
							INNER JOIN OWTT W1 ON W1.""WTTypeId""=W0.""WTTypeId""
						) TX01	ON (TX01.""DocEntry""=T0.""CreatedBy""  
						and TX01.""InstlmntID""=T0.""SourceLine""
                        and TX01.""ObjType"" = T0.""TransType"")

                         LEFT JOIN ({query} 
						) TA ON TA.""InvType"" = T0.""TransType"" 
						  AND TA.""DocEntry""  =  T0.""CreatedBy""   
						  AND (TA.""InstId"" =  Case T0.""TransType"" when 30 then T0.""Line_ID"" when - 2 then T0.""Line_ID"" else T0.""SourceLine"" end)
				        WHERE (T0.""BalDueCred"" <> (T0.""BalDueDeb""+IFNULL(TA.""DebitBoletoAlternativo"",0)))                        
                        AND  T2.""CardType""='S'
                        AND T0.""TransType"" in (-2,18,19,30,204)

                        #PARAMS_DATA

                        GROUP BY 
						T0.""TransId"", 
                        T0.""Line_ID"", 
                        T0.""BPLId"",
                        T0.""BPLName"",
						T0.""CreatedBy"",
						T0.""SourceLine"",
						T0.""TransType"",
						T1.""VersionNum"",                       
						T0.""Project"",
                        T1.""Ref1"",
						T0.""CreatedBy"",
						T3.""DocNum"",
						T1.""Memo"",
						T3.""Comments"",
                        T3.""NumAtCard"",
                        (CASE WHEN T0.""TransType"" IN ('18','204') THEN IFNULL(T3.""U_LinhaDigitavel"", '') else  IFNULL(T0.""U_LinhaDigitavel"",'') end),  
                        CAST((CASE WHEN T0.""TransType"" IN ('18','204') THEN IFNULL(T3.""U_QrCodePix"", '') else  IFNULL(T0.""U_QrCodePix"", '') end) AS VARCHAR(4000)),
                        T0.""UserSign"",
						T3.""UserSign"",
                        T3.""GroupNum"" , 
                        T0.""RefDate"" , 
                        T0.""DueDate"" ,
                        T6.""TableDesc"",
						T6.""Code"",
                        T2.""GroupCode"",
                        (CASE WHEN T0.""TransType"" IN ('30', '-2') THEN IFNULL(T1.""U_IB_NumeroFaturaDDA"",'')  ELSE  IFNULL(T3.""U_IB_NumeroFaturaDDA"",'')   END),
                        (CASE WHEN T0.""TransType"" IN ('30', '-2') THEN IFNULL(T0.""U_IB_TipoImposto"", 0) ELSE  IFNULL(T3.""U_IB_TipoImposto"", 0) END),
                        (CASE WHEN T0.""TransType"" IN ('18','204') THEN IFNULL(T3.""PayBlock"",'N')  else  IFNULL(T0.""PayBlock"",'N')   end),
                        T2.""BankCode"",
                        T2.""DflAccount"",
                        T2.""DflBranch"",
                        T2.""BankCtlKey"",
                        T2.""CardCode"",
                        T0.""LineMemo""
						) ""Parcela""";
            // Placeholders are replaced after the whole text exists, so the interpolated {query}
            // and the ObterCondicaoTipoDeConta output are already in place. Every name starts with
            // '#', so none is found inside a longer one; for example, #ITEMDEFLUXO does not occur
            // inside #VARIAVELITEMDEFLUXO. The order of these Replace calls therefore does not
            // matter, and empty fragments only leave blank lines.
            parcelas = parcelas.Replace("#ITEMDEFLUXO", campoObterCampoUsuarioItemFluxoDocumento);
            parcelas = parcelas.Replace("#VARIAVELITEMDEFLUXO", projectItemFluxo);
            parcelas = parcelas.Replace("#CAMPOBANCOPAGAMENTO", projecBancoPagamento);
            parcelas = parcelas.Replace("#BANCOPAGAMENTO", campoObterCampoUsuarioBancoPagamento);
            parcelas = parcelas.Replace("#CAMPOAGENCIAPAGAMENTO", projecAgenciaPagamento);
            parcelas = parcelas.Replace("#AGENCIAPAGAMENTO", campoObterCampoUsuarioAgenciaPagamento);
            parcelas = parcelas.Replace("#CAMPOCONTAPAGAMENTO", projecContaPagamento);
            parcelas = parcelas.Replace("#CONTAPAGAMENTO", campoObterCampoUsuarioContaPagamento);
            parcelas = parcelas.Replace("#CAMPOBENEFICIARIOPAGAMENTO", PerjectBeneficiarioPagamento);
            parcelas = parcelas.Replace("#BENEFICIARIOPAGAMENTO", campoObterCampoUsuarioBeneficiarioPagamento);
            parcelas = parcelas.Replace("#BLOQUEIOPAGAMENTO", campoObterBloqueioPagamento);
            parcelas = parcelas.Replace("#CAMPOMULTA", campoObterCampoUsuarioMulta);
            parcelas = parcelas.Replace("#VALORMULTA", campoObterValorCampoUsuarioMulta);
            parcelas = parcelas.Replace("#CAMPOJUROSMORA", campoObterCampoUsuarioJurosMora);
            parcelas = parcelas.Replace("#VALORJUROSMORA", campoObterValorCampoUsuarioJurosMora);
            // #PARAMS_DATA is left in the text on purpose. ObtemAbertaPor fills it with the date
            // conditions, so this method's output alone still holds that placeholder.
            return parcelas;
        }

        /// <summary>
        /// Returns the StringBuilder itself, typed as object. The interpolation in the query calls
        /// its ToString, emitting one WHEN line per TipoContaBancariaEnum entry. An entry with ID n
        /// and description D yields: When "U_TipoConta" = n then 'D'. Entries with ID 0 are
        /// skipped, so a U_TipoConta of 0 or any unlisted value falls to the ELSE and yields an
        /// empty string.
        /// </summary>
        private object ObterCondicaoTipoDeConta()
        {
            // The enumeration is fetched each time a query text is built, which means once per
            // ObtemAbertaPor call for each dialect builder that runs.
            var listaDeTipoDeConta = this._todosOsEnumeradores.ObterTodos<MeldeVel.Infra.Arquivos.Bancos.TipoContaBancariaEnum>().Where(tipo => (int)tipo.ID != 0);
            var stringCondicao = new StringBuilder();
            // Descriptions go between single quotes as they are. AppendLine puts each WHEN on its
            // own line, and SQL treats those line breaks as whitespace.
            listaDeTipoDeConta.ToList().ForEach((tipo) =>
            stringCondicao.AppendLine($"When \"U_TipoConta\" = {tipo.ID.To<int>()} then '{tipo.Description}'"));
            return stringCondicao;
        }

        /// <summary>
        /// SQL Server text of the same query, with the same columns, joins and placeholders as the
        /// Hana version. It uses ISNULL in place of IFNULL and adds With(NOLOCK) hints on most
        /// tables. It also uses lower-case cntctCode, defaulting BeneficiarioDePagamento to an
        /// empty string where Hana uses 0. A few trailing columns come in a different order, which
        /// is harmless because MapParcela maps by name. A column change here usually needs the same
        /// change in ObterQueryParcelaParaHana.
        /// </summary>
        private string ObterQueryParcelaParaSql()
        {
            var PerjectBeneficiarioPagamento = string.Empty;
            var campoObterCampoUsuarioBeneficiarioPagamento = string.Empty;
            if (_parametroPagamento != null && _parametroPagamento.PermitirInformarPagamentoTerceiroDocumento == true)
            {
                PerjectBeneficiarioPagamento = ", T0V.\"cntctCode\"";
                campoObterCampoUsuarioBeneficiarioPagamento = "Max(ISNULL(T3.\"cntctCode\", '')) AS \"BeneficiarioDePagamento\",";
            }

            var projecBancoPagamento = string.Empty;
            var projecAgenciaPagamento = string.Empty;
            var projecContaPagamento = string.Empty;
            var campoObterCampoUsuarioBancoPagamento = string.Empty;
            var campoObterCampoUsuarioAgenciaPagamento = string.Empty;
            var campoObterCampoUsuarioContaPagamento = string.Empty;
            if (_parametroPagamento != null && _parametroPagamento.PermitirInformarContaPagamentoDocumento == true)
            {
                projecBancoPagamento = ", T0V.\"U_IB_Banco\"";
                projecAgenciaPagamento = ", T0V.\"U_IB_Agencia\"";
                projecContaPagamento = ", T0V.\"U_IB_Conta\"";
                campoObterCampoUsuarioBancoPagamento = "Max(ISNULL(T3.\"U_IB_Banco\", '')) AS \"BancoPagamento\",";
                campoObterCampoUsuarioAgenciaPagamento = "Max(ISNULL(T3.\"U_IB_Agencia\", '')) AS \"AgenciaPagamento\",";
                campoObterCampoUsuarioContaPagamento = "Max(ISNULL(T3.\"U_IB_Conta\", '')) AS \"ContaPagamento\",";
            }
            //retira os boletos EFETIVADOS do valor aberto da parcela
            var query = $@"SELECT
                                            TA0.""InvType"",
                                            TA0.""DocEntry"", 
                                            CASE TA0.""InvType"" WHEN 30 THEN TA0.""DocLine"" ELSE TA0.""InstId"" END AS ""InstId"",
                                            TA0.""DocLine"",
                                            ((SUM(TA0.""SumApplied"") + SUM(TA0.""DcntSum"")) * -1) as ""DebitBoletoAlternativo""
                                            FROM VPM2 TA0 With(NOLOCK) INNER
                                                JOIN OVPM TA1 With(NOLOCK) ON TA1.""DocEntry"" = TA0.""DocNum""
                                            JOIN OBOE TA2 With(NOLOCK) ON TA2.""PmntNum"" = TA1.""DocEntry""
                                            AND TA2.""BoeStatus"" = 'G'
                                            AND TA2.""PostType""  = 'A'
                                            AND TA2.""BoeType""   = 'O'
                                            GROUP BY TA0.""InvType"",TA0.""DocEntry"", TA0.""InstId"",TA0.""DocLine""";
            // TA joins on InvType equal to TransType and DocEntry equal to CreatedBy. InstId is
            // matched to Line_ID for TransType 30 and -2, and to SourceLine otherwise. The inner
            // WHERE keeps lines whose BalDueCred differs from BalDueDeb plus the deduction, with
            // CardType 'S' and TransType among -2, 18, 19, 30 and 204. The boleto source switch
            // mirrors the Hana text.
            if (_parametroPagamento != null && _parametroPagamento.NaoUtilizarFuncionalidadeBoletosSap == true)
            {
                query = $@"SELECT
                                               PAGP.""TipoDocumento"" As ""InvType"",
                                               PAGP.""DocumentoId"" As ""DocEntry"", 
                                               PAGP.""ParcelaId"" as ""InstId"",
                                               PAGP.""ParcelaId"" as ""DocLine"",
                                               ((SUM(PAGP.""TotalAPagar"") + SUM(PAGP.""ValorDoDesconto"")) *-1) as ""DebitBoletoAlternativo""
                                            FROM 
                                              ""IV_IB_Pagamento"" PAG With(NOLOCK),
                                              ""IV_IB_PagamentoParcela"" PAGP With(NOLOCK) 
                                            WHERE PAGP.""PagamentoCodigo"" = PAG.""Codigo""
                                            AND   PAG.""StatusId"" = 1
                                            GROUP BY  
                                                PAGP.""TipoDocumento"",
                                                PAGP.""DocumentoId"", 
                                                PAGP.""ParcelaId"",
                                                PAGP.""ParcelaId""";
            }
            // As in the Hana text, the single-space fallback is the value the next statement
            // compares against to decide whether T3 projects U_IB_ItemFluxo.
            var campoObterCampoUsuarioItemFluxoDocumento = _parametroPagamento != null && _parametroPagamento.UsarItemDeFluxoDoDocumentoDeEntradaComoItemDeFormularioPadrao == true ? "Max(ISNULL(T3.\"U_IB_ItemFluxo\", 0)) AS \"ItemDeFormulario\"," : " ";
            var projectItemFluxo = campoObterCampoUsuarioItemFluxoDocumento != " " ? ", T0V.\"U_IB_ItemFluxo\"" : " ";
            // Same two forms of CodigoBloqueioPagamento as in the Hana text. The unaggregated CASE
            // depends on its copy in the GROUP BY list.
            var campoObterBloqueioPagamento = _parametroPagamento != null && _parametroPagamento.NaoListaDocumentoComBloqueioPagmento == true ? "Max(ISNULL(T3.\"PayBlock\", 'N')) AS \"CodigoBloqueioPagamento\"," : "(CASE WHEN T0.\"TransType\" IN ('18','204') THEN ISNUll(T3.\"PayBlock\",'N')  else  ISNUll(T0.\"PayBlock\",'N')   end)  AS \"CodigoBloqueioPagamento\",";
            var campoObterCampoUsuarioMulta = string.Empty;
            var campoObterCampoUsuarioJurosMora = string.Empty;
            var campoObterValorCampoUsuarioMulta = string.Empty;
            var campoObterValorCampoUsuarioJurosMora = string.Empty;
            // Same double condition as the Hana text: the user-field setting must be on and the
            // default interest type must be JurosManual.
            if (_parametroPagamento != null && _parametroPagamento.ConsiderarJurosMultaCampoUsuarioParcelaPagamentoImposto && _parametroPagamento.TipoDeJurosPadrao == (int)ParcelaTipoDeJurosEnum.JurosManual)
            {
                campoObterCampoUsuarioMulta = ", T6V.\"U_IV_Multa\"";
                campoObterCampoUsuarioJurosMora = ", T6V.\"U_IV_Juros\"";
                campoObterValorCampoUsuarioMulta = "Max(ISNUll(T3.\"U_IV_Multa\", 0)) as \"ValorMulta\",";
                campoObterValorCampoUsuarioJurosMora = "Max(ISNUll(T3.\"U_IV_Juros\", 0)) as \"ValorDoJurosMora\",";
            }
            // ValorDoImpostoRetido comes from TX01. For each installment and tax code, WTAmnt is
            // prorated by the installment's InstPrcnt and rounded to two places. The value is kept
            // only if it exceeds WTThresh for the code's type, otherwise it becomes 0, and the
            // kept values are summed with 0 as the default. For example, a WTAmnt of 150 on a 50
            // percent installment gives 75.00: kept with a threshold of 10, dropped with one of
            // 100.
            var parcelas =
                $@"SELECT 
                      *
                    FROM
                   (SELECT
                        T0.""CreatedBy"" As ""NumeroInterno"",
                        T3.DocNum  As ""NumeroManual"",
                        (CASE
                            WHEN T0.""TransType"" = -2 THEN -2
                            WHEN T0.""TransType"" != -2 THEN CAST(T0.""TransType"" AS INT)
                            ELSE 30
                                 END) AS ""CodigoDoTipoDeDocumento"",		  
                        MAX((Case When T0.""TransType"" = '18' then 'NE'

                                                          When T0.""TransType"" = '19' then 'DE'
                                                           When T0.""TransType"" = '30' then 'LC'
                                                           When T0.""TransType"" = '46' then 'CP'
                                                           When T0.""TransType"" = '201' then 'AT'
                                                           When T0.""TransType"" = '204' then 'AT'
                                                           When T0.""TransType"" = '-2' then 'SI'	
                                                                else
                                                            'LC'
                                                            end)) As ""DescricaoTipoDeDocumento"",
		  
                        MAX((Case    When T0.""TransType"" = '18' then T3.""Serial""

                                                When T0.""TransType"" = '19' then T3.""Serial""
                                                When T0.""TransType"" = '201' then T0.""BaseRef""
                                                When T0.""TransType"" = '204' then T0.""BaseRef""
                                                When T0.""TransType"" = '46' then T0.""BaseRef""
                                                else
                                                0
                                                end)) As ""NumeroNota"", 	
                        MAX(T0.""ShortName"") As ""CodigoFornecedor"",  
                        MAX(T2.""CardName"") As ""NomeFornecedor"",
                        T0.""RefDate"" As ""DataLancamento"", 
                        T0.""DueDate"" As ""DataVencimento"",     
                        MAX(ISNUll(T3.""PeyMethod"", ''))  As ""FormaDePagamento"",
                        T3.""GroupNum""   As ""CondicaoDePagamento"",
                        0.00 As ""TotalNota"",
                        MAX((Case When T0.""TransType"" IN('18', '19', '201', '204') then T0.""SourceLine"" else T0.""Line_ID"" end)) As ""NumeroDaParcela"",
                        0.00 As ""PercentualDaParcela"",
                        0 As ""DiasAtraso"",
                        ABS(MAX(T0.""Credit"") - MAX(T0.""Debit"")) As ""ValorParcela"",
                        ABS(MAX(T0.""FCCredit"") - MAX(T0.""FCDebit"")) As ""ValorParcelaMoedaEstrangeira"",
                        0.00 As ""ValorPago"",
                        MAX(T0.""BalDueCred"") - (MAX(T0.""BalDueDeb"") - MAX(Isnull(TA.""DebitBoletoAlternativo"", 0))) As ""SaldoParcela"",
                        MAX(T0.""BalDueCred"") - (MAX(T0.""BalDueDeb"") - MAX(Isnull(TA.""DebitBoletoAlternativo"", 0))) As ""TotalAPagar"",
                        MAX(T0.""BalFcCred"") - (MAX(T0.""BalFcDeb"") - MAX(Isnull(TA.""DebitBoletoAlternativo"", 0))) As ""SaldoParcelaMoedaEstrangeira"",
                        MAX(T0.""BalFcCred"") - (MAX(T0.""BalFcDeb"") - MAX(Isnull(TA.""DebitBoletoAlternativo"", 0))) As ""TotalAPagarMoedaEstrangeira"",
                        0.00 As ""PorcentagemDesconto"",
                        0.00 As ""PorcentagemMulta"",
                        0.00 As ""PorcentagemJurosMora"",
						T0.""Project"" As ""Projeto"",
                        T1.""Ref1"" AS ""Ref1Lancamento"",                       
                        ISNULL(SUM(TX01.""ValorRetido""),0) As ""ValorDoImpostoRetido"",
                        ABS(MAX(T0.""BalDueCred"") - MAX(T0.""BalDueDeb"")) As ""TotalDoPagamento"",
                        ABS(MAX(T0.""BalFcCred"") - MAX(T0.""BalFcDeb"")) As ""TotalMoedaEstrangeira"",
                        T0.""BPLId"" As ""CodigoDaFilial"",
                        '' As ""ChaveDeAcesso"",
                        MAX((Case When T0.""TransType"" = '46' then 'Fechado' else 'Aberto' end)) As ""CodigoDoStatusDaParcela"",
                        0  As ""CodigoDoPagamento"",
                        T0.""BPLName"",
						(CASE WHEN T0.""TransType"" IN('18', '204') THEN ISNUll(T3.""Comments"",'')  else  ISNUll(T0.""LineMemo"", '')  end) as ""Observacao"",
						MAX(ISNULL(T3.""DocRate"", 0)) AS ""TaxaMoeda"",
						MAX(ISNULL(T3.""DocCur"", '')) AS ""Moeda"",
						Max((CASE WHEN T0.""TransType"" IN ('18','204') THEN ISNUll(T3.""U_TX_DctfReceita"", '') else  ISNUll(T0.""U_CodigoDaReceita"", '') end)) as ""CodigoDaReceita"",
						Max((CASE WHEN T0.""TransType"" IN ('18','204') THEN ISNUll(T3.""U_CodigoDeBarras"", '') else  ISNUll(T0.""U_CodigoBarras"", '') end)) as ""CodigoDeBarras"",
                        MAX((CASE WHEN T0.""TransType"" IN ('30', '-2') THEN ISNUll(T0.""U_IB_TipoImposto"", 0) else  ISNUll(T3.""U_IB_TipoImposto"", 0) end)) AS ""TipoImposto"",
						MAX(ISNUll(T3.""U_IdentificadorFgts"", '')) as ""IdentificadorFgts"",
                        Max(ISNULL(T3.""U_TipoTransfRealizar"", 0)) AS ""TipoTransfRealizar"",
                        Max(ISNUll(T3.""U_IV_Desconto"", 0)) as ""ValorDoDesconto"",
                        Max(ISNULL(T3.""U_IV_IB_CentroDeCusto1"", '')) AS ""Dimensao1"",
                        Max(ISNULL(T3.""U_IV_IB_CentroDeCusto2"", '')) AS ""Dimensao2"",
                        Max(ISNULL(T3.""U_IV_IB_CentroDeCusto3"", '')) AS ""Dimensao3"",
                        Max(ISNULL(T3.""U_IV_IB_CentroDeCusto4"", '')) AS ""Dimensao4"",
                        Max(ISNULL(T3.""U_IV_IB_CentroDeCusto5"", '')) AS ""Dimensao5"",
                        #VALORMULTA
                        #VALORJUROSMORA
                        #ITEMDEFLUXO
                        #BANCOPAGAMENTO
                        #AGENCIAPAGAMENTO
                        #CONTAPAGAMENTO
                        #BENEFICIARIOPAGAMENTO
                        #BLOQUEIOPAGAMENTO
                        Max(ISNULL(T3.""OwnerCode"", 0)) AS ""DonoTitular"",
                        Max((CASE WHEN T0.""TransType"" IN ('18','204') THEN ISNUll(T3.""U_LinhaDigitavel"", '') else  ISNUll(T0.""U_LinhaDigitavel"", '') end)) as ""LinhaDigitavel"",
                        CAST((CASE WHEN T0.""TransType"" IN ('18','204') THEN ISNUll(T3.""U_QrCodePix"", '') else  ISNUll(T0.""U_QrCodePix"", '') end) AS VARCHAR(4000)) AS ""QrCodePix"",
                        MAX(ISNULL(T3.""NumAtCard"", '')) AS ""NumRefFornecedor"",
                        Max(CASE WHEN T0.""TransType"" IN ('18','204') THEN T3.""TaxDate""  else T1.""TaxDate""  end) as ""DataDocumento"",
                        Max(CASE WHEN T0.""TransType"" IN ('18','19') THEN T3.""SeriesStr""  else T1.""SeriesStr""  end) as ""SerieStr"",
                        MAX((Case    When T0.""TransType"" IN ('18', '19') then T3.""UserSign""
                                     When T0.""TransType"" IN ('201', '204', '46') then T0.""UserSign""
                                     else
                                         T1.""UserSign""
								 end )) AS ""IdUsuarioDeOrigem"",
                           T6.""TableDesc"" AS ""DescontoDescricao"",
						   MAX(ISNUll(T6.""Code"", '')) AS ""DescontoCodigo"",                        
                        MAX((CASE WHEN T0.""TransType"" IN ('30','-2') THEN 
                        ISNULL(T1.""U_IB_NumeroFaturaDDA"", '')
                        ELSE
                        ISNULL(T3.""U_IB_NumeroFaturaDDA"", '') END)) AS ""NumeroDaFatura"",
                        T2.""GroupCode"" as ""GrupoParceiro"",
                        1 AS""TipoDeJurosId"",
                        0.00 As ""ValorTotalJurosMora"",
                        T2.""BankCode"" As ""CodigoBancoPadrao"",
                        T2.""DflAccount"" As ""NumeroContaPadrao"",
                        T2.""DflBranch"" As ""AgenciaPadrao"",
                        T2.""BankCtlKey"" As ""DigitoContaPadrao"",
                        (SELECT MAX((Case {ObterCondicaoTipoDeConta()}
                                                else
                                                ''
                                                end)) FROM ""OCRB"" WHERE ""BankCode"" = T2.""BankCode"" and ""CardCode"" = T2.""CardCode"") AS ""TipoDeConta"",
                        (SELECT MAX(""BranchChk"") FROM ""OCRB"" WHERE ""BankCode"" = T2.""BankCode"" and ""CardCode"" = T2.""CardCode"") AS ""DigitoAgenciaPadrao"",
                        (SELECT Max(""BankName"") FROM ""ODSC"" WHERE ""BankCode"" = T2.""BankCode"") AS ""NomeDoBancoPadrao"",
                        (SELECT Max(""U_ChavePix"") FROM ""OCRB"" WHERE ""BankCode"" = T2.""BankCode"" and ""CardCode"" = T2.""CardCode"") AS ""ChavePix""
                        FROM JDT1 T0 With(NOLOCK)
                        INNER JOIN OJDT T1 With(NOLOCK) ON T1.""TransId"" = T0.""TransId""
                        INNER JOIN OCRD T2 With(NOLOCK) ON T2.""CardCode"" = T0.""ShortName""
                        LEFT OUTER  JOIN(SELECT  T0V.""DocNum"", T0V.""DocEntry"", T0V.""ObjType"", T0V.""Serial"", T0v.""DocRate"",T0v.""TaxDate"", T0v.""DocCur"", T0v.""Comments"", ""PeyMethod"", ""U_TX_DctfReceita"", T6V.""InstlmntID"", T6V.""InstPrcnt"", T6V.""U_CodigoDeBarras"" , T6V.""U_IB_TipoImposto"", T6V.""U_LinhaDigitavel"", T0V.""NumAtCard"", T0V.""UserSign"",T6V.""U_QrCodePix"", T0V.""GroupNum"" ,  T0V.""PayBlock"", T0V.""U_IB_NumeroFaturaDDA"",T0V.""OwnerCode"",""U_IdentificadorFgts"", T6V.""U_TipoTransfRealizar"",T0v.""SeriesStr"", T6V.""U_IV_Desconto"", T0V.""U_IV_IB_CentroDeCusto1"", T0V.""U_IV_IB_CentroDeCusto2"", T0V.""U_IV_IB_CentroDeCusto3"", T0V.""U_IV_IB_CentroDeCusto4"", T0V.""U_IV_IB_CentroDeCusto5"" #VARIAVELITEMDEFLUXO #CAMPOBANCOPAGAMENTO #CAMPOAGENCIAPAGAMENTO #CAMPOCONTAPAGAMENTO #CAMPOBENEFICIARIOPAGAMENTO #CAMPOMULTA #CAMPOJUROSMORA
                                           FROM  ""OPCH"" T0V  With(NOLOCK)
                                                 INNER JOIN PCH6 T6V With(NOLOCK) ON T0V.""DocEntry"" = T6V.""DocEntry""
                                            UNION ALL
                                           SELECT  T0V.""DocNum"", T0V.""DocEntry"", T0V.""ObjType"", T0V.""Serial"", T0v.""DocRate"",T0v.""TaxDate"", T0v.""DocCur"", T0v.""Comments"", ""PeyMethod"", ""U_TX_DctfReceita"", T6V.""InstlmntID"", T6V.""InstPrcnt"", T6V.""U_CodigoDeBarras"" , T6V.""U_IB_TipoImposto"", T6V.""U_LinhaDigitavel"", T0V.""NumAtCard"", T0V.""UserSign"",T6V.""U_QrCodePix"", T0V.""GroupNum"", T0V.""PayBlock"" , T0V.""U_IB_NumeroFaturaDDA"",T0V.""OwnerCode"",""U_IdentificadorFgts"", T6V.""U_TipoTransfRealizar"",T0v.""SeriesStr"", T6V.""U_IV_Desconto"", T0V.""U_IV_IB_CentroDeCusto1"", T0V.""U_IV_IB_CentroDeCusto2"", T0V.""U_IV_IB_CentroDeCusto3"", T0V.""U_IV_IB_CentroDeCusto4"", T0V.""U_IV_IB_CentroDeCusto5"" #VARIAVELITEMDEFLUXO #CAMPOBANCOPAGAMENTO #CAMPOAGENCIAPAGAMENTO #CAMPOCONTAPAGAMENTO #CAMPOBENEFICIARIOPAGAMENTO #CAMPOMULTA #CAMPOJUROSMORA
                                           FROM  ""ODPO"" T0V  With(NOLOCK)
                                                  INNER JOIN ""DPO6"" T6V With(NOLOCK) ON T0V.""DocEntry"" = T6V.""DocEntry""
                                           UNION ALL                                                                                                                                                                                                                                           
                                           SELECT  T0V.""DocNum"", T0V.""DocEntry"", T0V.""ObjType"", T0V.""Serial"", T0v.""DocRate"",T0v.""TaxDate"", T0v.""DocCur"", T0v.""Comments"", ""PeyMethod"", ""U_TX_DctfReceita"", T6V.""InstlmntID"", T6V.""InstPrcnt"", T6V.""U_CodigoDeBarras"", T6V.""U_IB_TipoImposto"", T6V.""U_LinhaDigitavel"", T0V.""NumAtCard"", T0V.""UserSign"",T6V.""U_QrCodePix"", T0V.""GroupNum"" , T0V.""PayBlock"", T0V.""U_IB_NumeroFaturaDDA"",T0V.""OwnerCode"",""U_IdentificadorFgts"", T6V.""U_TipoTransfRealizar"",T0v.""SeriesStr"", T6V.""U_IV_Desconto"", T0V.""U_IV_IB_CentroDeCusto1"", T0V.""U_IV_IB_CentroDeCusto2"", T0V.""U_IV_IB_CentroDeCusto3"", T0V.""U_IV_IB_CentroDeCusto4"", T0V.""U_IV_IB_CentroDeCusto5"" #VARIAVELITEMDEFLUXO #CAMPOBANCOPAGAMENTO #CAMPOAGENCIAPAGAMENTO #CAMPOCONTAPAGAMENTO #CAMPOBENEFICIARIOPAGAMENTO #CAMPOMULTA #CAMPOJUROSMORA
                                           FROM  ""ORPC"" T0V  With(NOLOCK)
                                                  INNER JOIN ""RPC6"" T6V With(NOLOCK) ON T0V.""DocEntry"" = T6V.""DocEntry""
                                            ) T3 ON  T3.""ObjType"" = T0.""TransType""  AND T3.""DocEntry"" = T0.""CreatedBy"" AND T3.""InstlmntID"" = T0.""SourceLine""
                        LEFT JOIN ""OCTG"" T5 With(NOLOCK) ON T3.""GroupNum"" = T5.""GroupNum""
						LEFT JOIN ""OCDC"" T6 With(NOLOCK) ON T5.""DiscCode"" = T6.""Code""
                        LEFT OUTER  JOIN ( 
						    Select 
							    TP5.""InstPrcnt"",
							    TP5.""WTCode"",
							    TP5.""InstlmntID"",
							    TP5.""DocEntry"",
							    TP5.""ObjType"",
							    (CASE WHEN TP5.""ValorRetido"" > W1.""WTThresh"" THEN TP5.""ValorRetido"" ELSE 0 END ) AS ""ValorRetido""
						    from ( Select
							               P6.""InstPrcnt"",
							               P5.""WTCode"",
							               P6.""InstlmntID"",
							               P6.""DocEntry"",
							               P6.""ObjType"",
							               Sum(ROUND((P5.""WTAmnt"" * P6.""InstPrcnt""/100),2)) As ""ValorRetido""								
								        From 
									        PCH6 P6  
									        INNER JOIN
									        PCH5 P5   ON P6.""DocEntry""=P5.""AbsEntry""
								        Where  ""Category""='P'
							            Group By 
								             P6.""InstPrcnt"",
								             P5.""WTCode"",
								             P6.""InstlmntID"",
								             P6.""DocEntry"",
								             P6.""ObjType""

                                    UNION ALL
                                    Select
							               P6.""InstPrcnt"",
							               P5.""WTCode"",
							               P6.""InstlmntID"",
							               P6.""DocEntry"",
							               P6.""ObjType"",
							               Sum(ROUND((P5.""WTAmnt"" * P6.""InstPrcnt""/100),2)) As ""ValorRetido""								
								        From 
									        RPC6 P6  
									        INNER JOIN
									        RPC5 P5   ON P6.""DocEntry""=P5.""AbsEntry""
								        Where ""Category""='P'
							            Group By 
								            P6.""InstPrcnt"",
									        P5.""WTCode"",
									        P6.""InstlmntID"",
									        P6.""DocEntry"",
									        P6.""ObjType""
                                    UNION ALL
                                    Select
							               P6.""InstPrcnt"",
							               P5.""WTCode"",
							               P6.""InstlmntID"",
							               P6.""DocEntry"",
							               P6.""ObjType"",
							               Sum(ROUND((P5.""WTAmnt"" * P6.""InstPrcnt""/100),2)) As ""ValorRetido""								
								        From 
									        DPO6 P6  
									        INNER JOIN
									        DPO5 P5   ON P6.""DocEntry""=P5.""AbsEntry""
								        Where ""Category""='P'
							            Group By 
								            P6.""InstPrcnt"",
									        P5.""WTCode"",
									        P6.""InstlmntID"",
									        P6.""DocEntry"",
									        P6.""ObjType""

						            Having Sum(P5.""WTAmnt"") >=0 )  TP5
							INNER JOIN
							OWHT W0 ON W0.""WTCode"" = TP5.""WTCode"" 
							INNER JOIN OWTT W1 ON W1.""WTTypeId""=W0.""WTTypeId""
						) TX01	ON (TX01.""DocEntry""=T0.""CreatedBy""   

						and TX01.""InstlmntID""=T0.""SourceLine""
                        and TX01.""ObjType"" = T0.""TransType"")

                        LEFT JOIN({query}
						) TA ON TA.""InvType"" = T0.""TransType""
                          AND TA.""DocEntry"" = T0.""CreatedBy""
                          AND (TA.""InstId"" =  Case T0.""TransType"" when 30 then T0.""Line_ID"" when -2 then T0.""Line_ID"" else T0.""SourceLine"" end)
				        WHERE(T0.""BalDueCred"" <> (T0.""BalDueDeb"" + Isnull(TA.""DebitBoletoAlternativo"", 0)))                         
                        AND T2.""CardType"" = 'S'
                        AND T0.""TransType"" in (-2, 18, 19, 30, 204)

                        #PARAMS_DATA

                        GROUP BY
                        T0.""TransId"", 
                        T0.""Line_ID"", 
                        T0.""BPLId"",
                        T0.""BPLName"",
						T0.""CreatedBy"",
						T0.""SourceLine"",
						T0.""TransType"",
						T1.""VersionNum"",
						T0.""Project"",
                        T1.""Ref1"",
						T0.""CreatedBy"",
						T3.""DocNum"",
						T1.""Memo"",
						T3.""Comments"",
                        T3.""NumAtCard"",
                        (CASE WHEN T0.""TransType"" IN ('18','204') THEN ISNUll(T3.""U_LinhaDigitavel"", '') else  ISNUll(T0.""U_LinhaDigitavel"", '') end),
                        CAST((CASE WHEN T0.""TransType"" IN ('18','204') THEN ISNUll(T3.""U_QrCodePix"", '') else  ISNUll(T0.""U_QrCodePix"", '') end) AS VARCHAR(4000)),
                        T0.""UserSign"",
						T3.""UserSign"",
                        T3.""GroupNum"", 
                        T0.""RefDate"" , 
                        T0.""DueDate"" ,
                        T6.""TableDesc"",
						T6.""Code"",
                        T2.""GroupCode"",
                        (CASE WHEN T0.""TransType"" IN ('30', '-2') THEN ISNUll(T1.""U_IB_NumeroFaturaDDA"",'')  else  ISNUll(T3.""U_IB_NumeroFaturaDDA"",'')   end),
                        (CASE WHEN T0.""TransType"" IN ('30', '-2') THEN ISNUll(T0.""U_IB_TipoImposto"", 0) else  ISNUll(T3.""U_IB_TipoImposto"", 0) END),
                        (CASE WHEN T0.""TransType"" IN ('18','204') THEN ISNUll(T3.""PayBlock"",'N')  else  ISNUll(T0.""PayBlock"",'N')   end),
                        T2.""BankCode"",
                        T2.""DflAccount"",
                        T2.""DflBranch"",
                        T2.""BankCtlKey"",
                        T2.""CardCode"",
                        T0.""LineMemo""
						) ""Parcela""";
            // Same placeholder substitution as the Hana builder. The fragments chosen above use
            // ISNULL, so they fit this dialect.
            parcelas = parcelas.Replace("#ITEMDEFLUXO", campoObterCampoUsuarioItemFluxoDocumento);
            parcelas = parcelas.Replace("#VARIAVELITEMDEFLUXO", projectItemFluxo);
            parcelas = parcelas.Replace("#CAMPOBANCOPAGAMENTO", projecBancoPagamento);
            parcelas = parcelas.Replace("#BANCOPAGAMENTO", campoObterCampoUsuarioBancoPagamento);
            parcelas = parcelas.Replace("#CAMPOAGENCIAPAGAMENTO", projecAgenciaPagamento);
            parcelas = parcelas.Replace("#AGENCIAPAGAMENTO", campoObterCampoUsuarioAgenciaPagamento);
            parcelas = parcelas.Replace("#CAMPOCONTAPAGAMENTO", projecContaPagamento);
            parcelas = parcelas.Replace("#CONTAPAGAMENTO", campoObterCampoUsuarioContaPagamento);
            parcelas = parcelas.Replace("#CAMPOBENEFICIARIOPAGAMENTO", PerjectBeneficiarioPagamento);
            parcelas = parcelas.Replace("#BENEFICIARIOPAGAMENTO", campoObterCampoUsuarioBeneficiarioPagamento);
            parcelas = parcelas.Replace("#BLOQUEIOPAGAMENTO", campoObterBloqueioPagamento);
            parcelas = parcelas.Replace("#CAMPOMULTA", campoObterCampoUsuarioMulta);
            parcelas = parcelas.Replace("#VALORMULTA", campoObterValorCampoUsuarioMulta);
            parcelas = parcelas.Replace("#CAMPOJUROSMORA", campoObterCampoUsuarioJurosMora);
            parcelas = parcelas.Replace("#VALORJUROSMORA", campoObterValorCampoUsuarioJurosMora);
            return parcelas;
        }

        #region Filtros
        /// <summary>
        /// Offers every filter to every handler. Each handler checks the filter's exact runtime
        /// type and returns at once on a mismatch, so a filter feeds at most one handler. Types
        /// with no handler here, such as FiltroPorLancamento and FiltroPorVencimento, add nothing.
        /// Parameter names take the current list count as a suffix, so two FiltroPorFornecedor in
        /// one call become codigoFornecedor0 and codigoFornecedor1 and never collide.
        /// </summary>
        private List<DataParameter> MontaExpressaoDeFiltroParaParcelaDataParameter(IFiltroDaParcela[] filtros, ref string queryComplemento)
        {
            var parametros = new List<DataParameter>();
            // The balance condition is added first and unconditionally, so it always opens the
            // WHERE and every filter after it appends with AND.
            this.AdicionaFiltroPorSaldoDaParcela(ref queryComplemento, parametros);
            // Array order sets the order of the AND clauses and of the parameter suffixes, but not
            // which rows match.
            foreach (var filtro in filtros)
            {
                AdicionaFiltroPorChave(ref queryComplemento, filtro, parametros);
                AdicionaFiltroPorChaveNfe(ref queryComplemento, filtro, parametros);
                AdicionaFiltroPorFilial(ref queryComplemento, filtro);
                AdicionaFiltroPorFormaDePagamento(ref queryComplemento, filtro, parametros);
                AdicionaFiltroPorFornecedor(ref queryComplemento, filtro, parametros);
                AdicionaFiltroPorNumeroDaNota(ref queryComplemento, filtro);
                AdicionaFiltroPorNumeroDoDocumento(ref queryComplemento, filtro);
                AdicionaFiltroPorPagamento(ref queryComplemento, filtro, parametros);
                AdicionaFiltroPorPagamentoVinculado(ref queryComplemento, filtro, parametros);
                AdicionaFiltroPorProjeto(ref queryComplemento, filtro, parametros);
                AdicionaFiltroPorStatusDaParcela(ref queryComplemento, filtro, parametros);
                this.AdicionaFiltroPorNumRefFornecedor(ref queryComplemento, filtro, parametros);
                this.AdicionaFiltroPorBloqueioPagamento(ref queryComplemento, filtro);
                this.AdicionaFiltroPorGrupoParceiro(ref queryComplemento, filtro, parametros);
            }
            return parametros;
        }

        /// <summary>
        /// Drops installments with nothing left to pay. If the setting is anything other than
        /// MoedaCorrente, a row in the company currency needs SaldoParcela &lt;&gt; 0 and a row in
        /// any other currency needs SaldoParcelaMoedaEstrangeira &lt;&gt; 0. A foreign-currency row
        /// with a zero foreign balance is then dropped even if its local balance is not zero. The
        /// {0} holes interpolate the literal 0.
        /// </summary>
        private void AdicionaFiltroPorSaldoDaParcela(ref string complementoQuery, List<DataParameter> parametros)
        {
            if (_parametroPagamento != null && _parametroPagamento.ConsiderarValorMoedaDocumento != (int)ConsiderarValorMoedaDocumentoEnum.MoedaCorrente)
            {
                // The company currency code is written into the text as a quoted literal, not as a
                // parameter, so it adds nothing to the parameter list or its suffix count.
                complementoQuery += string.IsNullOrEmpty(complementoQuery.Trim())
                                                    ? $" WHERE ((\"{nameof(Parcela.Moeda)}\" =  '{_dadosDaEmpresa.MoedaCorrente}' AND \"{nameof(Parcela.SaldoParcela)}\" <> {0}) OR (\"{nameof(Parcela.Moeda)}\" !=  '{_dadosDaEmpresa.MoedaCorrente}' AND  \"{nameof(Parcela.SaldoParcelaMoedaEstrangeira)}\" <> {0}))"
                                                    : $" AND ((\"{nameof(Parcela.Moeda)}\" =  '{_dadosDaEmpresa.MoedaCorrente}' AND \"{nameof(Parcela.SaldoParcela)}\" <> {0}) OR (\"{nameof(Parcela.Moeda)}\" != '{_dadosDaEmpresa.MoedaCorrente}' AND  \"{nameof(Parcela.SaldoParcelaMoedaEstrangeira)}\" <> {0}))";
                return;
            }
            // Path for MoedaCorrente: only the local-currency balance decides, whatever the row's
            // Moeda.
            complementoQuery += string.IsNullOrEmpty(complementoQuery.Trim())
                                                    ? $" WHERE \"{nameof(Parcela.SaldoParcela)}\" <> {0}"
                                                    : $" AND \"{nameof(Parcela.SaldoParcela)}\" <> {0}";
        }

        /// <summary>
        /// Adds an equality on GrupoParceiro with CodigoGrupo written as a literal. No
        /// DataParameter is added, so the suffix count for later filters is unchanged.
        /// </summary>
        private void AdicionaFiltroPorGrupoParceiro(ref string queryComplemento, IFiltroDaParcela filtro, List<DataParameter> parametros)
        {
            if (filtro.GetType() != typeof(FiltroPorGrupoParceiro)) return;
            var filtroPorGrupoParceiro = (IFiltroPorGrupoParceiro)filtro;
            if (filtroPorGrupoParceiro == null) return;
            var grupoId = filtroPorGrupoParceiro.CodigoGrupo;
            queryComplemento += string.IsNullOrEmpty(queryComplemento.Trim())
                                                    ? $" WHERE \"{nameof(Parcela.GrupoParceiro)}\" = {grupoId}"
                                                    : $" AND   \"{nameof(Parcela.GrupoParceiro)}\" = {grupoId}";
        }

        /// <summary>
        /// Acts only when the setting that hides blocked documents is on, which is also the setting
        /// that makes CodigoBloqueioPagamento an aggregate of T3.PayBlock in the query. With that
        /// setting off, the filter is silently ignored.
        /// </summary>
        private void AdicionaFiltroPorBloqueioPagamento(ref string queryComplemento, IFiltroDaParcela filtro)
        {
            if (filtro.GetType() != typeof(FiltroPorBloqueioDePagamento)) return;
            var filtroPorBloqueioPagmento = (IFiltroPorBloqueioDePagamento)filtro;
            if (filtroPorBloqueioPagmento == null) return;
            if (_parametroPagamento == null || _parametroPagamento.NaoListaDocumentoComBloqueioPagmento == false) return;
            // Only a value of true becomes 'Y'; any other value becomes 'N', matching the 'N'
            // default the query gives a null PayBlock.
            var blockquieoDePagamento = filtroPorBloqueioPagmento.BloqueioDePagamento == true ? "Y" : "N";
            queryComplemento += string.IsNullOrEmpty(queryComplemento.Trim()) ? $" WHERE \"{nameof(Parcela.CodigoBloqueioPagamento)}\" = '{blockquieoDePagamento}' "
                                                                              : $" AND   \"{nameof(Parcela.CodigoBloqueioPagamento)}\" = '{blockquieoDePagamento}' ";
        }
        
        /// <summary>
        /// Matches NumRefFornecedor with LIKE and only a leading '%', so the stored value must end
        /// with the given text: "123" matches "AB123" but not "123AB". Null, empty or
        /// whitespace-only input adds nothing. The untrimmed input is what gets stored, so
        /// surrounding spaces take part in the match.
        /// </summary>
        private void AdicionaFiltroPorNumRefFornecedor(ref string queryComplemento, IFiltroDaParcela filtro, List<DataParameter> parametros)
        {
            if (filtro.GetType() != typeof(FiltroPorNumRefFornecedor)) return;
            var filtroPorNumRefFornecedor = (IFiltroPorNumRefFornecedor)filtro;
            if (string.IsNullOrEmpty(filtroPorNumRefFornecedor.NumRefFornecedor?.Trim())) return;
            // Suffixing with the list count gives each parameter a unique name; with two earlier
            // parameters, this one is numRefFornecedor2.
            var nomeDoParametro = $"numRefFornecedor{parametros.Count}";
            parametros.Add(new DataParameter(nomeDoParametro, "%" + filtroPorNumRefFornecedor.NumRefFornecedor));
            queryComplemento += string.IsNullOrEmpty(queryComplemento.Trim())
                                                    ? $" WHERE \"{nameof(Parcela.NumRefFornecedor)}\" like @{nomeDoParametro}"
                                                    : $" AND   \"{nameof(Parcela.NumRefFornecedor)}\" like @{nomeDoParametro}";
        }

        /// <summary>
        /// ParcelasAbertas true selects the code Parcela produces for StatusDaParcela.Aberto; false
        /// selects the code for StatusDaParcela.Pago. A throwaway Parcela is built only to read
        /// CodigoDoStatusDaParcela, so the literal follows whatever mapping Parcela has from Status
        /// to that code. The query itself fills that column with 'Aberto' or 'Fechado' depending on
        /// TransType.
        /// </summary>
        private static void AdicionaFiltroPorStatusDaParcela(ref string queryComplemento, IFiltroDaParcela filtro, List<DataParameter> parametros)
        {
            if (filtro.GetType() != typeof(FiltroPorStatusDaParcela)) return;
            var filtroPorStatusDaParcela = (IFiltroPorStatusDaParcela)filtro;
            if (filtroPorStatusDaParcela.ParcelasAbertas)
            {
                var statusAberto = new Parcela { Status = StatusDaParcela.Aberto }.CodigoDoStatusDaParcela;
                queryComplemento += string.IsNullOrEmpty(queryComplemento.Trim())
                                                      ? $" WHERE \"{nameof(Parcela.CodigoDoStatusDaParcela)}\" = '{statusAberto}'"
                                                      : $" AND   \"{nameof(Parcela.CodigoDoStatusDaParcela)}\" = '{statusAberto}'";
                return;
            }
            var statusFechado = new Parcela { Status = StatusDaParcela.Pago }.CodigoDoStatusDaParcela;
            queryComplemento += string.IsNullOrEmpty(queryComplemento.Trim())
                                                      ? $" WHERE \"{nameof(Parcela.CodigoDoStatusDaParcela)}\" = '{statusFechado}'"
                                                      : $" AND   \"{nameof(Parcela.CodigoDoStatusDaParcela)}\" = '{statusFechado}'";
        }

        /// <summary>
        /// Equality on Projeto through a parameter. A null Projeto is sent as an empty string, so
        /// the filter then keeps only rows with an empty project instead of being skipped. Rows
        /// whose Project is NULL never satisfy the equality.
        /// </summary>
        private static void AdicionaFiltroPorProjeto(ref string queryComplemento, IFiltroDaParcela filtro, List<DataParameter> parametros)
        {
            if (filtro.GetType() != typeof(FiltroPorProjeto)) return;
            var filtroPorProjeto = (IFiltroPorProjeto)filtro;
            // The name is taken before Add, so the suffix equals this parameter's position in the
            // list.
            var nomeDoParametro = $"projeto{parametros.Count}";
            parametros.Add(new DataParameter(nomeDoParametro, filtroPorProjeto.Projeto ?? string.Empty));
            queryComplemento += string.IsNullOrEmpty(queryComplemento.Trim())
                                                    ? $" WHERE \"{nameof(Parcela.Projeto)}\" = @{nomeDoParametro}"
                                                    : $" AND   \"{nameof(Parcela.Projeto)}\" = @{nomeDoParametro}";
        }

        /// <summary>
        /// ComPagamentoVinculado true keeps rows whose CodigoDoPagamento is above zero; false keeps
        /// rows where it is exactly zero. No parameter is used.
        /// </summary>
        private static void AdicionaFiltroPorPagamentoVinculado(ref string queryComplemento, IFiltroDaParcela filtro, List<DataParameter> parametros)
        {
            if (filtro.GetType() != typeof(FiltroPorPagamentoVinculado)) return;
            var filtroPorPagamentoVinculado = (IFiltroPorPagamentoVinculado)filtro;
            if (filtroPorPagamentoVinculado.ComPagamentoVinculado)
            {
                queryComplemento += string.IsNullOrEmpty(queryComplemento.Trim())
                                                    ? $" WHERE \"{nameof(Parcela.CodigoDoPagamento)}\" > {0}"
                                                    : $" AND   \"{nameof(Parcela.CodigoDoPagamento)}\" > {0}";
                return;
            }
            queryComplemento += string.IsNullOrEmpty(queryComplemento.Trim())
                                                    ? $" WHERE \"{nameof(Parcela.CodigoDoPagamento)}\" = {0}"
                                                    : $" AND   \"{nameof(Parcela.CodigoDoPagamento)}\" = {0}";
        }

        /// <summary>
        /// CodigoDoPagamento is interpolated as a literal, so no DataParameter is added and later
        /// suffixes are unaffected.
        /// </summary>
        private static void AdicionaFiltroPorPagamento(ref string queryComplemento, IFiltroDaParcela filtro, List<DataParameter> parametros)
        {
            if (filtro.GetType() != typeof(FiltroPorPagamento)) return;
            var filtroPorPagamento = (IFiltroPorPagamento)filtro;
            queryComplemento += string.IsNullOrEmpty(queryComplemento.Trim())
                                                    ? $" WHERE \"{nameof(Parcela.CodigoDoPagamento)}\" = {filtroPorPagamento.CodigoDoPagamento}"
                                                    : $" AND   \"{nameof(Parcela.CodigoDoPagamento)}\" = {filtroPorPagamento.CodigoDoPagamento}";
        }

        /// <summary>
        /// Joins the document numbers with commas into an IN list over NumeroInterno, which the
        /// query takes from T0.CreatedBy. For example, 10 and 25 give IN(10,25). An empty
        /// collection adds nothing, which avoids an empty IN().
        /// </summary>
        private static void AdicionaFiltroPorNumeroDoDocumento(ref string queryComplemento, IFiltroDaParcela filtro)
        {
            if (filtro.GetType() != typeof(FiltroPorNumeroDoDocumento)) return;
            var filtroPorNumeroDoDocumento = (IFiltroPorNumeroDoDocumento)filtro;
            if (!filtroPorNumeroDoDocumento.NumeroDoDocumento.Any()) return;
            var numeroDoDocumento = string.Join(",", filtroPorNumeroDoDocumento.NumeroDoDocumento.Select(x => x));
            queryComplemento += string.IsNullOrEmpty(queryComplemento.Trim())
                                                    ? $" WHERE \"{nameof(Parcela.NumeroInterno)}\" IN({numeroDoDocumento})"
                                                    : $" AND   \"{nameof(Parcela.NumeroInterno)}\" IN({numeroDoDocumento})";
        }

        /// <summary>
        /// Same IN-list shape as the document filter, applied to NumeroNota. The query derives that
        /// column from Serial for TransType 18 and 19, from BaseRef for 201, 204 and 46, and sets
        /// it to 0 otherwise.
        /// </summary>
        private static void AdicionaFiltroPorNumeroDaNota(ref string queryComplemento, IFiltroDaParcela filtro)
        {
            if (filtro.GetType() != typeof(FiltroPorNumeroDaNota)) return;
            var filtroPorNumeroDaNota = (IFiltroPorNumeroDaNota)filtro;
            // An empty list returns early, so no empty IN() is ever written.
            if (!filtroPorNumeroDaNota.NumerosDaNotaFiscal.Any()) return;
            var numerosDaNotaFiscal = string.Join(",", filtroPorNumeroDaNota.NumerosDaNotaFiscal.Select(x => x));
            queryComplemento += string.IsNullOrEmpty(queryComplemento.Trim())
                                                ? $" WHERE \"{nameof(Parcela.NumeroNota)}\" IN({numerosDaNotaFiscal})"
                                                : $" AND   \"{nameof(Parcela.NumeroNota)}\" IN({numerosDaNotaFiscal})";
        }

        /// <summary>
        /// Equality on CodigoFornecedor, taken from T0.ShortName, through a parameter. A null
        /// CardCode is sent as an empty string and so matches only an empty code.
        /// </summary>
        private static void AdicionaFiltroPorFornecedor(ref string queryComplemento, IFiltroDaParcela filtro, List<DataParameter> parametros)
        {
            if (filtro.GetType() != typeof(FiltroPorFornecedor)) return;
            var filtroPorFornecedor = (IFiltroPorFornecedor)filtro;
            var nomeDoParametro = $"codigoFornecedor{parametros.Count}";
            parametros.Add(new DataParameter(nomeDoParametro, filtroPorFornecedor.CardCode ?? string.Empty));
            queryComplemento += string.IsNullOrEmpty(queryComplemento.Trim())
                                                    ? $" WHERE \"{nameof(Parcela.CodigoFornecedor)}\" = @{nomeDoParametro}"
                                                    : $" AND   \"{nameof(Parcela.CodigoFornecedor)}\" = @{nomeDoParametro}";
        }

        /// <summary>
        /// Equality on FormaDePagamento through a parameter. The query already turns a missing
        /// PeyMethod into an empty string, so a null filter value, sent as empty, selects rows
        /// without a payment method.
        /// </summary>
        private static void AdicionaFiltroPorFormaDePagamento(ref string queryComplemento, IFiltroDaParcela filtro, List<DataParameter> parametros)
        {
            if (filtro.GetType() != typeof(FiltroPorFormaPagamento)) return;
            var filtroPorFormaPagamento = (IFiltroPorFormaPagamento)filtro;
            var nomeDoParametro = $"formaDePagamento{parametros.Count}";
            parametros.Add(new DataParameter(nomeDoParametro, filtroPorFormaPagamento.FormaDePagamento ?? string.Empty));
            queryComplemento += string.IsNullOrEmpty(queryComplemento.Trim())
                                                    ? $" WHERE \"{nameof(Parcela.FormaDePagamento)}\" = @{nomeDoParametro}"
                                                    : $" AND   \"{nameof(Parcela.FormaDePagamento)}\" = @{nomeDoParametro}";
        }

        /// <summary>
        /// IN list over CodigoDaFilial, taken from T0.BPLId; codes 1 and 3 give IN(1,3). An empty
        /// list adds nothing.
        /// </summary>
        private static void AdicionaFiltroPorFilial(ref string queryComplemento, IFiltroDaParcela filtro)
        {
            if (filtro.GetType() != typeof(FiltroPorFilial)) return;
            var filtroPorFilial = (IFiltroPorFilial)filtro;
            if (!filtroPorFilial.CodigoDaFilial.Any()) return;
            var filiais = string.Join(",", filtroPorFilial.CodigoDaFilial.Select(x => x));
            queryComplemento += string.IsNullOrEmpty(queryComplemento.Trim())
                                                     ? $" WHERE \"{nameof(Parcela.CodigoDaFilial)}\" IN({filiais})"
                                                     : $" AND   \"{nameof(Parcela.CodigoDaFilial)}\" IN({filiais})";
        }

        /// <summary>
        /// Equality on ChaveDeAcesso through a parameter, with a null ChaveDaNfe sent as an empty
        /// string.
        /// </summary>
        private static void AdicionaFiltroPorChaveNfe(ref string queryComplemento, IFiltroDaParcela filtro, List<DataParameter> parametros)
        {
            if (filtro.GetType() != typeof(FiltroPorChaveDeNfe)) return;
            var filtroPorChaveDeNfe = (IFiltroPorChaveDeNfe)filtro;
            var nomeDoParametro = $"chaveDeAcesso{parametros.Count}";
            parametros.Add(new DataParameter(nomeDoParametro, filtroPorChaveDeNfe.ChaveDaNfe ?? string.Empty));
            queryComplemento += string.IsNullOrEmpty(queryComplemento.Trim())
                                                    ? $" WHERE \"{nameof(Parcela.ChaveDeAcesso)}\" = @{nomeDoParametro}"
                                                    : $" AND   \"{nameof(Parcela.ChaveDeAcesso)}\" = @{nomeDoParametro}";
        }

        /// <summary>
        /// Identifies one installment by three parts, all written as literals: NumeroInterno,
        /// NumeroDaParcela and CodigoDoTipoDeDocumento. Only the first clause chooses between WHERE
        /// and AND. The other two always append AND, so they read correctly only after it.
        /// </summary>
        private static void AdicionaFiltroPorChave(ref string queryComplemento, IFiltroDaParcela filtro, List<DataParameter> parametros)
        {
            if (filtro.GetType() != typeof(FiltroPorChave)) return;
            var filtroPorChave = (IFiltroPorChave)filtro;
            queryComplemento += string.IsNullOrEmpty(queryComplemento.Trim())
                                                    ? $" WHERE \"{nameof(Parcela.NumeroInterno)}\" = {filtroPorChave.NumeroInterno}"
                                                    : $" AND   \"{nameof(Parcela.NumeroInterno)}\" = {filtroPorChave.NumeroInterno}";
            queryComplemento += $" AND   \"{nameof(Parcela.NumeroDaParcela)}\" = {filtroPorChave.NumeroDaParcela}";
            queryComplemento += $" AND   \"{nameof(Parcela.CodigoDoTipoDeDocumento)}\" = {filtroPorChave.TipoDeDocumento}";
        }
        #endregion

        /// <summary>
        /// Runs the full SQL path with the key filter plus the always-present balance filter. It
        /// returns the first row, or null when no matching row has a non-zero balance. The query
        /// sets no row order, so with several matches this code does not define which one is
        /// returned.
        /// </summary>
        public Parcela ObtemParcelaAbertaPor(IFiltroPorChave chave)
        {
            var parcelasEncontradas = this.ObtemAbertaPor(chave);
            return parcelasEncontradas.FirstOrDefault();
        }

        /// <summary>
        /// Finds installments whose CodigoDoPagamento equals the boleto number, using linq2db
        /// instead of raw SQL. The mapping from DefinirExtrutura is built on the connection's
        /// MappingSchema first, so the view source knows which Parcela members are columns. Then
        /// the filter is composed onto the projection from ObterQueryParcelasDoPagamento, and
        /// ToList runs it.
        /// </summary>
        public List<Parcela> ObtemParcelaVinculadaAoBoletoPor(int numeroBoleto)
        {
            // Written as an expression tree rather than a delegate, so linq2db can translate the
            // comparison into the SQL for the projected source.
            Expression<Func<Parcela, bool>> expressoDeFiltro = (s) => s.CodigoDoPagamento == numeroBoleto;
            return this.Executar<List<Parcela>>(this._empresaLogada.CompanyDb, (db) =>
            {
                { var fmb = new FluentMappingBuilder(db.MappingSchema); DefinirExtrutura(fmb); fmb.Build(); }
                // The returned IQueryable has not run yet, so the Where below becomes part of the
                // same statement.
                var query = ObterQueryParcelasDoPagamento(db);
                return query.Where(expressoDeFiltro).ToList();
            });
        }

        /// <summary>
        /// Chooses the source of boleto installments from the same
        /// NaoUtilizarFuncionalidadeBoletosSap flag the raw SQL uses. With the flag on, rows come
        /// from PagamentoParcela and are projected into Parcela. Otherwise they come from the view
        /// named in the field, copying each listed member to itself. Either way the result is an
        /// unexecuted IQueryable, so callers can add Where before execution.
        /// </summary>
        private IQueryable<Parcela> ObterQueryParcelasDoPagamento(DataConnection db)
        {
            IQueryable<Parcela> query;
            // The ?. combined with == true treats a null parameter the same as the flag being off.
            if (this._parametroPagamento?.NaoUtilizarFuncionalidadeBoletosSap == true)
            {
                // Converts PagamentoParcela field by field. DocumentoId fills both NumeroInterno
                // and NumeroManual. DiasAtraso is DataVencimento minus today in whole days, so a
                // due date five days ahead gives 5 and one five days past gives -5. Numeric codes
                // go through Convert to Int32 or Int16. SaldoParcela, DescricaoTipoDeDocumento and
                // CodigoDoStatusDaParcela are not set and keep their defaults.
                query = this.ObterTabela<PagamentoParcela>(db).Select(parc => new Parcela
                {
                    NumeroInterno = parc.DocumentoId,
                    NumeroManual = parc.DocumentoId,
                    TipoDeDocumento = (TiposDeDocumentosDaParcelaEnum)parc.TipoDocumento,
                    NumeroNota = Convert.ToInt32(parc.NumeroNota),
                    CodigoFornecedor = parc.ParceiroCodigo,
                    NomeFornecedor = parc.ParceiroNome,
                    DataLancamento = parc.DataLancamento,
                    DataVencimento = parc.DataVencimento,
                    DataDocumento = parc.DataDocumento,
                    FormaDePagamento = parc.FormaPagamento,
                    CondicaoDePagamento = Convert.ToInt16(parc.CondicaoPagamento),
                    TotalNota = parc.TotalAPagar,
                    NumeroDaParcela = Convert.ToInt16(parc.ParcelaId),
                    PercentualDaParcela = parc.PercentualParcela,
                    DiasAtraso = (parc.DataVencimento - DateTime.Today).Days,
                    ValorParcela = parc.ValorParcela,
                    ValorPago = parc.ValorPago,
                    TotalAPagar = parc.TotalAPagar,
                    ValorDoDesconto = parc.ValorDoDesconto,
                    PorcentagemDesconto = parc.PercentualDescontoMoedaEstrangeira,
                    ValorMulta = parc.ValorMulta,
                    PorcentagemMulta = parc.PorcentagemMulta,
                    ValorDoJurosMora = parc.ValorTotalJurosMora,
                    PorcentagemJurosMora = parc.PorcentagemJurosMora,
                    ValorDoImpostoRetido = parc.ValorDoImpostoRetido,
                    TotalDoPagamento = parc.TotalDoPagamento,
                    TotalMoedaEstrangeira = parc.TotalMoedaEstrangeira,
                    PercentualDescontoMoedaEstrangeira = parc.PercentualDescontoMoedaEstrangeira,
                    ValorDescontoMoedaEstrangeira = parc.ValorDescontoMoedaEstrangeira,
                    CodigoDaFilial = parc.FilialId,
                    Dimensao1 = parc.Dimensao1,
                    Dimensao2 = parc.Dimensao2,
                    Dimensao3 = parc.Dimensao3,
                    Dimensao4 = parc.Dimensao4,
                    Dimensao5 = parc.Dimensao5,
                    ChaveDeAcesso = parc.ChaveDeAcesso,
                    CodigoDoPagamento = Convert.ToInt32(parc.PagamentoCodigo),
                    Observacao = parc.ObervacoesDoDiario,
                    Projeto = parc.Projeto,
                    CodigoDeBarras = parc.CodigoDeBarras,
                    TipoImposto = parc.TipoImposto,
                    LinhaDigitavel = parc.LinhaDigitavel,
                    TipoDeJurosId = parc.TipoJuros,
                    ItemDeFormulario = parc.ItemDeFormulario,
                    Moeda = parc.Moeda,
                    TaxaMoedaCorrente = parc.TaxaMoedaCorrente,
                    ContaPagarId = parc.ContaPagarId
                });
                return query;
            }
            // View path. TableName forces the view name on the query, and the Select copies only
            // the listed members, so any other Parcela property keeps its default even if the view
            // has a matching column.
            query = this.ObterTabela<Parcela>(db).TableName(_nomeDaViewDeParcelasBaixadaDoSap).Select(parc => new Parcela()
            {
                NumeroInterno = parc.NumeroInterno,
                NumeroManual = parc.NumeroManual,
                TipoDeDocumento = parc.TipoDeDocumento,
                DescricaoTipoDeDocumento = parc.DescricaoTipoDeDocumento,
                NumeroNota = parc.NumeroNota,
                CodigoFornecedor = parc.CodigoFornecedor,
                NomeFornecedor = parc.NomeFornecedor,
                DataLancamento = parc.DataLancamento,
                DataVencimento = parc.DataVencimento,
                DataDocumento = parc.DataDocumento,
                FormaDePagamento = parc.FormaDePagamento,
                CondicaoDePagamento = parc.CondicaoDePagamento,
                TotalNota = parc.TotalNota,
                NumeroDaParcela = parc.NumeroDaParcela,
                PercentualDaParcela = parc.PercentualDaParcela,
                DiasAtraso = parc.DiasAtraso,
                ValorParcela = parc.ValorParcela,
                ValorPago = parc.ValorPago,
                SaldoParcela = parc.SaldoParcela,
                TotalAPagar = parc.TotalAPagar,
                ValorDoDesconto = parc.ValorDoDesconto,
                PorcentagemDesconto = parc.PorcentagemDesconto,
                ValorMulta = parc.ValorMulta,
                PorcentagemMulta = parc.PorcentagemMulta,
                ValorDoJurosMora = parc.ValorDoJurosMora,
                PorcentagemJurosMora = parc.PorcentagemJurosMora,
                ValorDoImpostoRetido = parc.ValorDoImpostoRetido,
                TotalDoPagamento = parc.TotalDoPagamento,
                CodigoDaFilial = parc.CodigoDaFilial,
                ChaveDeAcesso = parc.ChaveDeAcesso,
                CodigoDoStatusDaParcela = parc.CodigoDoStatusDaParcela,
                CodigoDoPagamento = parc.CodigoDoPagamento,
                Observacao = parc.Observacao,
                Projeto = parc.Projeto,
                CodigoDeBarras = parc.CodigoDeBarras,
                TipoImposto = parc.TipoImposto,
                LinhaDigitavel = parc.LinhaDigitavel,
                TipoDeJurosId = parc.TipoDeJurosId,
                ItemDeFormulario = parc.ItemDeFormulario
            });
            return query;
        }

        /// <summary>
        /// List version of the boleto lookup. Contains on the captured list becomes a membership
        /// test over CodigoDoPagamento, and the mapping is rebuilt on the connection the same way
        /// before querying.
        /// </summary>
        public List<Parcela> ObtemParcelaVinculadaAoBoletoPor(List<int> numerosBoleto)
        {
            // The list is captured by the expression and read when linq2db translates it, so
            // changes to the list before ToList runs affect the result.
            Expression<Func<Parcela, bool>> expressoDeFiltro = (s) => numerosBoleto.Contains(s.CodigoDoPagamento);
            return this.Executar<List<Parcela>>(this._empresaLogada.CompanyDb, (db) =>
            {
                { var fmb = new FluentMappingBuilder(db.MappingSchema); DefinirExtrutura(fmb); fmb.Build(); }
                // Same source choice as the single-number lookup, so both overloads return rows
                // shaped alike for the same settings.
                var query = ObterQueryParcelasDoPagamento(db);
                return query.Where(expressoDeFiltro).ToList();
            });
        }
    }
}
