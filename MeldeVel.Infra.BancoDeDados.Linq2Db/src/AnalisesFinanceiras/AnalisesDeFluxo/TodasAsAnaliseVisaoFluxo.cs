/*
 * Reads cash-flow analysis rows for the logged company by running two hand-written SQL queries and
 * joining their results: a forecast query (TipoFluxo 0) built from ledger lines, payment slips and
 * optional card receipts, and a realized query (TipoFluxo 1) built from cash-account ledger lines
 * and payment reconciliations. ObterPor first turns the filter objects into one WHERE/AND
 * complement plus named parameters. It then fills the date and document-type placeholders in each
 * template, appends the complement and runs both queries through the base repository. The
 * complement is passed by reference and rewritten by the forecast step before the realized step
 * reads it, so that order must hold. Rows are built by matching result column names to
 * AnaliseVisaoFluxo properties through reflection.
 */
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Reflection;
using MeldeVel.Dominio.AnalisesFinanceiras.AnalisesDeFluxo;
using MeldeVel.Dominio.AnalisesFinanceiras.AnalisesDeFluxo.Filtros;
using MeldeVel.Dominio.CobrancaBancaria.Empresa;
using MeldeVel.Dominio.ContextoDaAplicacao;
using MeldeVel.Dominio.Integridade;
using MeldeVel.Dominio.Pagamentos.Parametros;
using MeldeVel.Infra.BancoDeDados.Linq2Db.AnalisesFinanceiras.AnalisesDeFluxo.Filtros;
using MeldeVel.Infra.BancoDeDados.Linq2Db.BancoDeDados;
using MeldeVel.Infra.Tipos.Extensoes;
using LinqToDB;
using LinqToDB.Data;
using LinqToDB.Mapping;

namespace MeldeVel.Infra.BancoDeDados.Linq2Db.AnalisesFinanceiras.AnalisesDeFluxo
{
    /// <summary>
    /// Filters are recognized everywhere by exact runtime type (GetType() == typeof(...)). An
    /// instance of a subclass of a filter type matches no handler and adds nothing. Each filter
    /// object matches at most one handler, and when several filters share a type, the date and
    /// document-type lookups use only the first one found.
    /// </summary>
    public class TodasAsAnaliseVisaoFluxo : Repositorio<AnaliseVisaoFluxo>, ITodasAsAnaliseVisaoFluxo
    {
        private readonly IEmpresaLogada _empresaLogada;
        /// <summary>
        /// BancoDeDados names the database that holds the IV_IB_BillOfExchange, installment,
        /// situation, status and contract objects. The templates splice that name in with the
        /// database..object form, so it is read every time a template is built.
        /// </summary>
        private readonly IBancoDeDadosAddon _bancoDeDadosAddon;
        /// <summary>
        /// IsHana is asked again on every query and in ObterDados, not cached. The HANA or non-HANA
        /// text is chosen per execution from the connection type reported at that moment.
        /// </summary>
        private readonly ITiposDeConexaoComBancoDeDados _tiposDeConexaoComBancoDeDados;
        /// <summary>
        /// Read once in the constructor and never refreshed, so the choice between the two boleto
        /// subqueries in ObterQueryBoletoPagamento stays fixed for the lifetime of this repository
        /// instance. The constructor substitutes a new Parametro when none is stored, so the field
        /// is not null.
        /// </summary>
        private readonly Parametro _parametroPagamento;
        /// <summary>
        /// These are the values the SQL writes when a row lacks an attribute: '#' for category and
        /// project, 0 for cash-flow item and branch (all through ISNULL), and -1 for the
        /// BoletoSituacao of every realized row. The multi-value filters append them to the chosen
        /// values, so rows without that attribute survive the IN clause.
        /// </summary>
        private const string CategoriaFinanceiraPadrao = "#";
        private const string ProjetoPadrao = "#";
        private const int ItemDeFluxoPadrao = 0;
        private const int FilialPadrao = 0;
        private const int SituacaoBoletoPadrao = -1;

        public TodasAsAnaliseVisaoFluxo(
            IControleDeTransacao controleDeTransacao,
            IEmpresaLogada empresaLogada,
            IBancoDeDadosAddon bancoDeDadosAddon,
            ITodosOsParametros todosOsParametros,
            ITiposDeConexaoComBancoDeDados tiposDeConexaoComBancoDeDados
            )
            : base(controleDeTransacao)
        {
            _empresaLogada = empresaLogada;
            _bancoDeDadosAddon = bancoDeDadosAddon;
            _tiposDeConexaoComBancoDeDados = tiposDeConexaoComBancoDeDados;
            _parametroPagamento = todosOsParametros.Obter() ?? new Parametro();

        }
        /// <summary>
        /// Left empty because rows of this repository are not read through a fluent mapping.
        /// ObterDados builds each AnaliseVisaoFluxo itself by matching column names to property
        /// names.
        /// </summary>
        protected override void DefinirExtrutura(FluentMappingBuilder fluentMappingBuilder) { }
        /// <summary>
        /// Returns the forecast rows followed by the realized rows, with no sorting and no
        /// de-duplication between the two lists. With no filters the complement stays blank, so
        /// both queries run with only their built-in conditions and the default document-type
        /// clause NOT IN (24,46). Several list handlers add a default value through the filter's
        /// own collection, so filter objects reused for another call go through that step again.
        /// </summary>
        public List<AnaliseVisaoFluxo> ObterPor(params IFiltroAnaliseVisaoFluxo[] filtros)
        {
            // Starts as a single space so Trim() sees it as empty and the first clause added gets
            // WHERE instead of AND. The text is appended after the closing AS "Lancamento" alias,
            // so its conditions apply to the outer SELECT * and refer to output column names such
            // as ContaTransacao or Projeto.
            var queryComplemento = " ";
            // One pass produces both the complement text and the DataParameter list. Both queries
            // reuse that same list, which is why the realized step strips names it does not want
            // before binding.
            var todosOsFiltros = MontaExpressaoDeFiltroParaLancamentoDataParameter(filtros, ref queryComplemento);
            var lancamentos = new List<AnaliseVisaoFluxo>();

            // Must run before the realized query. It writes the HANA form of the complement (colon
            // markers, then SqlToHana) back through ref, and the realized query starts from that
            // rewritten text.
            var analisePrevisto = ObterAnaliseFluxoPrevisto(filtros, todosOsFiltros, ref queryComplemento);
            lancamentos.AddRange(analisePrevisto);

            var analiseRealizado = ObterAnaliseFluxoRealizado(filtros, ref queryComplemento, todosOsFiltros);
            lancamentos.AddRange(analiseRealizado);

            return lancamentos;
        }

        /// <summary>
        /// Builds and runs the realized query on a local copy of the complement. The cash-account
        /// clause, which only this query gets, is added to the copy before execution, and the copy
        /// is written back to the caller afterwards.
        /// </summary>
        private List<AnaliseVisaoFluxo> ObterAnaliseFluxoRealizado(IFiltroAnaliseVisaoFluxo[] filtros, ref string queryComplemento, List<DataParameter> todosOsFiltros)
        {
            
           var complementoQuery = queryComplemento;
           var ehHana = _tiposDeConexaoComBancoDeDados.IsHana();
           // The cash-account filter is not handled in
           // MontaExpressaoDeFiltroParaLancamentoDataParameter. Its clause therefore restricts
           // only realized rows by ContaTransacao, and forecast rows are not limited by it.
           var filtroPorContaCaixa = filtros.FirstOrDefault(filtro => filtro.GetType() == typeof(FiltroAnaliseVisaoFluxoPorContaCaixa));
           if (filtroPorContaCaixa != null)
           {
               AdicionaFiltroPorContasCaixas(ref complementoQuery, filtroPorContaCaixa);
           }

           // The period filter is applied here to the posting date (RefDate). The forecast query
           // uses the same period filter against due dates instead.
           var strFiltroPorVencimento = ObterFiltroPorLancamento(filtros);
           var strFiltroTipoDocumento = ObterFiltroPorTipoDocumento(filtros);
           var strQueryRealizado = ObterQueryRealizadoSql().SqlToHana(ehHana);

           // One fragment replaces every #PARAMS_DATA_LANCTO in the template. One copy sits inside
           // the JCsh subquery, limiting which cash lines can pair with a payment, and one ends
           // the second branch; both use alias T1 for JDT1, so the same text fits both. On HANA
           // '@' becomes ':' only inside the fragment, because the full template contains the
           // identifier "@IB_CATEG_FIN", which a blanket replace would alter.
           strQueryRealizado = ehHana ? strQueryRealizado.Replace("#PARAMS_DATA_LANCTO", strFiltroPorVencimento.Replace("@", ":")) : strQueryRealizado.Replace("#PARAMS_DATA_LANCTO", strFiltroPorVencimento);
           // The placeholder follows "TransType" directly, so the fragment must begin with IN or
           // NOT IN. With the default NOT IN (24,46), the second branch leaves out the types 24
           // and 46 that the first branch already reads.
           strQueryRealizado = strQueryRealizado.Replace("#PARAMS_TIPO_DOCUMENTO", strFiltroTipoDocumento);
           // Named markers in the complement, such as @ParceiroCodigo or @Projeto, become
           // :ParceiroCodigo and :Projeto on HANA. The DataParameter names carry no prefix, so
           // only the marker in the text changes.
           complementoQuery = ehHana ? complementoQuery.Replace("@", ":") : complementoQuery;
           // The filtered list replaces the local variable only. The caller's list passed in is
           // left as it was.
           todosOsFiltros = RemoverParametrosDesnecessarioParaRealizado(todosOsFiltros);
           // The template comes first and the complement second in ObterDados, so the complement
           // lands after the outer derived-table alias. Executar runs the delegate against the
           // logged company's database.
           var lancamentos = Executar(_empresaLogada.CompanyDb, db => ObterDados(db, complementoQuery.SqlToHana(ehHana), todosOsFiltros.ToArray(), strQueryRealizado.SqlToHana(ehHana)));
           // Written back after execution, including any cash-account clause added above, in the
           // same HANA-converted form the forecast step produces.
           queryComplemento = complementoQuery.SqlToHana(ehHana);
           return lancamentos;
        }

        /// <summary>
        /// Returns a new list without entries named VencimentoInicio or VencimentoTermino and keeps
        /// every other parameter in its original order. The names are matched with ordinary
        /// case-sensitive string equality through List.Contains.
        /// </summary>
        private static List<DataParameter> RemoverParametrosDesnecessarioParaRealizado(List<DataParameter> todosOsFiltros)
        {
            var parametrosDesnecessarios = new List<string>
            {
                "VencimentoInicio",
                "VencimentoTermino"
            };

            todosOsFiltros = todosOsFiltros
                .Where(x => !parametrosDesnecessarios.Contains(x.Name))
                .ToList();
            return todosOsFiltros;
        }

