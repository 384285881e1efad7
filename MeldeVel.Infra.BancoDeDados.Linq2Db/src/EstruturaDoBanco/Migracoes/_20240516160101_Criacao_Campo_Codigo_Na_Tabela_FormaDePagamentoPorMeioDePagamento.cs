using FluentMigrator;
using MeldeVel.Infra.BancoDeDados.Linq2Db.BancoDeDados;

namespace MeldeVel.Infra.BancoDeDados.Linq2Db.EstruturaDoBanco.Migracoes
{
    /// <summary>
    /// Adds the identity column Codigo to the payment-form links (the key TodosOsVinculosDeFormaDePgtoETipoDeMeioDePgto
    /// maps and the link service matches its rows by); _20151005135318 made only FormaDePagamento and TipoDoMeioPagamento.
    /// </summary>
    [Migration(20240516160101, "Criação do Campo [Codigo] na Tabela FormaDePagamentoPorMeioDePagamento")]
    public class _20240516160101_Criacao_Campo_Codigo_Na_Tabela_FormaDePagamentoPorMeioDePagamento : Migration
    {
        private readonly string _nomeDaTabela = ExtencoesParaObjetosDoBancoDeDados.PrefixoDeTabela("FormaDePagamentoPorMeioDePagamento");

        public override void Up()
        {
            Create.Column("Codigo")
                .OnTable(_nomeDaTabela)
                .AsInt32()
                .Identity();
        }

        public override void Down()
        {
            Delete.Column("Codigo").FromTable(_nomeDaTabela);
        }
    }
}
