/*
 * Repository for CarteiraB1Bank rows in the @SPBZ_IB_CARTEIRA table of the logged company's
 * database. DefinirExtrutura overrides the base Repositorio hook that supplies the column mapping.
 * Queries run through the base Executar and ObterPor helpers, using the database name the logged
 * company supplies. The class also implements the selection-list interface: its ObterPor takes a
 * field name, a search value and optional conditions, turns them into an expression and then
 * queries with it.
 */
using MeldeVel.Dominio.CobrancaBancaria.ProcessosDeMigracao.B1Bank;
using MeldeVel.Dominio.ContextoDaAplicacao;
using MeldeVel.Dominio.Integridade;
using MeldeVel.Infra.BancoDeDados.Linq2Db.BancoDeDados;
using System.Collections.Generic;
using System.Linq;

namespace MeldeVel.Infra.BancoDeDados.Linq2Db.CobrancasBancaria.ProcessosDeMigracao.B1Bank
{
    public class TodosOsCarteiraB1Bank : Repositorio<CarteiraB1Bank>, ITodosOsCarteiraB1Bank, Dominio.Comum.ListaDeSelecao.ITodasListaDeSelecao<CarteiraB1Bank>
    {
        /// <summary>
        /// Supplies CompanyDb, the database name that every query here uses unless ObterPor is
        /// given another one.
        /// </summary>
        private readonly IEmpresaLogada _empresaLogada;
        /// <summary>
        /// The table name is used exactly as written, leading @ included.
        /// </summary>
        private readonly string _nomeDaCarteira = "@SPBZ_IB_CARTEIRA";