        /// <summary>
        /// Assembles the forecast query from three templates: the two-branch forecast template, the
        /// card branch and the boleto subquery embedded in both. The card template's date
        /// placeholder is filled before the card branch is spliced into the main template. The card
        /// branch therefore keeps its own T0.DueDate condition and does not receive the ISNULL(T5,
        /// T0) condition meant for the first branch.
        /// </summary>
        private List<AnaliseVisaoFluxo> ObterAnaliseFluxoPrevisto(IFiltroAnaliseVisaoFluxo[] filtros, List<DataParameter> todosOsFiltros, ref string queryComplemento)
        {
            var complementoQuery = queryComplemento;
            var ehHana = _tiposDeConexaoComBancoDeDados.IsHana();
            var strQueryPrevisto = ObterQueryPrevistoSql().SqlToHana(ehHana);
            var strQueryPrevistoCartao = ObterQueryPrevistoCartao().SqlToHana(ehHana);

            // Two fragments come from the same period. The first compares the slip due date when
            // one exists and otherwise the ledger line's due date, which is exactly the Data
            // column of the first branch. The second compares T0.DueDate of the second branch,
            // where T0 is the boleto subquery.
            var strFiltroPorVencimento = ObterFiltroPorVencimento(filtros, todosOsFiltros);
            var strFiltroPorVencimento2 = ObterFiltroPorVencimento2(filtros, todosOsFiltros);
            var strFiltroTipoDocumento = ObterFiltroPorTipoDocumento(filtros);

            // Neither placeholder name contains the other, so these two replacements cannot
            // consume each other's marker and could run in either order.
            strQueryPrevisto = ehHana ? strQueryPrevisto.Replace("#PARAMS_DATA_VENCTO", strFiltroPorVencimento.Replace("@", ":")) : strQueryPrevisto.Replace("#PARAMS_DATA_VENCTO", strFiltroPorVencimento);
            strQueryPrevisto = ehHana ? strQueryPrevisto.Replace("#PARAMS_DATA_VENCIMENTOTO2", strFiltroPorVencimento2.Replace("@", ":")) : strQueryPrevisto.Replace("#PARAMS_DATA_VENCIMENTOTO2", strFiltroPorVencimento2);
            var strFiltroPorVencimentoPrevistoCartao = ObterFiltroPorVencimentoPrevistoCartao(filtros, todosOsFiltros);
            strQueryPrevistoCartao = ehHana ? strQueryPrevistoCartao.Replace("#PARAMS_DATA_VENCTO", strFiltroPorVencimentoPrevistoCartao.Replace("@", ":")) : strQueryPrevistoCartao.Replace("#PARAMS_DATA_VENCTO", strFiltroPorVencimentoPrevistoCartao);
            // Only the first forecast branch has #PARAMS_TIPO_DOCUMENTO. The second branch is
            // limited by slip status and balance due, and the card branch by its fixed TransType
            // IN (24).
            strQueryPrevisto = strQueryPrevisto.Replace("#PARAMS_TIPO_DOCUMENTO", strFiltroTipoDocumento);

            // The card text begins with UNION ALL, so substituting it adds a third branch inside
            // the derived table. Without a document-type filter the placeholder becomes empty and
            // the forecast keeps two branches. A document-type filter with an empty list still
            // adds the card branch, while the first branch falls back to NOT IN (24,46).
            var strQueryPrevistoCartaoSeNecessario = ObterQueryPrevistoCartaoSeNecessario(strQueryPrevistoCartao, filtros);
            strQueryPrevisto = strQueryPrevisto.Replace("#PARAMS_QUERY_PREVISTO_CARTAO", strQueryPrevistoCartaoSeNecessario);

            complementoQuery = ehHana ? complementoQuery.Replace("@", ":") : complementoQuery;
            // The forecast query receives the full parameter list, since the removal of the two
            // due-date names happens only on the realized path.
            var lancamentos = Executar(_empresaLogada.CompanyDb, db => ObterDados(db, complementoQuery.SqlToHana(ehHana), todosOsFiltros.ToArray(), strQueryPrevisto.SqlToHana(ehHana)));
            queryComplemento = complementoQuery.SqlToHana(ehHana);
            return lancamentos;
        }

        /// <summary>
        /// Builds the due-date condition for the card branch against T0.DueDate of the ledger line.
        /// With no period filter, or with neither date set, it returns an empty string and the
        /// placeholder disappears. With both dates it returns an inclusive range, with only a start
        /// a &gt;= test, and otherwise the end date alone gives a &lt;= test. Dates are written as
        /// literal 'yyyy-MM-dd' strings, not parameters, and the parametros argument is not
        /// consulted.
        /// </summary>
        private string ObterFiltroPorVencimentoPrevistoCartao(IFiltroAnaliseVisaoFluxo[] filtros, List<DataParameter> parametros)
        {
            var filtro = (FiltroAnaliseVisaoFluxoPorPeriodo)filtros.FirstOrDefault(x => x.GetType() == typeof(FiltroAnaliseVisaoFluxoPorPeriodo));
            if (filtro == null)
                return string.Empty;

            if ((filtro?.DataDeInicio).HasValue == false && (filtro?.DataDeTermino).HasValue == false)
                return string.Empty;

            if ((filtro?.DataDeInicio).HasValue && (filtro?.DataDeTermino).HasValue)
            {
                return $" AND  T0.\"DueDate\" >= '{filtro.DataDeInicio?.ToString("yyyy-MM-dd")}'" +
                       $"  AND  T0.\"DueDate\" <= '{filtro.DataDeTermino?.ToString("yyyy-MM-dd")}'";
            }

            if ((filtro?.DataDeInicio).HasValue && !(filtro?.DataDeTermino).HasValue)
            {
                return $" AND  T0.\"DueDate\" >= '{filtro.DataDeInicio?.ToString("yyyy-MM-dd")}'";
            }

            return $" AND  T0.\"DueDate\" <= '{filtro.DataDeTermino?.ToString("yyyy-MM-dd")}'";
        }

        /// <summary>
        /// Turns the card branch on only when a FiltroAnaliseVisaoFluxoTiposDocumento is present.
        /// The list inside that filter is not consulted here, so even an empty list enables the
        /// branch.
        /// </summary>
        private string ObterQueryPrevistoCartaoSeNecessario(string strQueryPrevistoCartao, IFiltroAnaliseVisaoFluxo[] filtros)
        {
            var filtroPorTipoDocumento = (FiltroAnaliseVisaoFluxoTiposDocumento)filtros.FirstOrDefault(x => x.GetType() == typeof(FiltroAnaliseVisaoFluxoTiposDocumento));
            if (filtroPorTipoDocumento == null)
                return string.Empty;

            return strQueryPrevistoCartao;

        }

