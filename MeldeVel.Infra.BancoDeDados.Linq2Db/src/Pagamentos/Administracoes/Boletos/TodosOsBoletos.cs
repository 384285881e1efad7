/*
 * Reads outgoing payment slips (boletos) from the OBOE table of the logged-in company's database
 * and, for slips with status paid, fills the payment date from their transactions.
 * DefinirExtrutura maps the Boleto columns and also asks the two transaction repositories to map
 * theirs, so one FluentMappingBuilder holds all three. Each public query opens a connection
 * through the Repositorio base using _empresaLogada.CompanyDb, reads the slips, and then calls
 * PreencherDataDePagamento on the same connection. Long key lists are split into batches so each
 * SQL statement gets a bounded number of IN parameters.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;
using MeldeVel.Dominio.ContextoDaAplicacao;
using MeldeVel.Dominio.Integridade;
using MeldeVel.Dominio.Pagamentos.Administracoes.Boletos;
using MeldeVel.Dominio.Pagamentos.Administracoes.Boletos.Filtros;
using MeldeVel.Dominio.Sbo;
using MeldeVel.Dominio.Sbo.TransacaoBoletos;
using MeldeVel.Infra.BancoDeDados.Linq2Db.BancoDeDados;
using MeldeVel.Infra.BancoDeDados.Linq2Db.Sbo.TransacaoBoletos;
using LinqToDB;
using LinqToDB.Mapping;

namespace MeldeVel.Infra.BancoDeDados.Linq2Db.Pagamentos.Administracoes.Boletos
{
    public class TodosOsBoletos : Repositorio<Boleto>, ITodosOsBoletos
    {
        /// <summary>
        /// Supplies CompanyDb, which picks the database that every query in this class runs
        /// against.
        /// </summary>
        private readonly IEmpresaLogada _empresaLogada;
        /// <summary>
        /// Its MapearEstrutura registers the BOT1 line mapping; PreencherDataDePagamento joins BOT1
        /// lines to slips through BoletoId.
        /// </summary>
        private readonly TodosOsSboTransacaoBoletoLinha _todosOsSboTransacaoBoletoLinha;
        /// <summary>
        /// Its MapearEstrutura registers the OBOT transaction mapping, which carries the status and
        /// posting date read in PreencherDataDePagamento.
        /// </summary>
        private readonly TodosOsSboTransacaoBoleto _todosOsSboTransacaoBoleto;
        /// <summary>
        /// Table name given to the Boleto entity in DefinirExtrutura.
        /// </summary>
        private const string NomeDaTabelaBoleto = "OBOE";

        public TodosOsBoletos(IControleDeTransacao controleDeTransacao,
            IEmpresaLogada empresaLogada,
            TodosOsSboTransacaoBoletoLinha todosOsSboTransacaoBoletoLinha,
            TodosOsSboTransacaoBoleto todosOsSboTransacaoBoleto) : base(controleDeTransacao)
        {
            _empresaLogada = empresaLogada;
            _todosOsSboTransacaoBoletoLinha = todosOsSboTransacaoBoletoLinha;
            _todosOsSboTransacaoBoleto = todosOsSboTransacaoBoleto;
        }

        /// <summary>
        /// Maps Boleto to OBOE with BoeKey as primary key; every Ignore keeps that member out of
        /// generated SQL, so those values stay at their defaults on loaded slips unless code sets
        /// them later. It ends by adding the transaction and transaction-line mappings to the same
        /// builder.
        /// </summary>
        protected override void DefinirExtrutura(FluentMappingBuilder fluentMappingBuilder)
        {
            fluentMappingBuilder.Entity<Boleto>()
                .HasTableName(NomeDaTabelaBoleto)
                .Ignore(c => c.TipoTransfEnum)
                .Ignore(c => c.TipoMeioPagamentoEnum)
                .Ignore(c => c.Parcelas)
                .Ignore(c => c.MeioDePagamento)
                .Ignore(c => c.ListaDeOcorrenciasDoPagamento)
                .Ignore(c => c.BoeStatusEnum)
                .Ignore(c => c.FavorecidoTipoInscricao)
                .Ignore(c => c.FavorecidoInscricao)
                .Ignore(c => c.FavorecidoEnderecoTipoLogradouro)
                .Ignore(c => c.FavorecidoEnderecoLogradouro)
                .Ignore(c => c.FavorecidoEnderecoComplemento)
                .Ignore(c => c.FavorecidoEnderecoNumero)
                .Ignore(c => c.FavorecidoEnderecoBairro)
                .Ignore(c => c.FavorecidoEnderecoCep)
                .Ignore(c => c.FavorecidoEnderecoMunicipio)
                .Ignore(c => c.FavorecidoEnderecoUf)
                .Ignore(c => c.TipoDePagamentoBancoEnum)
                .Ignore(c => c.CodigoDaFilial)
                .Ignore(c => c.TipoDeDocumento)
                .Ignore(c => c.DocumentoId)
                .Ignore(c => c.DescontoPorInstrucao)
                .Ignore(c => c.BoletoEhValido)
                .Ignore(c => c.LogValidacao)
                .Ignore(c => c.BoletoSituacaoEnum)
                .Ignore(c => c.Projeto)
                .Ignore(c => c.TipoContaFornecedor)
                .Ignore(c => c.TipoChavePix)
                .Ignore(c => c.ChavePix)
                .Ignore(c => c.QrCodePix)
                .Ignore(c => c.LinkUrlPix)
                .Ignore(c => c.CodigoBarras)
                .Ignore(c => c.LinhaDigitavel)
                .Ignore(c => c.CodigoDoContrato)
                .Ignore(c => c.NossoNumeroBanco)
                .Ignore(c => c.AutenticacaoPagamento)
                .Ignore(c => c.Observacao)
                .Ignore(c => c.Contrato)
                .Ignore(c => c.TipoMeioPagamento)
                .Ignore(c => c.TipoTransf)
                .Ignore(c => c.CodigoBanco)
                .Ignore(c => c.TipoBoleto)
                .Ignore(c => c.GrupoParceiro)
                .Ignore(c => c.NumeroDoDocumento)
                .Ignore(c => c.DataVencimento)
                .Ignore(c => c.VlDescAntecip1)
                .Ignore(c => c.PrcDescAntecip1)
                .Ignore(c => c.VlDescAntecip2)
                .Ignore(c => c.PrcDescAntecip2)
                .Ignore(c => c.CodigoContaDoForn)
                .Ignore(c => c.NumeroDaConta)
                .Ignore(c => c.NumeroDaAgencia)
                .Ignore(c => c.Finalidade)
                .Ignore(c => c.FormaDePagamentoBanco)
                .Ignore(c => c.SegmentoDoBoleto)
                .Ignore(c => c.CodigoDaReceita)
                .Ignore(c => c.IdentificadorFgts)
                .Ignore(c => c.TipoDePagamentoBanco)
                .Ignore(c => c.ValorPrincipal)
                .Ignore(c => c.ValorDeMulta)
                .Ignore(c => c.ValorDeJuros)
                .Ignore(c => c.DataReferencia)
                .Ignore(c => c.ItemDeFormulario)
                .Ignore(c => c.BeneficiarioDePagamento)
                .Ignore(c => c.CnpjContribuinte)
                .Ignore(c => c.PermitirPagaBoletoMultaJuros)
                .Ignore(c => c.TipoIdentificacaoContribuite)
                .Ignore(c => c.DividaAtivaEtiqueta)
                .Ignore(c => c.NumeroParcelaNotificacao)
                .Ignore(c => c.TotalDesconto)
                .Ignore(c => c.DataLancamento)
                .Ignore(c => c.DataPagamento)
                .Ignore(c => c.ValorOutraEntidade)
                .Ignore(c => c.ProtocoloPagamentoOnline)
                .Ignore(c => c.DataCriacaoPagamento)
                .Ignore(c => c.CentrosDeCusto)
                .Ignore(c => c.IdentificacaoJudicial)
                .Ignore(c => c.ParceiroTemCredito)
                .Ignore(c => c.ParceiroTemCreditoMensagem)
                .Ignore(c => c.NaoValidarCredito)
                .Ignore(c => c.EmailSolicitante)
                .Ignore(c => c.DonoTitular)
                .Ignore(c => c.DonoTitularNome)
                .Ignore(c => c.PermitirRiscoSacado)
                .Ignore(c => c.NumeroDaNota)
                .Ignore(c => c.SerieStr)
                .Ignore(c => c.ContaPagarId)
                .Ignore(c => c.Moeda)
                .Ignore(c => c.TotalMoedaEstrangeira)
                .Ignore(c => c.StatusCombo)
                .Ignore(c => c.SituacaoCombo)
                .Ignore(c => c.TipoContaFornecedorCombo)
                .Ignore(c => c.TipoDePagamentoBancoCombo)
                .Ignore(c => c.TipoMeioPagamentoCombo)
                .Ignore(c => c.TipoTransfCombo)
                .Ignore(c => c.ContratoPagamentoCombo)
                .Ignore(c => c.FilialCombo)
                .Ignore(c => c.TipoChavePixCombo)
                .Ignore(c => c.SegmentosDeBoletoCombo)
                .Ignore(c => c.FormaDePagamentoBancoCombo)
                .Ignore(c => c.ContaFornecedorCombo)
                .Ignore(c => c.LancamentoAgrupadoId)
                .Ignore(c => c.TipoChavePixId)
                .Ignore(c => c.TipoConta)
                .Ignore(c => c.TipoIdentificacaoContribuiteCombo)
                .Ignore(c => c.TipoBoletoCombo)
                .Ignore(c => c.ItemDeFormularioCombo)
                .Ignore(c => c.BancoCombo)
                .Ignore(c => c.Ocorrencia)
                .Ignore(c => c.SituacaoDoBoleto)
                .Ignore(c => c.FavorecidoBanco)
                .Ignore(c => c.FavorecidoAgencia)
                .Ignore(c => c.FavorecidoConta)
                .Ignore(c => c.TxIdPix)
                .Ignore(c => c.ConfiguracaoDeBanco)
                .Ignore(c => c.QuantidadeAssinaturas)
                .Ignore(c => c.DataReferenciaNota)
                .Ignore(c => c.IdentificadorTedJudicial)
                .Ignore(c => c.Operacao)
                .Ignore(c => c.NumeroDaFatura)
                .Property(c => c.BoeKey).HasColumnName("BoeKey").IsPrimaryKey()
                .Property(c => c.BoeNum).HasColumnName("BoeNum")
                .Property(c => c.BoeStatus).HasColumnName("BoeStatus")
                .Property(c => c.BoeType).HasColumnName("BoeType")
                .Property(c => c.DueDate).HasColumnName("DueDate")
                .Property(c => c.PmntDate).HasColumnName("PmntDate")
                .Property(c => c.PmntNum).HasColumnName("PmntNum")
                .Property(c => c.BoeSum).HasColumnName("BoeSum")
                .Property(c => c.BoeSumSC).HasColumnName("BoeSumSC")
                .Property(c => c.CardCode).HasColumnName("CardCode")
                .Property(c => c.CardName).HasColumnName("CardName")
                .Property(c => c.BoeAcct).HasColumnName("BoeAcct")
                .Property(c => c.TotalWords).HasColumnName("TotalWords")
                .Property(c => c.Signature).HasColumnName("Signature")
                .Property(c => c.Address).HasColumnName("Address")
                .Property(c => c.CreateDate).HasColumnName("CreateDate")
                .Property(c => c.TaxDate).HasColumnName("TaxDate")
                .Property(c => c.DataSource).HasColumnName("DataSource")
                .Property(c => c.BPBankCod).HasColumnName("BPBankCod")
                .Property(c => c.BPBankNam).HasColumnName("BPBankNam")
                .Property(c => c.BPBankBrnc).HasColumnName("BPBankBrnc")
                .Property(c => c.BPBankAct).HasColumnName("BPBankAct")
                .Property(c => c.BPBankCtr).HasColumnName("BPBankCtr")
                .Property(c => c.Comments).HasColumnName("Comments")
                .Property(c => c.PayMethCod).HasColumnName("PayMethCod")
                .Property(c => c.PymMethNam).HasColumnName("PymMethNam")
                .Property(c => c.Usuario).HasColumnName("Signature")
                .Property(c => c.NomeDoTerceiro).HasColumnName("Signature")
                .Property(c => c.InscricaoTerceiro).HasColumnName("Signature")
                .Property(c => c.TipoInscricaoTerceiro).HasColumnName("Signature");

            // Without these two calls the builder would describe only OBOE, and the joins in
            // PreencherDataDePagamento would have no mapping for the transaction types.
            _todosOsSboTransacaoBoleto.MapearEstrutura(fluentMappingBuilder);
            _todosOsSboTransacaoBoletoLinha.MapearEstrutura(fluentMappingBuilder);
        }

        /// <summary>
        /// The outgoing slips (OBOE) as DefinirExtrutura maps them; the members it ignores are not
        /// read here (the payment date is filled afterwards by PreencherDataDePagamento).
        /// </summary>
        private IQueryable<Boleto> ObterQueryBoleto(DataConnection db) => ObterTabela(db);

        /// <summary>
        /// Public entry point that lets a caller holding a FluentMappingBuilder add this class's
        /// mappings, including the two transaction mappings.
        /// </summary>
        public void MapearEstrutura(FluentMappingBuilder fluentMappingBuilder)
        {
            DefinirExtrutura(fluentMappingBuilder);
        }

        /// <summary>
        /// Returns every slip matching all filters combined with AND; with no filters, or only
        /// filters that yield no expression, the combined expression is null and the whole table is
        /// read.
        /// </summary>
        public List<Boleto> ObterBoletosPor(params IFiltroBoleto[] filtros)
        {
            // The expression is built once, outside the database call, and is then translated to
            // SQL by the Where below.
            var todosOsFiltros = ObterExpressaoDeFiltro(filtros);
            return ExecutarComBancoETabela(_empresaLogada.CompanyDb, (db, tabela) =>
            {
                var baseQuery = ObterQueryBoleto(db);
                var boletos = todosOsFiltros == null
                    ? baseQuery.ToList()
                    : baseQuery.Where(todosOsFiltros).ToList();
                
                // Runs on the same connection before it is released, so the follow-up transaction
                // queries share it.
                PreencherDataDePagamento(db, boletos);
                return boletos;
            });
        }

        /// <summary>
        /// Sets DataPagamento only on slips whose BoeStatusEnum is Pago; the list is changed in
        /// place and nothing is returned.
        /// </summary>
        private void PreencherDataDePagamento(DataConnection db, List<Boleto> boletos)
        {
            // Leaves early when no slip is paid, so no transaction mapping or query work happens.
            // Otherwise both transaction mappings are built into this connection's MappingSchema
            // before the BOT1 and OBOT tables are queried.
            if (!boletos.Where(x => x.BoeStatusEnum == BoletoStatus.Pago).ToList().Any()) return;
            { var fmb = new FluentMappingBuilder(db.MappingSchema); _todosOsSboTransacaoBoleto.MapearEstrutura(fmb); fmb.Build(); }
            { var fmb = new FluentMappingBuilder(db.MappingSchema); _todosOsSboTransacaoBoletoLinha.MapearEstrutura(fmb); fmb.Build(); }
            // Only paid slips' keys go into the IN lists of the paged queries below.
            var boletoIds = boletos
                .Where(b => b.BoeStatusEnum == BoletoStatus.Pago)
                .Select(x => x.BoeKey)
                .ToList();

            // TableName fixes the physical tables for the join regardless of the entity's mapped
            // name.
            var tabelaTransacaoBoletoLinha = ObterTabela<SboTransacaoBoletoLinha>(db).TableName("BOT1");
            var tabelaTransacao = ObterTabela<SboTransacaoBoleto>(db).TableName("OBOT");
            
            // Joins each transaction line to its transaction by TransacaoId, so each row pairs a
            // slip (BoletoId from the line) with that transaction's status and dates.
            var join = tabelaTransacaoBoletoLinha.InnerJoin(
                tabelaTransacao,
                (transacaoBoletoLinha, transacao) =>
                    transacaoBoletoLinha.TransacaoId == transacao.TransacaoId,
                (transacaoBoletoLinha, transacao) => new
                {
                    transacaoBoletoLinha,
                    transacao
                });
            
            // Reuses SboTransacaoBoleto as the result shape, copying BoletoId from the line side
            // so the rows can be matched back to slips.
            var transacaoQuery = join.Select(transacao => new SboTransacaoBoleto
            {
                DataLancamento = transacao.transacao.DataLancamento,
                DataTransacao = transacao.transacao.DataTransacao,
                Status = transacao.transacao.Status,
                TransacaoId = transacao.transacao.TransacaoId,
                TransacaoLcmId = transacao.transacao.TransacaoLcmId,
                BoletoId = transacao.transacaoBoletoLinha.BoletoId
            });
            
            // Caps how many keys go into one IN list. For example, 7000 paid slips yield three
            // queries covering 3000, 3000 and 1000 keys.
            const int maxParamters = 3000;
            int skipCount = 0;
            List<SboTransacaoBoleto> transacaoLista = new List<SboTransacaoBoleto>();
            
            while (skipCount < boletoIds.Count)
            {
                // Takes the next block of up to maxParamters keys; adding the block's real size to
                // skipCount makes the loop end after the last partial block.
                var paginar = boletoIds.Skip(skipCount).Take(maxParamters).ToList();
                var transacaoListSegment = transacaoQuery
                    .Where(t => paginar.Contains(t.BoletoId))
                    .ToList();
                transacaoLista.AddRange(transacaoListSegment);
                skipCount += paginar.Count;
            }
            
            // For each paid slip, only the transaction with the highest TransacaoId among that
            // slip's rows is considered, and its posting date is used only if its Status is "P".
            // If the latest transaction has another status, DataPagamento is left unset even when
            // an earlier transaction was "P".
            boletos.Where(b => b.BoeStatusEnum == BoletoStatus.Pago)
                .ToList()
                .ForEach(b =>
                {
                    // Max is evaluated only after x.BoletoId == b.BoeKey has matched, because &&
                    // short-circuits, so the filtered sequence always has at least one element and
                    // Max cannot throw on an empty sequence.
                    var transacaoPaga = transacaoLista.FirstOrDefault(x =>
                        x.BoletoId == b.BoeKey && x.TransacaoId ==
                        transacaoLista.Where(t => t.BoletoId == b.BoeKey).Max(t => t.TransacaoId) && x.Status == "P");
                    // Paid slips with no joined transaction keep whatever DataPagamento they
                    // already had.
                    if (transacaoPaga != null) b.DataPagamento = transacaoPaga.DataLancamento;
                });
        }

        /// <summary>
        /// Folds the filters left to right with CombinarComAClausulaAnd and skips any filter whose
        /// expression is null. It returns null for an empty array or when every filter yields null,
        /// and ObterBoletosPor treats null as no filter at all.
        /// </summary>
        private static Expression<Func<Boleto, bool>> ObterExpressaoDeFiltro(params IFiltroBoleto[] filtros)
        {
            Expression<Func<Boleto, bool>> filtroCompleto = null;
            foreach (var filtro in filtros)
            {
                var expressaoDoFiltro = filtro.ObterExpressaoLambdaParaFiltro();
                if (expressaoDoFiltro != null)
                    filtroCompleto = filtroCompleto == null
                        ? expressaoDoFiltro
                        : filtroCompleto.CombinarComAClausulaAnd(expressaoDoFiltro);
            }

            return filtroCompleto;
        }

        /// <summary>
        /// Returns the slip with that key, or null when none exists; the payment date is filled
        /// when the slip is paid.
        /// </summary>
        public Boleto ObterPor(int boeKey)
        {
            return ExecutarComBancoETabela(_empresaLogada.CompanyDb, (db, tabela) =>
            {
                var baseQuery = ObterQueryBoleto(db);
                var boleto = baseQuery.FirstOrDefault(b => b.BoeKey == boeKey);
                // When nothing was found, a new Boleto is passed instead of null, because the
                // Where lambdas in PreencherDataDePagamento read BoeStatusEnum on every element
                // and would fail on a null entry.
                PreencherDataDePagamento(db, new List<Boleto>() {boleto ?? new Boleto()});

                return boleto;
            });
        }

        /// <summary>
        /// Loads the slips whose keys are in the list, in one query for up to 2000 keys, or in
        /// batches of 2000 when there are more.
        /// </summary>
        public List<Boleto> ObterPor(List<int> boletoIds)
        {
            // Exactly 2000 keys still take the single-query path. For example, 4500 keys give
            // three calls covering 2000, 2000 and 500 keys, and their results are concatenated in
            // batch order.
            if (boletoIds.Count > 2000)
            {
                var multiplasQuerys = new List<Boleto>();
                int skipCount = 0;
                while (skipCount < boletoIds.Count)
                {
                    var boletosComPaginacao = boletoIds.Skip(skipCount).Take(2000).ToList();
                    // Each batch opens its own database call and fills payment dates for its own
                    // slips, so PreencherDataDePagamento only ever sees at most 2000 slips at a
                    // time.
                    multiplasQuerys.AddRange(ExecutarComBancoETabela(_empresaLogada.CompanyDb, (db, tabela) =>
                    {
                        var baseQuery = ObterQueryBoleto(db);
                        var boletos = baseQuery.Where(b => boletosComPaginacao.Contains(b.BoeKey)).ToList();
                        PreencherDataDePagamento(db, boletos);
                        return boletos;
                    }));
                    skipCount += boletosComPaginacao.Count;
                }

                return multiplasQuerys;
            }

            // An empty list reaches here and produces an IN over no values, which returns an empty
            // list.
            return ExecutarComBancoETabela(_empresaLogada.CompanyDb, (db, tabela) =>
            {
                var baseQuery = ObterQueryBoleto(db);
                var boletos = baseQuery.Where(b => boletoIds.Contains(b.BoeKey)).ToList();
                PreencherDataDePagamento(db, boletos);

                return boletos;
            });
        }

        /// <summary>
        /// Finds the slip whose PmntNum equals the argument and returns its BoeKey, or 0 when there
        /// is no such slip.
        /// </summary>
        public int ObterChaveBoleto(int numeroBoleto)
        {
            return Executar(_empresaLogada.CompanyDb, db =>
            {
                var baseBoleto = ObterTabela<Boleto>(db);
                var tabelaAPagar = ObterTabela<SboContasAPagar>(db).TableName("OVPM");
                // The inner join with OVPM on PmntNum = DocEntry means a slip with no matching
                // OVPM row is not found and yields 0, even though it exists in OBOE.
                var query = baseBoleto
                    .InnerJoin(tabelaAPagar,
                        (bol, sboAPagar) => bol.PmntNum == sboAPagar.DocEntry, (boleto, sboAPagar) => new
                            {boleto, sboAPagar})
                    .Where(x => x.boleto.PmntNum == numeroBoleto)
                    .Select(
                        bol =>
                            new Boleto()
                            {
                                BoeKey = bol.boleto.BoeKey
                            }
                    );
                // Projecting to a Boleto that carries only BoeKey keeps the SELECT to that single
                // column; with several matches FirstOrDefault takes whichever row the database
                // returns first.
                return query.FirstOrDefault()?.BoeKey ?? 0;
            });
        }

        /// <summary>
        /// Looks up the slip by its key and returns BoeNum, or 0 when the key is unknown or the
        /// slip has no matching OVPM row through the same PmntNum = DocEntry inner join.
        /// </summary>
        public int ObterNumeroBoleto(int chaveBoleto)
        {
            return Executar(_empresaLogada.CompanyDb, db =>
            {
                var baseBoleto = ObterTabela<Boleto>(db);
                var tabelaAPagar = ObterTabela<SboContasAPagar>(db).TableName("OVPM");
                var query = baseBoleto
                    .InnerJoin(tabelaAPagar,
                        (bol, sboAPagar) => bol.PmntNum == sboAPagar.DocEntry, (boleto, sboAPagar) => new
                            {boleto, sboAPagar})
                    .Where(x => x.boleto.BoeKey == chaveBoleto)
                    .Select(
                        bol =>
                            new Boleto()
                            {
                                BoeKey = bol.boleto.BoeKey,
                                BoeNum = bol.boleto.BoeNum
                            }
                    );
                // A BoeNum of 0 on an existing row cannot be told apart from no match, since both
                // return 0.
                return query.FirstOrDefault()?.BoeNum ?? 0;
            });
        }
    }
}