        /// <summary>
        /// Transaction control goes to the base Repositorio, and the logged company is kept so the
        /// database can be chosen when each query runs.
        /// </summary>
        public TodosOsCarteiraB1Bank(IControleDeTransacao controleDeTransacao, IEmpresaLogada empresaLogada) : base(controleDeTransacao)
        {
            _empresaLogada = empresaLogada;
        }
        /// <summary>
        /// Maps each CarteiraB1Bank property to its column. Only Id, on column Code, is declared as
        /// the primary key, and Codigo is a separate column, U_CodCart.
        /// </summary>
        protected override void DefinirExtrutura(LinqToDB.Mapping.FluentMappingBuilder fluentMappingBuilder)
        {
            // Tipo and TipoCarteira both map to U_TpCarteira, and ContaContabilDespesas and
            // ContaContabilTaxas both map to U_CtTaxas, so on read each pair receives the same
            // value.
            fluentMappingBuilder
                .Entity<CarteiraB1Bank>()
                    .HasTableName(_nomeDaCarteira)
                    .Property(p => p.Id)
                        .HasColumnName("Code")
                        .IsPrimaryKey()
                    .Property(p => p.Codigo)
                        .HasColumnName("U_CodCart")
                    .Property(p => p.DataCriacao)
                        .HasColumnName("CreateDate")
                    .Property(p => p.Descricao)
                        .HasColumnName("U_DesCart")
                    .Property(p => p.Tipo)
                        .HasColumnName("U_TpCarteira")
                    .Property(p => p.Convenio)
                        .HasColumnName("U_CodCed")
                    .Property(p => p.DiretorioRemessa)
                        .HasColumnName("U_CamRem")
                    .Property(p => p.DiretorioRetorno)
                        .HasColumnName("U_CamRet")
                    .Property(p => p.LayoutRemessa)
                        .HasColumnName("U_TpLayRem")
                    .Property(p => p.LayoutRetorno)
                        .HasColumnName("U_TpLayRet")
                    .Property(p => p.InstrucaoCaixa)
                        .HasColumnName("U_InstCai")
                    .Property(p => p.SeqRemessa)
                        .HasColumnName("U_SeqRem")
                    .Property(p => p.NomeArquivo)
                        .HasColumnName("U_NomArq")
                    .Property(p => p.ComplArquivo)
                        .HasColumnName("U_ForArq")
                    .Property(p => p.FilialId)
                        .HasColumnName("U_BPLID")    
                    .Property(p => p.CodigoBanco)
                        .HasColumnName("U_CodBanco")
                    .Property(p => p.Agencia)
                        .HasColumnName("U_Agencia")
                    .Property(p => p.Conta)
                        .HasColumnName("U_Conta")
                    .Property(p => p.NumeroCarteira)
                        .HasColumnName("U_NumCart")
                    .Property(p => p.BancoGeraNossoNumero)
                        .HasColumnName("U_BcGerNum")
                    .Property(p => p.NossoNumeroIni)
                        .HasColumnName("U_NNumIni")
                    .Property(p => p.NossoNumeroFim)
                        .HasColumnName("U_NNumFin")
                    .Property(p => p.UltimoNossoNumero)
                        .HasColumnName("U_NNumUlt")
                    .Property(p => p.ContaContabilBanco)
                        .HasColumnName("U_CtBanco")
                    .Property(p => p.ContaContabilDespesas)
                        .HasColumnName("U_CtTaxas")
                    .Property(p => p.BaixaNaContaBanco)
                        .HasColumnName("U_FlagTrans")
                    .Property(p => p.ContaContabilBaixa)
                        .HasColumnName("U_CtTrans")
                    .Property(p => p.ContaContabilDesconto)
                        .HasColumnName("U_CtTitDes")
                    .Property(p => p.ContaContabilTaxas)
                        .HasColumnName("U_CtTaxas")
                    .Property(p => p.TipoDataBaixa)
                        .HasColumnName("U_DtBai")
                    .Property(p => p.BancoEmiteBoleto)
                        .HasColumnName("U_BcEmBol")
                    .Property(p => p.Layout)
                        .HasColumnName("U_TamLay")
                    .Property(p => p.SomaTaxa)
                        .HasColumnName("U_Soma_Tax")
                    .Property(p => p.TipoEndereco)
                        .HasColumnName("U_TpEnd")
                    .Property(p => p.TipoCarteira)
                        .HasColumnName("U_TpCarteira")
                    .Property(p => p.PercDesc)
                        .HasColumnName("U_PrDesc")
                    .Property(p => p.PercJuros)
                        .HasColumnName("U_PrJuros")
                    .Property(p => p.PercMulta)
                        .HasColumnName("U_PrMulta")
                    .Property(p => p.ValorDesconto)
                        .HasColumnName("U_VlDesc")
                    .Property(p => p.ValorJuros)
                        .HasColumnName("U_VlJuros")
                    .Property(p => p.ValorMulta)
                        .HasColumnName("U_VlMulta")
                    .Property(p => p.DiasParaJuros)
                        .HasColumnName("U_DiasCobJuros")
                    .Property(p => p.DiasParaMulta)
                        .HasColumnName("U_DiasCobMulta");
        }
        
        /// <summary>
        /// Loads the whole table with no filter. ToList runs the query inside the Executar
        /// callback, while db is the connection Executar passed in. Returning the query without
        /// ToList would defer its execution past that point.
        /// </summary>
        public List<CarteiraB1Bank> ObterTodos()
        {
            return Executar(_empresaLogada.CompanyDb, db =>
            {
                var table = ObterTabela<CarteiraB1Bank>(db);

                return table.ToList();
            });
        }

        /// <summary>
        /// Selection-list search. The base ObterExpressao builds a predicate from the field name,
        /// the value and any conditions, and the base ObterPor runs that predicate against the
        /// chosen database.
        /// </summary>
        public List<CarteiraB1Bank> ObterPor(string campoDePesquisa, string valorParaPesquisa, List<Dominio.Comum.ListaDeSelecao.CondicaoListaDeSelecao> condicaoLista = null, string bancoDeDados = null)
        {
            var expressao = ObterExpressao(campoDePesquisa, valorParaPesquisa, condicaoLista);
            // A null bancoDeDados falls back to the logged company's database, and any non-null
            // name is used as given.
            var databaseName = bancoDeDados ?? _empresaLogada.CompanyDb;

            return ObterPor(databaseName, expressao);
        }
    }   
}
