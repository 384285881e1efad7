/*
 * Adds SerialDaNf (40 characters), InscricaoSacado (20 characters) and the boolean
 * NaoIdentificado, all nullable, to ArquivosAdministracaoDeCredito. These are the same three
 * fields with the same sizes that migration 20240314133001 gave the remittance-line table. Down
 * deletes each of the three.
 */
using FluentMigrator;
using MeldeVel.Infra.BancoDeDados.Linq2Db.BancoDeDados;

namespace MeldeVel.Infra.BancoDeDados.Linq2Db.EstruturaDoBanco.Cobranca.Migracoes
{
    [Migration(20240314133201, "Criação campo [SerialDaNf,InscricaoSacado,NaoIdentificado] na tabela de [ArquivosAdministracaoDeCredito]")]
    public class _20240314133201_Criacao_Coluna_SerialDaNf_Na_Tabela_ArquivosAdministracaoDeCredito : Migration
    {
        private readonly string _nomeDaTabela = ExtencoesParaObjetosDoBancoDeDados.PrefixoDaCobranca("ArquivosAdministracaoDeCredito");

        public override void Up()
        {
            // Because the columns are nullable, the ALTER succeeds on a table that already holds
            // rows and needs no default value.
            Alter
                .Table(_nomeDaTabela)
                .AddColumn("SerialDaNf")
                .AsString(40)
                .Nullable()
            .AddColumn("InscricaoSacado")
                .AsString(20)
                .Nullable()
            .AddColumn("NaoIdentificado")
                .AsBoolean()
                .Nullable();

        }

        public override void Down()
        {
            Delete.Column("SerialDaNf").FromTable(_nomeDaTabela);
            Delete.Column("InscricaoSacado").FromTable(_nomeDaTabela);
            Delete.Column("NaoIdentificado").FromTable(_nomeDaTabela);
        }
    }
}
