/*
 * Adds five DDA-related settings columns to the ContratoDePagamento table, and Down removes them
 * again. Up first asks the container for the connection type. That lets the two boolean columns
 * get a false default written in the form the current engine accepts.
 */
using FluentMigrator;
using static MeldeVel.Infra.BancoDeDados.Linq2Db.BancoDeDados.ExtencoesParaObjetosDoBancoDeDados;

namespace MeldeVel.Infra.BancoDeDados.Linq2Db.EstruturaDoBanco.Migracoes
{
    [Migration(20210223174756, "Criação do Campos [DiretorioPadraoDeDda, FiltroParaArquivoDeDda, NumeroDiasParaVinculoDda, UtilizarServicoAutomatizacaoDda, VinculoAutomaticoServicoDda] na Tabela ContratoDePagamento")]
    public class _20210223174756_Criacao_de_Campo_na_Tabela_ContratoDePagamento : Migration
    {
        /// <summary>
        /// Both Up and Down read the table name built by PrefixoDeTabela, so the two always address
        /// the same table.
        /// </summary>
        private readonly string _nomeDaTabela = PrefixoDeTabela("ContratoDePagamento");

        public override void Up()
        {
            // Resolved on each Up call through DefaultKernelBaseForDb, with this migration passed
            // in.
            var tipoDeConexaoComBanco = DefaultKernelBaseForDb.Resolve<Dominio.ContextoDaAplicacao.ITiposDeConexaoComBancoDeDados>(this);
            // HANA gets the literal keyword false through RawSql.Insert, which FluentMigrator
            // writes unquoted. Other engines get the integer 0, which a SQL Server bit column
            // reads as false.
            var valorBooleanoFalso = tipoDeConexaoComBanco.EhHana ? RawSql.Insert("false") : (object)0;

            Create.Column("DiretorioPadraoDeDda").OnTable(_nomeDaTabela).AsString(500).Nullable();
            Create.Column("FiltroParaArquivoDeDda").OnTable(_nomeDaTabela).AsString(50).Nullable();
            // Inserts that omit this column get 3 through the default.
            Create.Column("NumeroDiasParaVinculoDda").OnTable(_nomeDaTabela).AsInt32().WithDefaultValue(3);
            Create.Column("UtilizarServicoAutomatizacaoDda").OnTable(_nomeDaTabela).AsBoolean().WithDefaultValue(valorBooleanoFalso);
            Create.Column("VinculoAutomaticoServicoDda").OnTable(_nomeDaTabela).AsBoolean().WithDefaultValue(valorBooleanoFalso);
        }

        public override void Down()
        {
            Delete.Column("DiretorioPadraoDeDda").FromTable(_nomeDaTabela);
            Delete.Column("FiltroParaArquivoDeDda").FromTable(_nomeDaTabela);
            Delete.Column("NumeroDiasParaVinculoDda").FromTable(_nomeDaTabela);
            Delete.Column("UtilizarServicoAutomatizacaoDda").FromTable(_nomeDaTabela);
            Delete.Column("VinculoAutomaticoServicoDda").FromTable(_nomeDaTabela);
        }
    }
}