        /// <summary>
        /// Returns a forecast branch for card receipts, already prefixed with UNION ALL. It keeps
        /// ledger lines of type 24 with a debit, joined to a receipt (ORCT) that has RCT3 lines
        /// with a credit account. Column order and count must match the first forecast branch,
        /// because a UNION takes its column names from the first branch and ReadRow maps by those
        /// names. The plain "Credit" and "Debit" columns here therefore land in Debito and Credito.
        /// </summary>
        private string ObterQueryPrevistoCartao()
        {
            // The same boleto subquery, chosen by the payment parameter, is joined here as T4 by
            // document type, entry and ledger line id.
            var queryBoleto = ObterQueryBoletoPagamento();
            var strQueryPrevistoCartao = $@"
							     UNION ALL  
									 --- Previsto Cartao
								SELECT
								   0  AS ""TipoFluxo"",
								   T0.""TransType"" AS ""TipoDocumento"",
								   T0.""CreatedBy"" AS ""DocumentoId"",
								   T0.""BaseRef"" AS ""NumeroDocumento"",
								   ISNULL(T5.""DueDate"",T0.""DueDate"") AS ""Data"",
								   T0.""TransId"" AS ""TransacaoId"",
								   T0.""Line_ID"" AS ""TransacaoLinha"",
								   T0.""Account"" AS ""ContaTransacao"",
								   T1.""AcctName"" AS ""ContaTransacaoNome"",
								   (CASE WHEN T0.""Credit"">0 THEN CASE T2.""CardType"" WHEN 'C' THEN 1 ELSE 2 END ELSE CASE T2.""CardType"" WHEN 'S' THEN 2 ELSE 1 END END)  AS ""TipoMovimento"",
								    T0.""Credit"",
									T0.""Debit"",
								   T0.""Account"" AS ""Conta"",
								   T1.""AcctName"" AS ""ContaNome"",
								   T0.""ContraAct"" AS ""ContaContraPartida"",
								  (SELECT MAX(""AcctName"") FROM
									( 
										SELECT
										""AcctCode"",
										""AcctName""
									    FROM OACT 
										UNION ALL
										SELECT 
										 ""CardCode"" AS ""AcctCode"",
										 ""CardName"" AS ""AcctName"" 
										FROM OCRD
									 ) PNC
										WHERE PNC.""AcctCode"" = T0.""ContraAct""
								   ) AS ""ContaContraPartidaNome"",
								   T0.""Account"" AS ""ParceiroCodigo"",
								   T1.""AcctName"" AS ""ParceiroNome"",
								   T1.""AcctName"" AS ""ParceiroFantasia"",
								   '' AS ""ParceiroCnpjCpf"",
								   T0.""LineMemo"" AS ""ObservacaoDiario"",
								   T0.""TransType"" AS ""TipoDocOrigem"",
								   T0.""CreatedBy"" AS ""DocOrigemId"",
								   T3.""Serial"" AS ""DocOrigemSerial"",
								   T0.""SourceLine"" AS ""DocOrigemParcela"",
								   T0.""TransId"" AS ""TransacaoIdOrigem"",
								   T0.""Line_ID"" AS ""TransacaoOrigemLinha"",
								   T3.""Comments"" AS ""ObservacaoOrigem"",
								   ISNULL(ISNULL(T5.""BoeStatusId"",T4.""BoeStatusId""), 0) AS ""BoletoStatus"",
								   ISNULL(T5.""BoeStatusName"",T4.""BoeStatusName"") AS ""BoletoStatusNome"",
								   ISNULL(T5.""SituationId"", T4.""SituationId"") AS ""BoletoSituacao"",
								   ISNULL(T5.""SituationName"",T4.""SituationName"") AS ""BoletoSituacaoNome"",
								   T5.""PayMethodCode"" AS ""FormaDePagamento"",
                                   ISNULL(T5.""ContratoId"", T4.""ContratoId"") AS ""ContratoId"" ,
								   ISNULL(T5.""ContratoNome"",T4.""ContratoNome"") AS ""ContratoNome"" ,
                                   ISNULL(T0.""BPLId"",0) AS ""FilialId"",
                                   ISNULL(T0.""BPLName"",'Sem Filial') AS ""FilialNome"",	

                                   ISNULL(ISNULL(TC.""Code"",TCP.""Code""),'#') As ""CategoriaFinanceira"",
                                   ISNULL(ISNULL(TC.""Name"",TCP.""Name""),'Sem Categoria Financeira') As ""CategoriaFinanceiraNome"",	

								   ISNULL(ISNULL(PJ.""PrjCode"",PJ2.""PrjCode""),'#') As ""Projeto"",
								   ISNULL(ISNULL(PJ.""PrjName"",PJ2.""PrjName""),'Sem Projeto') As ""ProjetoNome"",
								   ISNULL(ISNULL(FL.""CFWId"",FL2.""CFWId""),0) AS ""ItemFluxoCaixa"",
								   ISNULL(ISNULL(FL.""CFWName"",FL2.""CFWName""),'Sem Item de Fluxo de Caixa') AS ""ItemFluxoCaixaNome"",	
								   T0.""ProfitCode"" AS ""CentroDeCusto"",
								   NULL As ""DataDocumento""
								FROM 
								  JDT1 T0 INNER JOIN OACT T1 ON T0.""Account""=T1.""AcctCode""
										  INNER JOIN ORCT CR ON T0.""CreatedBy"" = CR.""DocEntry""
										  INNER JOIN RCT3 MP ON MP.""DocNum"" = CR.""DocNum""
								          LEFT JOIN OCRD T2 ON T2.""CardCode"" = T0.""ShortName""  
								          LEFT JOIN ""@IB_CATEG_FIN"" TC ON TC.""Code"" = T2.""U_IB_Categ_Fin""
										  LEFT JOIN OPRJ PJ ON PJ.""PrjCode"" = T0.""Project""
										  LEFT JOIN OCFT CF ON CF.""JDTId"" = T0.""TransId"" AND CF.""JDTLineId""=T0.""Line_ID""  
										  LEFT JOIN OCFW FL ON FL.""CFWId"" = CF.""CFWId"" 
								          LEFT JOIN ""@IB_CATEG_FIN"" TCP ON TCP.""Code"" = T1.""U_IB_Categ_Fin""

								 LEFT JOIN
								  (SELECT ""ObjType"",""DocEntry"",""Serial"",""Comments"",""U_IB_ItemFluxo"", ""Project"" FROM ""OINV"" 
									UNION ALL
									SELECT ""ObjType"",""DocEntry"",""Serial"",""Comments"",""U_IB_ItemFluxo"", ""Project"" FROM ""ODPI"" 
									    UNION ALL 
									SELECT ""ObjType"",""DocEntry"",""Serial"",""Comments"", ""U_IB_ItemFluxo"", ""Project"" FROM ""ODPO""
									    UNION ALL
									SELECT ""ObjType"",""DocEntry"",""Serial"",""Comments"",""U_IB_ItemFluxo"", ""Project"" FROM ""OPCH"" ) T3 ON T0.""TransType""=T3.""ObjType"" AND T0.""CreatedBy""=T3.""DocEntry""
								     LEFT JOIN OCFW FL2 ON FL2.""CFWId"" = T3.""U_IB_ItemFluxo""
                                     LEFT JOIN OPRJ PJ2 ON PJ2.""PrjCode"" = T3.""Project""
                                LEFT JOIN
								 ({queryBoleto}) T4 ON T0.""TransType""=T4.""TransType"" AND T0.""CreatedBy""=T4.""CreatedBy"" AND T0.""Line_ID""=T4.""Line_ID""
								   LEFT JOIN
								   (SELECT ISNULL(T1.""BoeId"",T0.""ID"") AS ""BoeId"",
								           ISNULL(T1.""DocType"",T0.""DocType"") AS ""DocType"",
								                ISNULL(T1.""DocEntry"",T0.""DocEntry"") AS ""DocEntry"",
								                ISNULL(T1.""InstallmentId"",T0.""InstallmentID"") AS ""InstallmentID"",
								                ""Status"" AS ""BoeStatusId"",
								                 T3.""Description"" AS ""BoeStatusName"",
								                ""Situation"" AS ""SituationId"",
								                T2.""Description"" AS ""SituationName"",
								                ""DueDate"",
								                ""PayMethodCode"",
                                                TC.""ID"" AS ""ContratoId"",
                                                TC.""Description"" AS ""ContratoNome""

								             FROM ""{_bancoDeDadosAddon.BancoDeDados}""..""IV_IB_BillOfExchange"" T0
								        LEFT JOIN
								             ""{_bancoDeDadosAddon.BancoDeDados}""..""IV_IB_BillOfExchangeInstallment"" T1 ON T0.""ID""=T1.""BoeId""
								          LEFT JOIN
								             ""{_bancoDeDadosAddon.BancoDeDados}""..""IV_IB_BillOfExchangeSituation"" T2 ON T0.""Situation""=T2.""ID""
								          LEFT JOIN
								             ""{_bancoDeDadosAddon.BancoDeDados}""..""IV_IB_BoeStatus"" T3 ON T0.""Status""=T3.""ID""
                                          LEFT JOIN
								             ""{_bancoDeDadosAddon.BancoDeDados}""..""IV_IB_ContractBank"" TC ON TC.""ID""=T0.""ContractBank""

								         WHERE T0.""Status""!=5 -- Cancelado
								             ) T5 ON T0.""TransType""=T5.""DocType"" AND T0.""CreatedBy""=T5.""DocEntry"" AND T0.""SourceLine""=T5.""InstallmentID""              
								                 
								  WHERE
										T0.""TransType"" IN (24) 
										 AND T0.""Debit"" > 0
										 AND (MP.""CreditAcct"" IS NOT NULL OR MP.""CreditAcct"" <> '')
                                        #PARAMS_DATA_VENCTO
								Group By 
										T0.""TransType"",
										T0.""CreatedBy"",
										T0.""BaseRef"",
										T5.""DueDate"",
										T0.""DueDate"",
										T0.""TransId"",
										T0.""Line_ID"",
										T0.""Account"",
										T1.""AcctName"",
										T2.""CardType"",
										T0.""Credit"",
										T0.""Debit"",
										T0.""Account"",
										T1.""AcctName"",
										T0.""ContraAct"",
										T0.""Account"",	
										T1.""AcctName"",
										T1.""AcctName"",
										T0.""LineMemo"",
										T0.""TransType"",
										T0.""CreatedBy"",
										T3.""Serial"",	
										T0.""SourceLine"",
										T0.""TransId"",	
										T0.""Line_ID"",	
										T3.""Comments"",
										T5.""BoeStatusId"",
										T4.""BoeStatusId"",
										T5.""BoeStatusName"",
										T4.""BoeStatusName"",
										T5.""SituationId"", 
										T4.""SituationId"",
										T5.""SituationName"",
										T4.""SituationName"",
										T5.""PayMethodCode"",
										T5.""ContratoId"", 
										T4.""ContratoId"",
										T5.""ContratoNome"",
										T4.""ContratoNome"",
										T0.""BPLId"",
										T0.""BPLName"",	
										TC.""Code"",
										TCP.""Code"",
										TC.""Name"",
										TCP.""Name"",
										PJ.""PrjCode"",
										PJ2.""PrjCode"",
										PJ.""PrjName"",
										PJ2.""PrjName"",
										FL.""CFWId"",
										FL2.""CFWId"",
										FL.""CFWName"",
										FL2.""CFWName"",	
										T0.""ProfitCode""";
            // The GROUP BY lists every non-aggregated column, so rows repeated by several RCT3
            // lines of one receipt collapse into one. OCRD is a LEFT JOIN here, so a line with no
            // partner has CardType NULL and gets TipoMovimento 2 for a credit and 1 for a debit.
            // The partner columns are filled from the account itself (code and name), and
            // ParceiroCnpjCpf is empty.
            return strQueryPrevistoCartao;
        }

        /// <summary>
        /// Returns the operator and list that follow "TransType" in the templates. Without a
        /// filter, or with an empty list, the result is NOT IN (24,46). Otherwise the ids are
        /// joined with commas and written unquoted, so TiposDocumento {13, 18} gives IN (13,18).
        /// </summary>
        private string ObterFiltroPorTipoDocumento(IFiltroAnaliseVisaoFluxo[] filtros)
        {
            var filtroPorTipoDocumeto = (FiltroAnaliseVisaoFluxoTiposDocumento)filtros.FirstOrDefault(x => x.GetType() == typeof(FiltroAnaliseVisaoFluxoTiposDocumento));
            if (filtroPorTipoDocumeto == null)
                return "NOT IN (24,46)";

            if (!filtroPorTipoDocumeto.TiposDocumento.Any())
                return "NOT IN (24,46)";

            return $"IN ({string.Join(",", filtroPorTipoDocumeto.TiposDocumento)})";
        }

        /// <summary>
        /// Same cases as the card version, but compares ISNULL(T5.DueDate, T0.DueDate) so the slip
        /// due date wins when a slip exists. A missing filter or missing dates return a single
        /// space rather than an empty string, which also removes the placeholder.
        /// </summary>
        private string ObterFiltroPorVencimento(IFiltroAnaliseVisaoFluxo[] filtros, List<DataParameter> parametros)
        {
            var filtro = (FiltroAnaliseVisaoFluxoPorPeriodo)filtros.FirstOrDefault(x => x.GetType() == typeof(FiltroAnaliseVisaoFluxoPorPeriodo));
            if (filtro == null)
                return " ";

            if ((filtro?.DataDeInicio).HasValue == false && (filtro?.DataDeTermino).HasValue == false)
                return " ";

            if ((filtro?.DataDeInicio).HasValue && (filtro?.DataDeTermino).HasValue)
            {
                return $" AND  ISNULL(T5.\"DueDate\",T0.\"DueDate\") >= '{filtro.DataDeInicio?.ToString("yyyy-MM-dd")}'" +
                       $"  AND  ISNULL(T5.\"DueDate\",T0.\"DueDate\") <= '{filtro.DataDeTermino?.ToString("yyyy-MM-dd")}'";
            }

            if ((filtro?.DataDeInicio).HasValue && !(filtro?.DataDeTermino).HasValue)
            {
                return $" AND  ISNULL(T5.\"DueDate\",T0.\"DueDate\") >= '{filtro.DataDeInicio?.ToString("yyyy-MM-dd")}'";
            }

            return $" AND  ISNULL(T5.\"DueDate\",T0.\"DueDate\") <= '{filtro.DataDeTermino?.ToString("yyyy-MM-dd")}'";
        }

        /// <summary>
        /// Fills #PARAMS_DATA_VENCIMENTOTO2 in the forecast's second branch, where T0 is the boleto
        /// subquery and DueDate is the slip's due date. The start/end cases mirror the other period
        /// builders.
        /// </summary>
        private string ObterFiltroPorVencimento2(IFiltroAnaliseVisaoFluxo[] filtros, List<DataParameter> parametros)
        {
            var filtro = (FiltroAnaliseVisaoFluxoPorPeriodo)filtros.FirstOrDefault(x => x.GetType() == typeof(FiltroAnaliseVisaoFluxoPorPeriodo));
            if (filtro == null)
                return " ";

            if ((filtro?.DataDeInicio).HasValue == false && (filtro?.DataDeTermino).HasValue == false)
                return " ";

            if ((filtro?.DataDeInicio).HasValue && (filtro?.DataDeTermino).HasValue)
            {
                return $" AND  T0.\"DueDate\" >= '{filtro.DataDeInicio?.ToString("yyyy-MM-dd")}'" +
                       $"  AND  T0.\"DueDate\" <= '{filtro.DataDeTermino?.ToString("yyyy-MM-dd")}'";
            }

            if ((filtro?.DataDeInicio).HasValue && !(filtro?.DataDeTermino).HasValue)
            {
                return $" AND  T0.\"DueDate\" >= '{filtro.DataDeInicio?.ToString("yyyy-MM-dd")}'";
            }

            return $" AND  T0.\"DueDate\" <= '{filtro.DataDeTermino?.ToString("yyyy-MM-dd")}'";
        }

        /// <summary>
        /// Builds the realized posting-date condition on T1.RefDate. The result is inserted at both
        /// #PARAMS_DATA_LANCTO spots, so the alias T1 must stay JDT1 in the JCsh subquery and in
        /// the second branch alike. Cases match the due-date builders, and a single space is
        /// returned when there is nothing to filter.
        /// </summary>
        private string ObterFiltroPorLancamento(IFiltroAnaliseVisaoFluxo[] filtros)
        {
            var filtro = (FiltroAnaliseVisaoFluxoPorPeriodo)filtros.FirstOrDefault(x => x.GetType() == typeof(FiltroAnaliseVisaoFluxoPorPeriodo));
            if (filtro == null)
                return " ";

            if ((filtro?.DataDeInicio).HasValue == false && (filtro?.DataDeTermino).HasValue == false)
                return " ";

            if ((filtro?.DataDeInicio).HasValue && (filtro?.DataDeTermino).HasValue)
            {
                return $" AND T1.\"RefDate\" >= '{filtro.DataDeInicio?.ToString("yyyy-MM-dd")}'" +
                       $"  AND  T1.\"RefDate\" <= '{filtro.DataDeTermino?.ToString("yyyy-MM-dd")}'";
            }

            if ((filtro?.DataDeInicio).HasValue && !(filtro?.DataDeTermino).HasValue)
            {
                return $" AND  T1.\"RefDate\" >= '{filtro.DataDeInicio?.ToString("yyyy-MM-dd")}' ";
            }

            return $" AND T1.\"RefDate\" <= '{filtro.DataDeTermino?.ToString("yyyy-MM-dd")}'";
        }

        private List<DataParameter> MontaExpressaoDeFiltroParaLancamentoDataParameter(IFiltroAnaliseVisaoFluxo[] filtros, ref string queryComplemento)
        {
            var parametros = new List<DataParameter>();
            foreach (var filtro in filtros)
            {
                AdicionaFiltroPorFiliais(ref queryComplemento, filtro);
                AdicionaFiltroPorTipoFluxo(ref queryComplemento, filtro);
                AdicionaFiltroPorTipoEntradaSaida(ref queryComplemento, filtro);
                AdicionaFiltroPorCategoriasFinanceiras(ref queryComplemento, filtro);
                AdicionaFiltroPorItemsFluxosCaixa(ref queryComplemento, filtro);
                AdicionaFiltroPorStatusBoleto(ref queryComplemento, filtro);
                AdicionaFiltroPorSituacaoBoleto(ref queryComplemento, filtro);
                AdicionaFiltroPorProjetos(ref queryComplemento, filtro);
                AdicionaFiltroPorContaParaDesconsiderar(ref queryComplemento, filtro);
                AdicionaFiltroPorUmaFilial(ref queryComplemento, filtro);
                AdicionaFiltroPorUmaCategoriaFinanceira(ref queryComplemento, filtro, parametros);
                AdicionaFiltroPorUmaContaTransacao(ref queryComplemento, filtro, parametros);
                AdicionaFiltroPorUmItemFluxo(ref queryComplemento, filtro);
                AdicionaFiltroPorUmProjeto(ref queryComplemento, filtro, parametros);
                AdicionaFiltroPorUmParceiro(ref queryComplemento, filtro, parametros);
            }

            return parametros;
        }

        /// <summary>
        /// Excludes the listed accounts from ContaTransacao with NOT IN in both queries. Each code
        /// is wrapped in single quotes with embedded quotes doubled, so {"A", "B'C"} becomes
        /// 'A','B''C'. A null entry becomes '' because concatenating null with strings yields an
        /// empty string. An empty list adds no clause at all.
        /// </summary>
        private void AdicionaFiltroPorContaParaDesconsiderar(ref string queryComplemento, IFiltroAnaliseVisaoFluxo filtro)
        {
            if (filtro.GetType() != typeof(FiltroAnaliseVisaoFluxoPorContasParaDesconsiderar))
                return;

            var filtroPorContasParaDesconsiderar = (IFiltroAnaliseVisaoFluxoPorContasParaDesconsiderar)filtro;

            if (!filtroPorContasParaDesconsiderar.ContasParaDesconsiderar.Any())
                return;

            var strContasParaDesconsider = string.Join(",", filtroPorContasParaDesconsiderar.ContasParaDesconsiderar.Select(x => "'" + x?.Replace("'", "''") + "'"));
            queryComplemento += string.IsNullOrEmpty(queryComplemento.Trim())
                ? $" WHERE \"ContaTransacao\" NOT IN({strContasParaDesconsider})"
                : $" AND   \"ContaTransacao\" NOT IN({strContasParaDesconsider})";
        }

        private void AdicionaFiltroPorUmParceiro(ref string queryComplemento, IFiltroAnaliseVisaoFluxo filtro, List<DataParameter> parametros)
        {
            if (filtro.GetType() != typeof(FiltroAnaliseVisaoFluxoPorUmParceiro))
                return;

            var filtroPorParceiro = (FiltroAnaliseVisaoFluxoPorUmParceiro)filtro;
            parametros.Add(new DataParameter("ParceiroCodigo", filtroPorParceiro.ParceiroCodigo, DataType.VarChar));
            queryComplemento += string.IsNullOrEmpty(queryComplemento.Trim())
                                ? " WHERE \"ParceiroCodigo\" = @ParceiroCodigo"
                                : " AND   \"ParceiroCodigo\" = @ParceiroCodigo";
        }
        /// <summary>
        /// Compares against the output column, which the SQL sets to '#' for rows without a
        /// category. Passing '#' as the value therefore selects exactly the uncategorized rows.
        /// </summary>
        private void AdicionaFiltroPorUmaCategoriaFinanceira(ref string queryComplemento, IFiltroAnaliseVisaoFluxo filtro, List<DataParameter> parametros)
        {
            if (filtro.GetType() != typeof(FiltroAnaliseVisaoFluxoPorUmaCategoria))
                return;

            var filtroPorCategoriaFinanceira = (FiltroAnaliseVisaoFluxoPorUmaCategoria)filtro;
            parametros.Add(new DataParameter("CategoriaFinanceira", filtroPorCategoriaFinanceira.CategoriaFinanceira, DataType.VarChar));
            queryComplemento += string.IsNullOrEmpty(queryComplemento.Trim())
                                ? " WHERE \"CategoriaFinanceira\" = @CategoriaFinanceira"
                                : " AND   \"CategoriaFinanceira\" = @CategoriaFinanceira";
        }

        /// <summary>
        /// Like the category filter, rows without a project carry '#' in Projeto, so '#' selects
        /// them and any other code excludes them.
        /// </summary>
        private void AdicionaFiltroPorUmProjeto(ref string queryComplemento, IFiltroAnaliseVisaoFluxo filtro, List<DataParameter> parametros)
        {
            if (filtro.GetType() != typeof(FiltroAnaliseVisaoFluxoPorUmProjeto))
                return;

            var filtroPorProjeto = (FiltroAnaliseVisaoFluxoPorUmProjeto)filtro;
            parametros.Add(new DataParameter("Projeto", filtroPorProjeto.Projeto, DataType.VarChar));
            queryComplemento += string.IsNullOrEmpty(queryComplemento.Trim())
                                ? " WHERE \"Projeto\" = @Projeto"
                                : " AND   \"Projeto\" = @Projeto";
        }

        /// <summary>
        /// Writes the item id straight into the text. nameof keeps the column name equal to the
        /// AnaliseVisaoFluxo property that ReadRow fills from the same column. A value of 0 selects
        /// rows without an item, because the SQL defaults missing items to 0.
        /// </summary>
        private void AdicionaFiltroPorUmItemFluxo(ref string queryComplemento, IFiltroAnaliseVisaoFluxo filtro)
        {
            if (filtro.GetType() != typeof(FiltroAnaliseVisaoFluxoPorUmItemFluxo))
                return;

            var filtroPorItemFluxo = (FiltroAnaliseVisaoFluxoPorUmItemFluxo)filtro;
            queryComplemento += string.IsNullOrEmpty(queryComplemento.Trim())
                                ? $" WHERE \"{nameof(AnaliseVisaoFluxo.ItemFluxoCaixa)}\" = {filtroPorItemFluxo.ItemFluxo}"
                                : $" AND   \"{nameof(AnaliseVisaoFluxo.ItemFluxoCaixa)}\" = {filtroPorItemFluxo.ItemFluxo}";
        }

        /// <summary>
        /// ContaTransacao holds the ledger line's account in the forecast branches. In the realized
        /// query it holds the paired cash account (JCsh) for lines of types 24 and 46, and the
        /// line's own account for the other cash lines.
        /// </summary>
        private void AdicionaFiltroPorUmaContaTransacao(ref string queryComplemento, IFiltroAnaliseVisaoFluxo filtro, List<DataParameter> parametros)
        {
            if (filtro.GetType() != typeof(FiltroAnaliseVisaoFluxoPorUmaContaTransacao))
                return;

            var filtroPorContaTransacao = (FiltroAnaliseVisaoFluxoPorUmaContaTransacao)filtro;
            parametros.Add(new DataParameter("ContaTransacao", filtroPorContaTransacao.ContaTransacao, DataType.VarChar));
            queryComplemento += string.IsNullOrEmpty(queryComplemento.Trim())
                                ? " WHERE \"ContaTransacao\" = @ContaTransacao"
                                : " AND   \"ContaTransacao\" = @ContaTransacao";
        }

        /// <summary>
        /// FilialId is 0 for lines without a branch because the SQL wraps BPLId in ISNULL(..., 0).
        /// Unlike the multi-branch filter, no default is added, so a single branch id excludes
        /// those lines.
        /// </summary>
        private void AdicionaFiltroPorUmaFilial(ref string queryComplemento, IFiltroAnaliseVisaoFluxo filtro)
        {
            if (filtro.GetType() != typeof(FiltroAnaliseVisaoFluxoPorUmaFilial))
                return;

            var filtroPorItemFiliais = (FiltroAnaliseVisaoFluxoPorUmaFilial)filtro;
            queryComplemento += string.IsNullOrEmpty(queryComplemento.Trim())
                                ? $" WHERE \"{nameof(AnaliseVisaoFluxo.FilialId)}\" = {filtroPorItemFiliais.FilialId}"
                                : $" AND   \"{nameof(AnaliseVisaoFluxo.FilialId)}\" = {filtroPorItemFiliais.FilialId}";
        }

        /// <summary>
        /// Adds '#' through the filter's ProjetoCodigos collection before rendering, then quotes
        /// each code with embedded quotes doubled. {"P1"} gives IN('P1','#'), which keeps rows
        /// without a project. An empty collection adds neither the default nor a clause.
        /// </summary>
        private void AdicionaFiltroPorProjetos(ref string queryComplemento, IFiltroAnaliseVisaoFluxo filtro)
        {
            if (filtro.GetType() != typeof(FiltroAnaliseVisaoFluxoPorProjetos))
                return;

            var filtroPorProjetos = (IFiltroAnaliseVisaoFluxoPorProjetos)filtro;
            if (!filtroPorProjetos.ProjetoCodigos.Any())
                return;

            filtroPorProjetos.ProjetoCodigos.Add(ProjetoPadrao);

            var strProjetos = string.Join(",", filtroPorProjetos.ProjetoCodigos.Select(x => "'" + x?.Replace("'", "''") + "'"));
            queryComplemento += string.IsNullOrEmpty(queryComplemento.Trim())
                ? $" WHERE \"Projeto\" IN({strProjetos})"
                : $" AND   \"Projeto\" IN({strProjetos})";
        }

        /// <summary>
        /// Appends -1 because every realized row carries BoletoSituacao -1, so choosing situations
        /// keeps all realized rows. Forecast rows with no slip situation have NULL there, which an
        /// IN never matches, so they are dropped. Ids are joined as written: {2, 3} gives
        /// IN(2,3,-1).
        /// </summary>
        private void AdicionaFiltroPorSituacaoBoleto(ref string queryComplemento, IFiltroAnaliseVisaoFluxo filtro)
        {
            if (filtro.GetType() != typeof(FiltroAnaliseVisaoFluxoPorSituacaoBoleto))
                return;

            var filtroPorSituacao = (IFiltroAnaliseVisaoFluxoPorSituacaoBoleto)filtro;
            if (!filtroPorSituacao.SituacaoBoletoIds.Any())
                return;
            filtroPorSituacao.SituacaoBoletoIds.Add(SituacaoBoletoPadrao);

            var strSituacao = string.Join(",", filtroPorSituacao.SituacaoBoletoIds.Select(x => x));
            queryComplemento += string.IsNullOrEmpty(queryComplemento.Trim())
                ? $" WHERE \"BoletoSituacao\" IN({strSituacao})"
                : $" AND   \"BoletoSituacao\" IN({strSituacao})";
        }

        /// <summary>
        /// No default is added. Realized rows have BoletoStatus 0, and forecast rows of the first
        /// and card branches get 0 through ISNULL when no slip matches, so those rows stay only
        /// when 0 is in the list.
        /// </summary>
        private void AdicionaFiltroPorStatusBoleto(ref string queryComplemento, IFiltroAnaliseVisaoFluxo filtro)
        {
            if (filtro.GetType() != typeof(FiltroAnaliseVisaoFluxoPorStatusBoleto))
                return;

            var filtroPorStatus = (IFiltroAnaliseVisaoFluxoPorStatusBoleto)filtro;
            if (!filtroPorStatus.StatusIds.Any())
                return;

            var strStatus = string.Join(",", filtroPorStatus.StatusIds.Select(x => x));
            queryComplemento += string.IsNullOrEmpty(queryComplemento.Trim())
                ? $" WHERE \"BoletoStatus\" IN({strStatus})"
                : $" AND   \"BoletoStatus\" IN({strStatus})";
        }

        /// <summary>
        /// Appends 0, the value the SQL gives rows with no cash-flow item, so {5} becomes IN(5,0).
        /// An empty list leaves the collection untouched and adds no clause.
        /// </summary>
        private void AdicionaFiltroPorItemsFluxosCaixa(ref string queryComplemento, IFiltroAnaliseVisaoFluxo filtro)
        {
            if (filtro.GetType() != typeof(FiltroAnaliseVisaoFluxoPorItemsFluxo))
                return;

            var filtroPorItemsFluxoCaixa = (IFiltroAnaliseVisaoFluxoPorItemsFluxo)filtro;
            if (!filtroPorItemsFluxoCaixa.ItemsFluxoIds.Any())
                return;

            filtroPorItemsFluxoCaixa.ItemsFluxoIds.Add(ItemDeFluxoPadrao);

            var strItemsFluxoCaixa = string.Join(",", filtroPorItemsFluxoCaixa.ItemsFluxoIds.Select(x => x));
            queryComplemento += string.IsNullOrEmpty(queryComplemento.Trim())
                ? $" WHERE \"ItemFluxoCaixa\" IN({strItemsFluxoCaixa})"
                : $" AND   \"ItemFluxoCaixa\" IN({strItemsFluxoCaixa})";
        }

        /// <summary>
        /// Appends '#' so uncategorized rows stay alongside the chosen categories. Codes are quoted
        /// with embedded quotes doubled, so {"C1"} gives IN('C1','#').
        /// </summary>
        private void AdicionaFiltroPorCategoriasFinanceiras(ref string queryComplemento, IFiltroAnaliseVisaoFluxo filtro)
        {
            if (filtro.GetType() != typeof(FiltroAnaliseVisaoFluxoCategorias))
                return;

            var filtroPorCategorias = (IFiltroAnaliseVisaoFluxoCategorias)filtro;
            if (!filtroPorCategorias.CategoriasId.Any())
                return;

            filtroPorCategorias.CategoriasId.Add(CategoriaFinanceiraPadrao);
            var strCategorias = string.Join(",", filtroPorCategorias.CategoriasId.Select(x => "'" + x?.Replace("'", "''") + "'"));
            queryComplemento += string.IsNullOrEmpty(queryComplemento.Trim())
                ? $" WHERE \"CategoriaFinanceira\" IN({strCategorias})"
                : $" AND   \"CategoriaFinanceira\" IN({strCategorias})";
        }

        /// <summary>
        /// Called only from the realized path, which has already located the filter, and the type
        /// check here repeats that test. Codes are quoted like the other text lists, and an empty
        /// list adds nothing.
        /// </summary>
        private void AdicionaFiltroPorContasCaixas(ref string queryComplemento, IFiltroAnaliseVisaoFluxo filtro)
        {
            if (filtro.GetType() != typeof(FiltroAnaliseVisaoFluxoPorContaCaixa))
                return;

            var filtroPorContaCaixa = (IFiltroAnaliseVisaoFluxoPorContaCaixa)filtro;
            if (!filtroPorContaCaixa.ContasContabil.Any())
                return;

            var strContasCaxicas = string.Join(",", filtroPorContaCaixa.ContasContabil.Select(x => "'" + x?.Replace("'", "''") + "'"));
            queryComplemento += string.IsNullOrEmpty(queryComplemento.Trim())
                ? $" WHERE \"ContaTransacao\" IN({strContasCaxicas})"
                : $" AND   \"ContaTransacao\" IN({strContasCaxicas})";
        }

        /// <summary>
        /// Every CASE in the templates produces only 1 or 2 for TipoMovimento. Any other value
        /// written here returns no rows from either query.
        /// </summary>
        private void AdicionaFiltroPorTipoEntradaSaida(ref string queryComplemento, IFiltroAnaliseVisaoFluxo filtro)
        {
            if (filtro.GetType() != typeof(FiltroAnaliseVisaoFluxoPorTipoMovimento))
                return;

            var filtroPorTipoMovimento = (IFiltroAnaliseVisaoFluxoPorTipoMovimento)filtro;
            queryComplemento += string.IsNullOrEmpty(queryComplemento.Trim())
                ? $" WHERE \"{nameof(AnaliseVisaoFluxo.TipoMovimento)}\" = {filtroPorTipoMovimento.TipoMovimento}"
                : $" AND   \"{nameof(AnaliseVisaoFluxo.TipoMovimento)}\" = {filtroPorTipoMovimento.TipoMovimento}";
        }

        /// <summary>
        /// Forecast branches emit 0 and realized branches emit 1 as TipoFluxo. With this filter one
        /// of the two queries still runs but returns an empty list.
        /// </summary>
        private void AdicionaFiltroPorTipoFluxo(ref string queryComplemento, IFiltroAnaliseVisaoFluxo filtro)
        {
            if (filtro.GetType() != typeof(FiltroAnaliseVisaoFluxoPorTipoFluxo))
                return;

            var filtroPorTipo = (IFiltroAnaliseVisaoFluxoPorTipoFluxo)filtro;
            queryComplemento += string.IsNullOrEmpty(queryComplemento.Trim())
                ? $" WHERE \"{nameof(AnaliseVisaoFluxo.TipoFluxo)}\" = {filtroPorTipo.TipoFluxo}"
                : $" AND   \"{nameof(AnaliseVisaoFluxo.TipoFluxo)}\" = {filtroPorTipo.TipoFluxo}";
        }

        /// <summary>
        /// Appends 0, the FilialId of lines without a branch, so {3, 4} becomes IN(3,4,0). The ids
        /// are rendered through string interpolation with no quoting.
        /// </summary>
        private void AdicionaFiltroPorFiliais(ref string queryComplemento, IFiltroAnaliseVisaoFluxo filtro)
        {
            if (filtro.GetType() != typeof(FiltroAnaliseVisaoFluxoPorFiliais))
                return;

            var filtroPorFiliais = (IFiltroAnaliseVisaoFluxoPorFiliais)filtro;
            if (!filtroPorFiliais.FilialIds.Any())
                return;
            filtroPorFiliais.FilialIds.Add(FilialPadrao);

            var strFiltroPorFiliais = string.Join(",", filtroPorFiliais.FilialIds.Select(x => $"{x}"));
            queryComplemento += string.IsNullOrEmpty(queryComplemento.Trim())
                ? $" WHERE \"{nameof(AnaliseVisaoFluxo.FilialId)}\" IN({strFiltroPorFiliais})"
                : $" AND   \"{nameof(AnaliseVisaoFluxo.FilialId)}\" IN({strFiltroPorFiliais})";
        }

        /// <summary>
        /// Runs the template followed by the complement on the given connection and maps each row
        /// with reflection. Parameters are sent only when the list is not empty, so queries without
        /// named markers use the plain overload.
        /// </summary>
        private List<AnaliseVisaoFluxo> ObterDados(BancoDeDados.DataConnection db, string complementoQuery, DataParameter[] todosOsFiltros, string sqlQuery)
        {
            // Only non-HANA connections get this statement. It runs on the same connection before
            // the query, so it is in effect while the 'yyyy-MM-dd' date literals spliced into the
            // templates are compared.
            if (!_tiposDeConexaoComBancoDeDados.IsHana())
            {
                db.Execute($"SET DATEFORMAT YMD;");  //Isso faz a transação na coluna RefDate ser convertido corretamente
            }
            // Caches the property found for each column ordinal, including null for columns with
            // no matching property, so reflection runs once per column instead of once per row. It
            // is created per call because ordinals only describe one result set's layout.
            var ordinalByProperty = new Dictionary<int, PropertyInfo>();
            var queryResult = !todosOsFiltros.Any()
                ? db.Query(leitor => ReadRow(leitor), sqlQuery + complementoQuery)
                : db.Query(leitor => ReadRow(leitor), sqlQuery + complementoQuery,
                    todosOsFiltros);

            // Materializes every row here, inside the delegate that Executar invokes, before the
            // list goes back to the caller.
            return queryResult.ToList();

            // Builds one AnaliseVisaoFluxo per row and sets each property whose name equals a
            // column name. Columns with no such property are skipped, and properties with no
            // column keep their defaults. Each value passes through the To extension with the
            // property's type before SetValue.
            AnaliseVisaoFluxo ReadRow(IDataReader leitor)
            {
                var parcela = new AnaliseVisaoFluxo();
                for (var ordinal = 0; ordinal < leitor.FieldCount; ordinal++)
                {
                    var propertyInfo = ResolveProperty(parcela, ordinal, leitor);
                    if (propertyInfo is null) continue;
                    propertyInfo.SetValue(parcela, leitor.GetValue(ordinal).To(propertyInfo.PropertyType), null);
                }

                return parcela;
            }

            // GetProperty(string) matches public properties only and compares names
            // case-sensitively, so a column alias must match the property name exactly. In a UNION
            // the aliases of the first branch decide those names. The first row fills the cache,
            // and later rows read from it.
            PropertyInfo ResolveProperty(AnaliseVisaoFluxo parcela, int ordinalId, IDataReader dataAdapter)
            {
                if (ordinalByProperty.TryGetValue(ordinalId, out var propertyInfo))
                {
                    return propertyInfo;
                }

                var propertyName = dataAdapter.GetName(ordinalId);
                var property = parcela.GetType().GetProperty(propertyName);
                ordinalByProperty.Add(ordinalId, property);
                return property;
            }
        }

        /// <summary>
        /// Builds the forecast template. The first branch takes ledger lines of customers and
        /// suppliers (CardType 'C' or 'S', required by an INNER JOIN on OCRD) together with their
        /// slip data. The second branch takes slips from the boleto subquery with status '1' whose
        /// ledger line still has a credit balance due (BalDueCred &gt; 0), reporting Applied as
        /// Debit and 0 as Credit. #PARAMS_QUERY_PREVISTO_CARTAO sits before the closing parenthesis
        /// so the optional card branch lands inside the derived table.
        /// </summary>
        private string ObterQueryPrevistoSql()
        {
            // The boleto subquery is embedded twice: as T4, joined by type, entry and ledger line
            // id in the first branch, and as T0, the driving table of the second branch.
            var queryBoleto = ObterQueryBoletoPagamento();
            // In the first branch the slip data come from T5 (the add-on slips, excluding status
            // 5, matched by type, entry and installment) and fall back to T4. Category comes from
            // the partner first and then from the contra account. The project comes from the line
            // first and then from the source document. The cash-flow item comes from its OCFT
            // assignment first and then from the document's U_IB_ItemFluxo.
            var strQueryPrevisto = $@"
						SELECT * FROM (
								SELECT
								   0  AS ""TipoFluxo"",
								   T0.""TransType"" AS ""TipoDocumento"",
								   T0.""CreatedBy"" AS ""DocumentoId"",
								   T0.""BaseRef"" AS ""NumeroDocumento"",
								   ISNULL(T5.""DueDate"",T0.""DueDate"") AS ""Data"",
								   T0.""TransId"" AS ""TransacaoId"",
								   T0.""Line_ID"" AS ""TransacaoLinha"",
								   T0.""Account"" AS ""ContaTransacao"",
								   T1.""AcctName"" AS ""ContaTransacaoNome"",
								   (CASE WHEN T0.""Credit"">0 THEN CASE T2.""CardType"" WHEN 'C' THEN 1 ELSE 2 END ELSE CASE T2.""CardType"" WHEN 'S' THEN 2 ELSE 1 END END)  AS ""TipoMovimento"",
								   T0.""Credit"" AS ""Debito"",
								   T0.""Debit"" AS ""Credito"",
								   T0.""Account"" AS ""Conta"",
								   T1.""AcctName"" AS ""ContaNome"",
								   T0.""ContraAct"" AS ""ContaContraPartida"",
								   (SELECT MAX(""AcctName"") FROM
									( 
										SELECT
										""AcctCode"",
										""AcctName""
									    FROM OACT 
										UNION ALL
										SELECT 
										 ""CardCode"" AS ""AcctCode"",
										 ""CardName"" AS ""AcctName"" 
										FROM OCRD
									 ) PNC
										WHERE PNC.""AcctCode"" = T0.""ContraAct""
								    ) AS ""ContaContraPartidaNome"",
								   T2.""CardCode"" AS ""ParceiroCodigo"",
								   T2.""CardName"" AS ""ParceiroNome"",
								   T2.""CardFName"" AS ""ParceiroFantasia"",
								   (SELECT MIN(CASE WHEN ISNULL(""TaxId4"",'') <> ''  THEN ""TaxId4"" ELSE  ""TaxId0"" END)
										FROM CRD7 
										WHERE
										""CardCode"" = T2.""CardCode"" AND 
										""AddrType"" = 'S' AND 
										(ISNULL(""TaxId0"", '') <> '' OR ISNULL(""TaxId4"", '') <> '')
								   ) AS ""ParceiroCnpjCpf"",
								   T0.""LineMemo"" AS ""ObservacaoDiario"",
								   T0.""TransType"" AS ""TipoDocOrigem"",
								   T0.""CreatedBy"" AS ""DocOrigemId"",
								   T3.""Serial"" AS ""DocOrigemSerial"",
								   T0.""SourceLine"" AS ""DocOrigemParcela"",
								   T0.""TransId"" AS ""TransacaoIdOrigem"",
								   T0.""Line_ID"" AS ""TransacaoOrigemLinha"",
								   T3.""Comments"" AS ""ObservacaoOrigem"",
								   ISNULL(ISNULL(T5.""BoeStatusId"",T4.""BoeStatusId""), 0) AS ""BoletoStatus"",
								   ISNULL(T5.""BoeStatusName"",T4.""BoeStatusName"") AS ""BoletoStatusNome"",
								   ISNULL(T5.""SituationId"", T4.""SituationId"") AS ""BoletoSituacao"",
								   ISNULL(T5.""SituationName"",T4.""SituationName"") AS ""BoletoSituacaoNome"",
								   T5.""PayMethodCode"" AS ""FormaDePagamento"",
                                   ISNULL(T5.""ContratoId"", T4.""ContratoId"") AS ""ContratoId"" ,
								   ISNULL(T5.""ContratoNome"",T4.""ContratoNome"") AS ""ContratoNome"" ,
                                   ISNULL(T0.""BPLId"",0) AS ""FilialId"",
                                   ISNULL(T0.""BPLName"",'Sem Filial') AS ""FilialNome"",	

                                   ISNULL(ISNULL(TC.""Code"",TCP.""Code""),'#') As ""CategoriaFinanceira"",
                                   ISNULL(ISNULL(TC.""Name"",TCP.""Name""),'Sem Categoria Financeira') As ""CategoriaFinanceiraNome"",	

								   ISNULL(ISNULL(PJ.""PrjCode"",PJ2.""PrjCode""),'#') As ""Projeto"",
								   ISNULL(ISNULL(PJ.""PrjName"",PJ2.""PrjName""),'Sem Projeto') As ""ProjetoNome"",
								   ISNULL(ISNULL(FL.""CFWId"",FL2.""CFWId""),0) AS ""ItemFluxoCaixa"",
								   ISNULL(ISNULL(FL.""CFWName"",FL2.""CFWName""),'Sem Item de Fluxo de Caixa') AS ""ItemFluxoCaixaNome"",
								   T0.""ProfitCode"" AS ""CentroDeCusto"",
								   T0.""TaxDate"" As ""DataDocumento""
								  
								FROM 
								  JDT1 T0 INNER JOIN OACT T1 ON T0.""Account""=T1.""AcctCode""
								          INNER JOIN OCRD T2 ON T2.""CardCode"" = T0.""ShortName""  
								          LEFT JOIN ""@IB_CATEG_FIN"" TC ON TC.""Code"" = T2.""U_IB_Categ_Fin""
										  LEFT JOIN OPRJ PJ ON PJ.""PrjCode"" = T0.""Project""
										  LEFT JOIN OCFT CF ON CF.""JDTId"" = T0.""TransId"" AND CF.""JDTLineId""=T0.""Line_ID""  
										  LEFT JOIN OCFW FL ON FL.""CFWId"" = CF.""CFWId"" 

                                          LEFT JOIN ""OACT"" CP ON T0.""ContraAct""=CP.""AcctCode""
								          LEFT JOIN ""@IB_CATEG_FIN"" TCP ON TCP.""Code"" = CP.""U_IB_Categ_Fin""

								 LEFT JOIN
								  (SELECT ""ObjType"",""DocEntry"",""Serial"",""Comments"",""U_IB_ItemFluxo"", ""Project"" FROM ""OINV"" 
									UNION ALL
									SELECT ""ObjType"",""DocEntry"",""Serial"",""Comments"",""U_IB_ItemFluxo"", ""Project"" FROM ""ODPI"" 
									    UNION ALL 
									SELECT ""ObjType"",""DocEntry"",""Serial"",""Comments"", ""U_IB_ItemFluxo"", ""Project"" FROM ""ODPO""
									    UNION ALL
									SELECT ""ObjType"",""DocEntry"",""Serial"",""Comments"",""U_IB_ItemFluxo"", ""Project"" FROM ""OPCH"" ) T3 ON T0.""TransType""=T3.""ObjType"" AND T0.""CreatedBy""=T3.""DocEntry""
								     LEFT JOIN OCFW FL2 ON FL2.""CFWId"" = T3.""U_IB_ItemFluxo""
                                     LEFT JOIN OPRJ PJ2 ON PJ2.""PrjCode"" = T3.""Project""
                                LEFT JOIN
								 ({queryBoleto}) T4 ON T0.""TransType""=T4.""TransType"" AND T0.""CreatedBy""=T4.""CreatedBy"" AND T0.""Line_ID""=T4.""Line_ID""
								   LEFT JOIN
								   (SELECT ISNULL(T1.""BoeId"",T0.""ID"") AS ""BoeId"",
								           ISNULL(T1.""DocType"",T0.""DocType"") AS ""DocType"",
								                ISNULL(T1.""DocEntry"",T0.""DocEntry"") AS ""DocEntry"",
								                ISNULL(T1.""InstallmentId"",T0.""InstallmentID"") AS ""InstallmentID"",
								                ""Status"" AS ""BoeStatusId"",
								                 T3.""Description"" AS ""BoeStatusName"",
								                ""Situation"" AS ""SituationId"",
								                T2.""Description"" AS ""SituationName"",
								                ""DueDate"",
								                ""PayMethodCode"",
                                                TC.""ID"" AS ""ContratoId"",
                                                TC.""Description"" AS ""ContratoNome""

								             FROM ""{_bancoDeDadosAddon.BancoDeDados}""..""IV_IB_BillOfExchange"" T0
								        LEFT JOIN
								             ""{_bancoDeDadosAddon.BancoDeDados}""..""IV_IB_BillOfExchangeInstallment"" T1 ON T0.""ID""=T1.""BoeId""
								          LEFT JOIN
								             ""{_bancoDeDadosAddon.BancoDeDados}""..""IV_IB_BillOfExchangeSituation"" T2 ON T0.""Situation""=T2.""ID""
								          LEFT JOIN
								             ""{_bancoDeDadosAddon.BancoDeDados}""..""IV_IB_BoeStatus"" T3 ON T0.""Status""=T3.""ID""
                                          LEFT JOIN
								             ""{_bancoDeDadosAddon.BancoDeDados}""..""IV_IB_ContractBank"" TC ON TC.""ID""=T0.""ContractBank""

								         WHERE T0.""Status""!=5 -- Cancelado
								             ) T5 ON T0.""TransType""=T5.""DocType"" AND T0.""CreatedBy""=T5.""DocEntry"" AND T0.""SourceLine""=T5.""InstallmentID""              
								                 
								  WHERE T2.""CardType"" IN ('C', 'S') 
                                        #PARAMS_DATA_VENCTO 			
                                  AND T0.""TransType"" #PARAMS_TIPO_DOCUMENTO				    
								 

								UNION ALL    
								--- Valores de Contas a Pagar com previsao de pagamento
								SELECT
								   0 AS ""FlowType"",
								   T4.""TransType"",
								   T4.""CreatedBy"",
								   T4.""BaseRef"",
								   T0.""DueDate"",
								   T4.""TransId"",
								   T4.""Line_ID"",
								   T4.""Account"" AS ""AccountTrans"",
									T5.""AcctName"" AS ""AcctNameTrans"",
									(CASE WHEN T4.""Credit"">0 THEN 2 ELSE 1 END) ""TipoMovimento"",
									T0.""Applied"" AS ""Debit"",
									0 AS ""Credit"",
									T4.""Account"",
									T5.""AcctName"" AS ""AccountName"",
									T4.""ContraAct"",
									(SELECT MAX(""AcctName"") FROM
									( 
										SELECT
										""AcctCode"",
										""AcctName""
									    FROM OACT 
										UNION ALL
										SELECT 
										 ""CardCode"" AS ""AcctCode"",
										 ""CardName"" AS ""AcctName"" 
										FROM OCRD
									 ) PNC
										WHERE PNC.""AcctCode"" = T4.""ContraAct""
								    ) AS ""ContaContraPartidaNome"",
									T0.""CardCode"",
									T3.""CardName"",
									T3.""CardFName"",
									(SELECT MIN(CASE WHEN ISNULL(""TaxId4"",'') <> ''  THEN ""TaxId4"" ELSE  ""TaxId0"" END)
										FROM CRD7 
										WHERE
										""CardCode"" = T0.""CardCode"" AND 
										""AddrType"" = 'S' AND 
										(ISNULL(""TaxId0"", '') <> '' OR ISNULL(""TaxId4"", '') <> '')
								    ) AS ""ParceiroCnpjCpf"",
									T4.""LineMemo"",
									T4.""TransType"" AS ""SrcObjTyp"",
									T4.""CreatedBy"" AS ""SrcObjAbs"",
									T6.""Serial"",
									T4.""SourceLine"" AS ""InstID"",
									T4.""TransId"" AS ""TransIdOrigin"",
									T4.""Line_ID"" ""TransIdOriginLine"",
									T6.""Comments"",
									T0.""BoeStatusId"",
									T0.""BoeStatusName"",
									T0.""SituationId"",
	                                T0.""SituationName"",     
									T0.""PayMethCod"" AS ""PayMethodCode"",
                                    T0.""ContratoId"",
                                    T0.""ContratoNome"",			
									ISNULL(T4.""BPLId"",0) AS ""BPLId"",
                                    ISNULL(T4.""BPLName"",'Sem Filial') AS ""BPLName"",
								    ISNULL(TC.""Code"",'#') As ""CategoriaFinanceira"",
									ISNULL(TC.""Name"",'Sem Categoria Financeira') As ""CategoriaFinanceiraNome"",
									ISNULL(ISNULL(PJ.""PrjCode"",PJ2.""PrjCode""),'#') As ""Projeto"",
									ISNULL(ISNULL(PJ.""PrjName"",PJ2.""PrjName""),'Sem Projeto') As ""ProjetoNome"",
									ISNULL(ISNULL(FL.""CFWId"",FL2.""CFWId""),0) AS ""ItemFluxoCaixa"",
									ISNULL(ISNULL(FL.""CFWName"",FL2.""CFWName""),'Sem Item de Fluxo de Caixa') AS ""ItemFluxoCaixaNome"",
                                 	T4.""ProfitCode"" AS ""CentroDeCusto"",
									T4.""TaxDate"" As ""DataDocumento""
								    FROM ({queryBoleto}) as T0
								         INNER JOIN
								         OCRD T3 ON T0.""CardCode""=T3.""CardCode""
                                         LEFT JOIN ""@IB_CATEG_FIN"" TC ON TC.""Code"" = T3.""U_IB_Categ_Fin""  
								         INNER JOIN
								         JDT1 T4 ON T0.""TransType""=T4.""TransType"" AND T0.""CreatedBy""=T4.""CreatedBy"" AND T0.""Line_ID""=T4.""Line_ID""
                                            LEFT JOIN OPRJ PJ ON PJ.""PrjCode"" = T4.""Project""
											LEFT JOIN OCFT CF ON CF.""JDTId"" = T4.""TransId"" AND CF.""JDTLineId""=T4.""Line_ID""  
											LEFT JOIN OCFW FL ON FL.""CFWId"" = CF.""CFWId"" 
								         INNER JOIN
								         OACT T5 ON T4.""Account""=T5.""AcctCode""
								          LEFT JOIN
								       (SELECT ""ObjType"",""DocEntry"",""Serial"",""Comments"",""U_IB_ItemFluxo"", ""Project"" FROM ""OINV""  
											UNION ALL
											SELECT ""ObjType"",""DocEntry"",""Serial"",""Comments"",""U_IB_ItemFluxo"", ""Project"" FROM ""ODPI""  
											    UNION ALL
											SELECT ""ObjType"",""DocEntry"",""Serial"",""Comments"", ""U_IB_ItemFluxo"", ""Project"" FROM ""ODPO""
											    UNION ALL
											SELECT ""ObjType"",""DocEntry"",""Serial"",""Comments"",""U_IB_ItemFluxo"", ""Project"" FROM ""OPCH"" ) T6 ON T4.""TransType""=T6.""ObjType"" AND T4.""CreatedBy""=T6.""DocEntry""
										  LEFT JOIN OCFW FL2 ON FL2.""CFWId"" = T6.""U_IB_ItemFluxo""
                                          LEFT JOIN OPRJ PJ2 ON PJ2.""PrjCode"" = T6.""Project""
								    WHERE T0.""BoeStatusId""='1'
                                      #PARAMS_DATA_VENCIMENTOTO2 				    
                                     AND T4.""BalDueCred"">0

								    #PARAMS_QUERY_PREVISTO_CARTAO
								    
								  ) AS ""Lancamento""   ";

            // Result column names come from the first branch, so aliases in the second branch such
            // as "FlowType" or "AccountTrans" only fill positions. The first branch reports the
            // ledger credit as Debito and the debit as Credito. ParceiroCnpjCpf takes, among the
            // partner's CRD7 rows with AddrType 'S' that carry either tax id, the minimum of
            // TaxId4 when filled and otherwise TaxId0.
            return strQueryPrevisto;
        }

        /// <summary>
        /// Returns one of two subqueries with the same output columns (TransType, CreatedBy,
        /// Line_ID, ContratoId, ContratoNome, BoeStatusId, BoeStatusName, SituationId,
        /// SituationName, DueDate, CardCode, PayMethCod, Applied). Both forecast templates read
        /// these columns as T4 or T0, so a column change must be made in both variants.
        /// NaoUtilizarFuncionalidadeBoletosSap set to true selects the IV_IB_Pagamento variant, and
        /// false or a null parameter selects the OBOE variant.
        /// </summary>
        private string ObterQueryBoletoPagamento()
        {
            // Reads OBOE slips with BoeStatus 'G' and BoeType 'O' whose OVPM payment is not
            // canceled and has no journal transaction yet (TransId null or 0), summing AppliedSys
            // per document line. Status is the constant 1 'Gerado', so every row passes the
            // forecast's BoeStatusId='1' test.
            var strQueryOld = @"
								SELECT
								        T2.""InvType"" AS ""TransType"",
								        T2.""DocEntry"" AS ""CreatedBy"",
								        T2.""DocLine""  AS ""Line_ID"",
								        CT.""Codigo"" AS ""ContratoId"",
								        CT.""Descricao"" AS ""ContratoNome"",	  
								        1 AS ""BoeStatusId"",
								        'Gerado' AS ""BoeStatusName"", 
								        BC.""BoletoSituacao"" AS ""SituationId"",
								        BS.""Descricao"" AS ""SituationName"",    
							            T0.""DueDate"",    
							            T0.""CardCode"",
										T0.""PayMethCod"",
								        Sum(T2.""AppliedSys"") AS ""Applied""
								        FROM
								        ""OBOE"" T0
										        INNER JOIN
										        OVPM T1 ON T0.""PmntNum""=T1.""DocEntry"" AND T1.""Canceled""='N' AND ISNULL(T1.""TransId"",0)=0
										        INNER JOIN
										        VPM2 T2 ON T1.""DocEntry""=T2.""DocNum""
										        LEFT JOIN ""IV_IB_Pagamento"" BC ON BC.""BoletoId"" = T0.""BoeKey""
										        LEFT JOIN ""IV_IB_ContratoDePagamento"" CT ON CT.""Codigo"" = BC.""CodigoDoContrato""
										        LEFT JOIN ""IV_IB_BoletoSituacao"" BS ON BS.""Id"" = BC.""BoletoSituacao""
										        WHERE T0.""BoeStatus""='G'
										        AND T0.""BoeType""='O'
										        GROUP BY T2.""InvType"",
										        T2.""DocEntry"",
										        T2.""DocLine"",
										        CT.""Codigo"" ,
										        CT.""Descricao"",                                                
										        BC.""BoletoSituacao"",
										        BS.""Descricao"",
										        T0.""DueDate"",
										        T0.""CardCode"",
												T0.""PayMethCod""";

            var parametro = _parametroPagamento;
            // Reads IV_IB_Pagamento rows with StatusId 1 and exposes ParcelaId as Line_ID for the
            // join with the ledger lines. Applied is the sum of TotalAPagar plus the sum of
            // ValorDoDesconto per group: installments of 90 and 45 with discounts of 10 and 5 give
            // 135 + 15 = 150.
            var strQuery = @"
								SELECT
									        T2.""TipoDocumento"" AS ""TransType"",
										    T2.""DocumentoId"" AS ""CreatedBy"",
										    T2.""ParcelaId""  AS ""Line_ID"",
								            CT.""Codigo"" AS ""ContratoId"",
								            CT.""Descricao"" AS ""ContratoNome"",	  
											T0.""StatusId"" AS ""BoeStatusId"",
											'Gerado' AS ""BoeStatusName"", 
									        T0.""BoletoSituacao"" AS ""SituationId"",
											BS.""Descricao"" AS ""SituationName"",   
											T0.""Vencimento"" As ""DueDate"",
											T0.""ParceiroCodigo"" as ""CardCode"",
	                                        T0.""FormaDePagamento"" as ""PayMethCod"",
											(SUM(T2.""TotalAPagar"") + SUM(T2.""ValorDoDesconto"")) AS ""Applied""
											FROM
											   ""IV_IB_Pagamento"" T0
												INNER JOIN ""IV_IB_PagamentoParcela"" T2 ON T2.""PagamentoCodigo"" = T0.""Codigo""
										        LEFT JOIN  ""IV_IB_ContratoDePagamento"" CT ON CT.""Codigo"" = T0.""CodigoDoContrato""
										        LEFT JOIN  ""IV_IB_BoletoSituacao"" BS ON BS.""Id"" = T0.""BoletoSituacao""
											WHERE T0.""StatusId""=1	
											GROUP BY T2.""TipoDocumento"",
														T2.""DocumentoId"",
														T2.""ParcelaId"",
										                CT.""Codigo"" ,
										                CT.""Descricao"",   
														T0.""StatusId"",
														T0.""BoletoSituacao"",
										                BS.""Descricao"",
										                T0.""Vencimento"",
										                T0.""ParceiroCodigo"" ,
	                                                    T0.""FormaDePagamento"" ";
            if (parametro?.NaoUtilizarFuncionalidadeBoletosSap ?? false)
                return strQuery;

            return strQueryOld;
        }

