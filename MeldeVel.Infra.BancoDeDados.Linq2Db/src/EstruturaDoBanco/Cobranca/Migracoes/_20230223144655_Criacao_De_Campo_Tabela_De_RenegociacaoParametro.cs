namespace MeldeVel.Infra.BancoDeDados.Linq2Db.EstruturaDoBanco.Cobranca.Migracoes
{
    using FluentMigrator;

    using static MeldeVel.Infra.BancoDeDados.Linq2Db.BancoDeDados.ExtencoesParaObjetosDoBancoDeDados;

    /// <summary>
    /// Criando o campo de layout de relatorio nos parametros de renegociacao.
    /// </summary>
    [Migration(20230223144655, "Criação do campo [LayoutReletorioId] tabela de [RenegociacaoParametro]")]
    public class _20230223144655_Criacao_De_Campo_Tabela_De_RenegociacaoParametro : Migration
    {
        /// <summary>
        /// Nome da Tabela.
        /// </summary>
        public readonly string _nomeDaTabela = PrefixoDaCobranca("RenegociacaoParametro");

        /// <inheritdoc/>
        public override void Up()
        {
            // The column name keeps the spelling LayoutReletorioId, and any code that reads it
            // must use this exact spelling.
            Alter.Table(_nomeDaTabela)
                .AddColumn("LayoutReletorioId").AsInt32().Nullable();
        }

        /// <inheritdoc/>
        public override void Down()
        {
            // Down drops the layout reference for every renegotiation parameter row.
            Delete.Column("LayoutReletorioId").FromTable(_nomeDaTabela);
        }
    }
}
