/*
 * Creates the table that holds the motive code and text for each return occurrence on Up, and
 * drops it on Down. The rows point to an occurrence only through a nullable integer.
 */
using FluentMigrator;
using static MeldeVel.Infra.BancoDeDados.Linq2Db.BancoDeDados.ExtencoesParaObjetosDoBancoDeDados;
using MeldeVel.Dominio.CobrancaBancaria.CustodiaDeCheques.Retornos;

// ReSharper disable once CheckNamespace
namespace MeldeVel.Infra.BancoDeDados.Linq2Db.EstruturaDoBanco.Cobranca.Migracoes
{
    [Migration(20221122110955, "Criação tabela CustodiaDeChequeRetornoOcorrenciaMotivo")]
    public class _20221122110955_Criacao_Da_Tabela_De_CustodiaDeChequeRetornoOcorrenciaMotivo : Migration
    {
        private readonly string _nomeDaTabela = PrefixoDaCobranca(nameof(CustodiaDeChequeRetornoOcorrenciaMotivo));

        public override void Up() => Create
            .Table(_nomeDaTabela)
            .WithColumn("Codigo").AsInt32().PrimaryKey("PK_" + _nomeDaTabela + "_Id").Identity().NotNullable()
            .WithColumn("OcorrenciaId").AsInt32().Nullable()
            .WithColumn("Motivo").AsAnsiString(60).Nullable()
            .WithColumn("Descricao").AsAnsiString(400).Nullable()
            ;

        public override void Down() => Delete
            .Table(_nomeDaTabela);

    }
}
