/*
 * Adds an integer TipoId column to TemplateEmail whose default is the numeric value of
 * TemplateEmailTipoEnum.Prefixo; Down drops the column.
 */
using FluentMigrator;
using MeldeVel.Dominio.CobrancaBancaria.TemplatesEmail;
using MeldeVel.Infra.BancoDeDados.Linq2Db.BancoDeDados;
using MeldeVel.Infra.Tipos.Extensoes;

namespace MeldeVel.Infra.BancoDeDados.Linq2Db.EstruturaDoBanco.Cobranca.Migracoes
{
    [Migration(20220321121322, "Criação de campo [TipoId] na tabela [TemplateEmail]")]
    public class _20220321121322_Criacao_De_Campo_Na_Tabela_TemplateEmail : Migration
    {
        public readonly string _nomeDaTabela = "TemplateEmail".PrefixoDaCobranca();

        public override void Up()
        {
            // The default is fixed into the schema when this runs, so later renumbering
            // TemplateEmailTipoEnum would not change the default or rows already written.
            Alter.Table(_nomeDaTabela)
                .AddColumn("TipoId")
                .AsInt32()
                .WithDefaultValue(TemplateEmailTipoEnum.Prefixo.To<int>());
        }

        public override void Down()
        {
            Delete.Column("TipoId")
                .FromTable(_nomeDaTabela);
        }
    }
}
