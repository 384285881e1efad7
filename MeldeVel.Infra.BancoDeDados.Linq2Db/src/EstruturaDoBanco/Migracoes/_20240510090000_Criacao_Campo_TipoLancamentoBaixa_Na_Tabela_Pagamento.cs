using FluentMigrator;

namespace MeldeVel.Infra.BancoDeDados.Linq2Db.EstruturaDoBanco.Migracoes
{
    /// <summary>
    /// Adds the nullable column Pagamento.TipoLancamentoBaixa (mapped on the entity; the payment return writes how
    /// the settlement was posted, a TipoLancamentoPagamentoEnum description).
    /// </summary>
    [Migration(20240510090000, "Criação do Campo [TipoLancamentoBaixa] na Tabela Pagamento")]
    public class _20240510090000_Criacao_Campo_TipoLancamentoBaixa_Na_Tabela_Pagamento : Migration
    {
        private readonly string _nomeDaTabela = BancoDeDados.ExtencoesParaObjetosDoBancoDeDados.PrefixoDeTabela("Pagamento");

        public override void Up()
        {
            Create
                .Column("TipoLancamentoBaixa")
                .OnTable(_nomeDaTabela)
                .AsString(100)
                .Nullable();
        }

        public override void Down()
        {
            Delete
                .Column("TipoLancamentoBaixa")
                .FromTable(_nomeDaTabela);
        }
    }
}
