/*
 * Adds the same pair of nullable 50-character columns, NumeroDaNota and SerieStr, to the prefixed
 * BoletoComplemento table on Up and drops them on Down. A later migration in this folder renames
 * this table to Pagamento.
 */
using FluentMigrator;
using MeldeVel.Infra.BancoDeDados.Linq2Db.BancoDeDados;

namespace MeldeVel.Infra.BancoDeDados.Linq2Db.EstruturaDoBanco.Migracoes
{
    [Migration(20221214145247, "Criação dos Campos [NumeroDaNota e SerieStr] na Tabela BoletoComplemento")]
    public class _20221214145247_Criacao_Campos_Na_Tabela_BoletoComplemento : Migration
    {
        readonly private string _nomeDaTabela = ExtencoesParaObjetosDoBancoDeDados.PrefixoDeTabela("BoletoComplemento");
        public override void Up()
        { 
            Alter.Table(_nomeDaTabela)
               .AddColumn("NumeroDaNota").AsString(50).Nullable();

            Alter.Table(_nomeDaTabela)
               .AddColumn("SerieStr").AsString(50).Nullable();
        }
        public override void Down()
        {
            // Dropping the columns also discards any values written to them after Up.
            Delete.Column("NumeroDaNota").FromTable(_nomeDaTabela);
            Delete.Column("SerieStr").FromTable(_nomeDaTabela);
        }
    }
}
