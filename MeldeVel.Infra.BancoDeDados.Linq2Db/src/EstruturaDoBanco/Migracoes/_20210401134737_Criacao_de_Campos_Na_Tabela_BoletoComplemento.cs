/*
 * Adds the nullable integer column TipoIdentificacaoContribuite to BoletoComplemento through
 * Alter.Table, and Down drops it again.
 */
using FluentMigrator;
using static MeldeVel.Infra.BancoDeDados.Linq2Db.BancoDeDados.ExtencoesParaObjetosDoBancoDeDados;

namespace MeldeVel.Infra.BancoDeDados.Linq2Db.EstruturaDoBanco.Migracoes
{
    [Migration(20210401134737, "Criação de cmpos [TipoIdentificacaoContribuite] na Tabela  [BoletoComplemento] para Pagamento")]
    public class _20210401134737_Criacao_de_Campos_na_Tabela_BoletoComplemento : Migration
    {
        private readonly string _nomeDaTabelaBoletoComplemento = PrefixoDeTabela("BoletoComplemento");

        public override void Up()
        {
            // Being nullable, the column simply holds NULL in existing rows, so it needs no
            // default on any engine.
            Alter.Table(_nomeDaTabelaBoletoComplemento).AddColumn("TipoIdentificacaoContribuite").AsInt32().Nullable();
        }

        public override void Down()
        {
            // Reads the same field as Up, so the drop hits the same table.
            Delete.Column("TipoIdentificacaoContribuite").FromTable(_nomeDaTabelaBoletoComplemento);
        }
    }
}