        /// <summary>
        /// Builds the realized template. The first branch takes lines of types 24 and 46 (T0) and
        /// pairs each with every cash-account line (JCsh, accounts flagged Finanse='Y') of the same
        /// transaction on a different account, so the cash account becomes ContaTransacao. The
        /// second branch takes the remaining lines posted on cash accounts whose type passes
        /// #PARAMS_TIPO_DOCUMENTO, reporting the line's credit as Debit. Both skip lines of
        /// canceled ORCT/OVPM documents, and their constant slip columns (status 0, situation -1)
        /// mark them as having no slip.
        /// </summary>
        private string ObterQueryRealizadoSql()
        {
            // In the first branch the partner comes from the line's ShortName when it is a
            // business partner, then from the contra account as a partner, and finally falls back
            // to the raw contra code and that account's name. PnCodigo keeps only the partner
            // code, and the tax-id lookup uses it.
            var strQuery = @"SELECT * FROM (								
								  --- Valor Realizado de documentos Referente
								  SELECT
								    1 AS ""TipoFluxo"",
								    ""TransType"" AS ""TipoDocumento"",
								    ""CreatedBy"" AS ""DocumentoId"",
								    ""BaseRef"" AS ""NumeroDocumento"",
								    ""RefDate"" AS ""Data"",
								    ""TransId"" AS ""TransacaoId"",
								    ""Line_ID"" AS ""TransacaoLinha"",
									""AccountTrans"" AS ""ContaTransacao"",
									""AcctNameTrans"" AS ""ContaTransacaoNome"",
									(CASE WHEN ""Debit"">0 THEN 2 ELSE 1 END)  AS ""TipoMovimento"",
									""Debit"" AS ""Debito"",
									""Credit"" AS ""Credito"",
									""Account"" AS ""Conta"",
									""AccountName"" AS ""ContaNome"",
									""ContraAct"" AS ""ContaContraPartida"",
									(SELECT MAX(PNC.""AcctName"") FROM
									 ( 
										SELECT
										""AcctCode"",
										""AcctName""
									    FROM OACT 
										UNION ALL
										SELECT 
										 ""CardCode"" AS ""AcctCode"",
										 ""CardName"" AS ""AcctName"" 
										FROM OCRD
									 ) PNC
										WHERE PNC.""AcctCode"" = ""ContraAct""
								    ) AS ""ContaContraPartidaNome"",
									""CardCode"" AS ""ParceiroCodigo"",
									""CardName"" AS ""ParceiroNome"",
									""CardFName"" AS ""ParceiroFantasia"",
									(SELECT MIN(CASE WHEN ISNULL(""TaxId4"",'') <> ''  THEN ""TaxId4"" ELSE  ""TaxId0"" END)
										FROM CRD7 
										WHERE
										""CardCode"" = ""PnCodigo"" AND 
										""AddrType"" = 'S' AND 
										(ISNULL(""TaxId0"", '') <> '' OR ISNULL(""TaxId4"", '') <> '')
								    ) AS ""ParceiroCnpjCpf"",
									""LineMemo"" AS ""ObservacaoDiario"",
								    ""SrcObjTyp"" AS ""TipoDocOrigem"",
								    ""SrcObjAbs"" AS ""DocOrigemId"",
								    ""Serial"" AS ""DocOrigemSerial"",
								    ""InstID"" AS ""DocOrigemParcela"",
								    ""TransIdOrigin"" AS ""TransacaoIdOrigem"",
								    ""TransIdOriginLine"" AS ""TransacaoOrigemLinha"",
								    ""Comments"" AS ""ObservacaoOrigem"",
								     0  AS ""BoletoStatus"",
								     'Não Informado' AS ""BoletoStatusNome"",
								     -1  AS ""BoletoSituacao"",
								     'Sem Situação' AS ""BoletoSituacaoNome"",
								     '' AS ""FormaDePagamento"",
									 ""BPLId""  AS ""FilialId"",
                                     ""BPLName""  AS ""FilialNome"",
								     ""CategoriaFinanceira"",
                                     ""CategoriaFinanceiraNome"",
									 ""Projeto"",
									 ""ProjetoNome"",
								     ""ItemFluxoCaixa"",
                                     ""ItemFluxoCaixaNome"",
									 ""CentroDeCusto"",
									 ""DataDocumento""
								FROM
								(SELECT
								    T0.""TransType"",
								    T0.""TransId"",
								    T0.""Line_ID"",
								    ISNULL(T0.""BaseRef"", '') AS ""BaseRef"",
								    T0.""CreatedBy"",
									T0.""Account"" ,
									T1.""AcctName"" AS ""AccountName"",
									T0.""Account"" AS ""ContraAct"",
									ISNULL((CASE WHEN ISNULL(T2.""CardCode"",'') <>'' THEN T2.""CardCode"" ELSE T6.""CardCode"" END), T0.""ContraAct"") AS ""CardCode"",
									ISNULL((CASE WHEN ISNULL(T2.""CardCode"",'') <>'' THEN T2.""CardName"" ELSE T6.""CardName"" END), CP.""AcctName"") AS ""CardName"",
									ISNULL((CASE WHEN ISNULL(T2.""CardCode"",'') <>'' THEN T2.""CardFName"" ELSE T6.""CardFName"" END), CP.""AcctName"") AS ""CardFName"",
									(CASE WHEN ISNULL(T2.""CardCode"",'') <>'' THEN T2.""CardCode"" ELSE T6.""CardCode"" END) AS ""PnCodigo"",
									JCsh.""Account""  AS ""AccountTrans"",
									T7.""AcctName"" AS ""AcctNameTrans"",
									T0.""LineMemo"",
									T0.""RefDate"",
									(CASE
										 WHEN T0.""TransType"" in ('24','46') AND ISNULL(T5.""Debit"",0)=0 AND ISNULL(T5.""Credit"",0)=0 THEN
										  T0.""Debit""
										 WHEN ISNULL(T5.""Debit"",0)=0 AND ISNULL(T5.""Credit"",0)=0 THEN
										  T0.""Credit""
										 WHEN ISNULL(T0.""Debit"",0)>0 AND ISNULL(T5.""Credit"",0)>0 THEN
										  0
										 WHEN T5.""Debit"">0 THEN
										  T5.""Debit""
										 ELSE
										 T0.""Debit""
										 END)  AS ""Debit"",
									(CASE
										 WHEN T0.""TransType"" in ('24','46') AND ISNULL(T5.""Debit"",0)=0 AND ISNULL(T5.""Credit"",0)=0 THEN
										  T0.""Credit""
										 WHEN ISNULL(T5.""Debit"",0)=0 AND ISNULL(T5.""Credit"",0) = 0 THEN
										  T0.""Debit""
										 WHEN ISNULL(T0.""Credit"",0)>0 AND ISNULL(T5.""Debit"",0) > 0 THEN
										  0
										 WHEN T5.""Credit"">0 THEN
										  T5.""Credit""
									   ELSE
									T0.""Credit""
									  END)  AS ""Credit"",
									ISNULL(T0.""BPLId"",0) AS ""BPLId"",
                                    ISNULL(T0.""BPLName"",'Sem Filial') AS ""BPLName"",
                                    ISNULL(ISNULL(TC.""Code"",TCP.""Code""),'#') As ""CategoriaFinanceira"",
                                    ISNULL(ISNULL(TC.""Name"",TCP.""Name""),'Sem Categoria Financeira') As ""CategoriaFinanceiraNome"",	
									ISNULL(ISNULL(PJ.""PrjCode"",PJ2.""PrjCode""),'#') As ""Projeto"",
                                    ISNULL(ISNULL(PJ.""PrjName"",PJ2.""PrjName""),'Sem Projeto') As ""ProjetoNome"",
									ISNULL(ISNULL(FL.""CFWId"",FL2.""CFWId""),0) AS ""ItemFluxoCaixa"",
                                    ISNULL(ISNULL(FL.""CFWName"",FL2.""CFWName""),'Sem Item de Fluxo de Caixa') AS ""ItemFluxoCaixaNome"",
									T4.""ReconNum"",
									T5.""TransId"" AS ""TransIdOrigin"",
									T5.""TransRowId"" AS ""TransIdOriginLine"",
									T5.""SrcObjTyp"",
									T5.""SrcObjAbs"",
									T8.""Serial"",
									T5.""InstID"",
									T8.""Comments"",
									T0.""ProfitCode"" AS ""CentroDeCusto"",
								    NULL As ""DataDocumento""
								FROM JDT1 T0
								  INNER JOIN
								  OACT T1 ON T0.""Account""=T1.""AcctCode""
								  LEFT JOIN
								  OCRD T2 ON T0.""ShortName"" =T2.""CardCode""
                                    LEFT JOIN ""@IB_CATEG_FIN"" TC ON TC.""Code"" = T2.""U_IB_Categ_Fin""
                                    LEFT JOIN OPRJ PJ ON PJ.""PrjCode"" = T0.""Project""
									LEFT JOIN OCFT CF ON CF.""JDTId"" = T0.""TransId"" AND CF.""JDTLineId""=T0.""Line_ID""  
									LEFT JOIN OCFW FL ON FL.""CFWId"" = CF.""CFWId"" 

                                    LEFT JOIN ""OACT"" CP ON T0.""ContraAct""=CP.""AcctCode""
								    LEFT JOIN ""@IB_CATEG_FIN"" TCP ON TCP.""Code"" = CP.""U_IB_Categ_Fin""
									LEFT JOIN ((SELECT  ""DocEntry"", ""Canceled"", ""DocType"", ""ObjType"" FROM ORCT)
											UNION ALL
											(SELECT ""DocEntry"", ""Canceled"", ""DocType"", ""ObjType"" FROM OVPM)) CPR
											ON CPR.""DocEntry"" = T0.""CreatedBy"" AND CPR.""ObjType"" = T0.""TransType"" 
									LEFT JOIN
								  (SELECT
								 T1.""TransId"",
								 T1.""TransRowId"",
								 T1.""ReconNum""
								FROM ""OITR"" T0
								inner join
								""ITR1"" T1 ON T0.""ReconNum""=T1.""ReconNum""
								WHERE T0.""Canceled""!='C'
								 AND T0.""InitObjTyp"" in ('24','46')
								 AND T0.""InitObjTyp"" =T1.""SrcObjTyp""
								 AND T0.""InitObjAbs"" =T1.""SrcObjAbs""
								 ) T4 ON T0.""TransId""=T4.""TransId"" AND T0.""Line_ID""=T4.""TransRowId""
								LEFT JOIN
								(SELECT
								 T1.""TransId"",
								 T1.""TransRowId"",
								 T1.""ReconNum"",
								 (CASE WHEN T2.""DebCred""='D' THEN ISNULL(T1.""ReconSum"",0) ELSE 0 END) AS ""Credit"",
								 (CASE WHEN T2.""DebCred""='C' THEN ISNULL(T1.""ReconSum"",0) ELSE 0 END) AS ""Debit"",
								 T1.""SrcObjTyp"",
								 T1.""SrcObjAbs"",
								 T1.""InstID""
								FROM ""OITR"" T0
								inner join
								""ITR1"" T1 ON T0.""ReconNum""=T1.""ReconNum""
								inner join
								""JDT1"" T2 ON T2.""TransId""=T1.""TransId"" AND T2.""Line_ID""=T1.""TransRowId""
								WHERE T0.""Canceled""!='C'
								 AND T0.""InitObjTyp"" in ('24','46')
								 AND NOT (T0.""InitObjTyp"" =T1.""SrcObjTyp""
								      AND T0.""InitObjAbs"" =T1.""SrcObjAbs"")
								 ) T5 ON T4.""ReconNum""=T5.""ReconNum""
								  INNER JOIN
								(SELECT
								   T1.""TransId"",
								   T1.""Line_ID"",
								   T1.""Account""
								 FROM JDT1 T1
								WHERE T1.""Account"" IN (SELECT ""AcctCode"" FROM ""OACT"" WHERE ""Finanse""='Y')
								  #PARAMS_DATA_LANCTO
								  AND T1.""TransType"" in ('24','46')
								 ) JCsh ON T0.""TransId""=JCsh.""TransId"" AND JCsh.""Account""!=T0.""Account""
								LEFT JOIN
								  OCRD T6 ON T0.""ContraAct"" =T6.""CardCode""
								  INNER JOIN
								  OACT T7 ON JCsh.""Account""=T7.""AcctCode""
								  LEFT JOIN
								  (SELECT ""ObjType"",""DocEntry"",""Serial"",""Comments"",""U_IB_ItemFluxo"", ""Project"" FROM ""OINV"" 
									    UNION ALL
								   SELECT ""ObjType"",""DocEntry"",""Serial"",""Comments"",""U_IB_ItemFluxo"", ""Project"" FROM ""ODPI"" 
									    UNION ALL
								   SELECT ""ObjType"",""DocEntry"",""Serial"",""Comments"", ""U_IB_ItemFluxo"", ""Project"" FROM ""ODPO"" 
									    UNION ALL
								   SELECT ""ObjType"",""DocEntry"",""Serial"",""Comments"",""U_IB_ItemFluxo"", ""Project"" FROM ""OPCH"" ) T8 ON T5.""SrcObjTyp""=T8.""ObjType"" AND T5.""SrcObjAbs""=T8.""DocEntry""
                                   LEFT JOIN OCFW FL2 ON FL2.""CFWId"" = T8.""U_IB_ItemFluxo""
                                   LEFT JOIN OPRJ PJ2 ON PJ2.""PrjCode"" = T8.""Project""
								WHERE T0.""TransType"" IN ('24','46') AND ISNULL(CPR.""Canceled"", 'N') = 'N'
								 
								) Cash
								UNION ALL
								 --- Valor Realizado demais Lancamentos de Caixa
								  SELECT
								    1 AS ""FlowType"",
								    T1.""TransType"" AS ""TransType"",
								    T1.""CreatedBy"",
								    T1.""BaseRef"",
								    T1.""RefDate"",
								    T1.""TransId"",
								    T1.""Line_ID"",
									T1.""Account"" AS ""AccountTrans"",
									T2.""AcctName"" AS ""AcctNameTrans"",
									(CASE WHEN T1.""Credit"">0 THEN 2 ELSE 1 END) ""TipoMovimento"",
									T1.""Credit"" AS ""Debit"",
									T1.""Debit"" AS ""Credit"",
									T1.""Account"" AS ""Account"",
									T2.""AcctName"" AS ""AccountName"",
									T1.""ContraAct"",
								   (SELECT MAX(""AcctName"") FROM
									( 
										SELECT
										""AcctCode"",
										""AcctName""
									    FROM OACT 
										UNION ALL
										SELECT 
										 ""CardCode"" AS ""AcctCode"",
										 ""CardName"" AS ""AcctName"" 
										FROM OCRD
									 ) PNC
										WHERE PNC.""AcctCode"" = T1.""ContraAct""
								    ) AS ""ContaContraPartidaNome"",
									T1.""ContraAct"" AS ""CardCode"",
									(SELECT MAX(PNC.""AcctName"") FROM
									 ( 
										SELECT
										""AcctCode"",
										""AcctName""
									    FROM OACT 
										UNION ALL
										SELECT 
										 ""CardCode"" AS ""AcctCode"",
										 ""CardName"" AS ""AcctName"" 
										FROM OCRD
									 ) PNC
										WHERE PNC.""AcctCode"" = T1.""ContraAct""
								    ) AS ""CardName"",
									'' AS ""CardFName"",
									(SELECT MIN(CASE WHEN ISNULL(""TaxId4"",'') <> ''  THEN ""TaxId4"" ELSE  ""TaxId0"" END)
										FROM CRD7 
										WHERE
										""CardCode"" = T1.""ContraAct""  AND 
										""AddrType"" = 'S' AND 
										(ISNULL(""TaxId0"", '') <> '' OR ISNULL(""TaxId4"", '') <> '')
								    ) AS ""ParceiroCnpjCpf"",
									'' AS ""LineMemo"",
									'' AS ""SrcObjTyp"",
								    0 AS ""SrcObjAbs"",
								    0 AS ""Serial"",
								    0 AS ""InstID"",
								    T1.""TransId"" AS ""TransIdOrigin"",
								    T1.""Line_ID"" AS ""TransIdOriginLine"",
								    '' AS ""Comments"",
								    0 AS ""BoeStatusId"",
								    'Não Informado' AS ""BoeStatusName"",
								    -1 AS ""SituationId"",
								    'Sem Situação' AS ""SituationName"",
								    '' AS ""PayMethodCode"",
									ISNULL(T1.""BPLId"",0) AS ""BPLId"",
                                    ISNULL(T1.""BPLName"",'Sem Filial') AS ""BPLName"",
								    ISNULL(ISNULL(TC.""Code"",TCP.""Code""),'#') As ""CategoriaFinanceira"",
                                    ISNULL(ISNULL(TC.""Name"",TCP.""Name""),'Sem Categoria Financeira') As ""CategoriaFinanceiraNome"",						   
								    ISNULL(PRJ.""PrjCode"",'#') As ""Projeto"",
                                    ISNULL(PRJ.""PrjName"",'Sem Projeto') As ""ProjetoNome"",
									ISNULL(ISNULL(FL.""CFWId"",FL2.""CFWId""),0) AS ""ItemFluxoCaixa"",
									ISNULL(ISNULL(FL.""CFWName"",FL2.""CFWName""),'Sem Item de Fluxo de Caixa') AS ""ItemFluxoCaixaNome"",
									T1.""ProfitCode"" AS ""CentroDeCusto"",
								    NULL As ""DataDocumento""
								FROM ""JDT1"" T1
								LEFT JOIN OPRJ PRJ ON PRJ.""PrjCode"" = T1.""Project""
								 INNER JOIN
								   ""OACT"" T2 ON T1.""Account""=T2.""AcctCode""                                    
								     LEFT JOIN ""@IB_CATEG_FIN"" TC ON TC.""Code"" = T2.""U_IB_Categ_Fin""
									 LEFT JOIN OCFT CF ON CF.""JDTId"" = T1.""TransId"" AND CF.""JDTLineId""=T1.""Line_ID""  
									 LEFT JOIN OCFW FL ON FL.""CFWId"" = CF.""CFWId"" 
									 LEFT JOIN OCFW FL2 ON FL2.""CFWId"" = T2.""U_IB_ItemFluxo""     
                                
                                     LEFT JOIN ""OACT"" CP ON T1.""ContraAct""=CP.""AcctCode""
								     LEFT JOIN ""@IB_CATEG_FIN"" TCP ON TCP.""Code"" = CP.""U_IB_Categ_Fin""
								     LEFT JOIN ((SELECT  ""DocEntry"", ""Canceled"", ""DocType"", ""ObjType"" FROM ORCT)
											UNION ALL
											(SELECT ""DocEntry"", ""Canceled"", ""DocType"", ""ObjType"" FROM OVPM)) CPR
											ON CPR.""DocEntry"" = T1.""CreatedBy"" AND CPR.""ObjType"" = T1.""TransType"" 
                              WHERE		 
							   T1.""Account"" IN (SELECT ""AcctCode"" FROM ""OACT"" WHERE ""Finanse""='Y')
								  AND T1.""TransType"" #PARAMS_TIPO_DOCUMENTO
								  AND ISNULL(CPR.""Canceled"", 'N') = 'N'

                                  #PARAMS_DATA_LANCTO

								  ) AS ""Lancamento""   ";

            // T4 finds the line's own row in a non-canceled reconciliation started by a type 24 or
            // 46 document, and T5 lists the other rows of that reconciliation with ReconSum placed
            // in Debit for 'C' lines and in Credit for 'D' lines. The Debit CASE takes T0.Debit
            // when nothing was reconciled, 0 when the line has a debit but the other row's amount
            // sits in Credit, and T5.Debit when it is set. A line with debit 100 settling two
            // credit lines of 60 and 40 yields two rows with Debit 60 and 40, Credit 0 and
            // TipoMovimento 2.
            return strQuery;
        }
    }
}
