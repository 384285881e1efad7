/*
 * Adds three nullable columns to AdministracaoDeCreditoRemessaLinha in one Alter.Table chain:
 * boolean NaoIdentificado, SerialDaNf (40 characters) and InscricaoSacado (20 characters). Down
 * drops the same three columns, one Delete expression each.
 */
using FluentMigrator;
using MeldeVel.Infra.BancoDeDados.Linq2Db.BancoDeDados;

namespace MeldeVel.Infra.BancoDeDados.Linq2Db.EstruturaDoBanco.Cobranca.Migracoes
{
    [Migration(20240314133001, "Criação campo [NaoIdentificado, SerialDaNf, InscricaoSacado] na tabela de [AdministracaoDeCreditoRemessaLinha]")]
    public class _20240314133001_Criacao_De_Colunas_Na_Tabela_AdministracaoDeCreditoRemessaLinha : Migration
    {
        private readonly string _nomeDaTabela = ExtencoesParaObjetosDoBancoDeDados.PrefixoDaCobranca("AdministracaoDeCreditoRemessaLinha");


        public override void Up()
        {
            // Each AddColumn continues the same table expression, so all three columns belong to
            // this single migration version. Existing rows receive NULL in each of them.
            Alter
                .Table(_nomeDaTabela)
                .AddColumn("NaoIdentificado")
                .AsBoolean()
                .Nullable()
                .AddColumn("SerialDaNf")
                .AsString(40)
                .Nullable()
                .AddColumn("InscricaoSacado")
                .AsString(20)
                .Nullable();
        }


        public override void Down()
        {
            Delete.Column("SerialDaNf")
                .FromTable(_nomeDaTabela);

            Delete.Column("NaoIdentificado")
                .FromTable(_nomeDaTabela);

            Delete.Column("InscricaoSacado")
                .FromTable(_nomeDaTabela);

        }
    }
}
