/*
 * Defines a schema migration that creates a line-level table of statement entries, each holding a
 * ProcessamentoId plus bank, account, accounting and reconciliation fields, and drops it on
 * rollback. Its version is higher than the ExtratoProcessamento migration's, so FluentMigrator
 * creates this table after that one and, when rolling back, removes it first. Only Id and
 * ProcessamentoId are NOT NULL, and the migration declares no foreign key or index on
 * ProcessamentoId.
 */
using FluentMigrator;
using MeldeVel.Infra.BancoDeDados.Linq2Db.BancoDeDados;

namespace MeldeVel.Infra.BancoDeDados.Linq2Db.EstruturaDoBanco.Migracoes
{
    /// <summary>
    /// The version number sets this migration's place in the ascending order FluentMigrator
    /// follows, and changing it would make an already applied migration look pending.
    /// </summary>
    [Migration(20180215154501, "Criação da Tabela ExtratoProcessamentoLinha")]
    public class _20180215154501_Criacao_da_Tabela_ExtratoProcessamentoLinha : Migration
    {
        /// <summary>
        /// The table name is the literal passed through PrefixoDeTabela, held readonly and shared
        /// by Up and Down so that both act on the same table.
        /// </summary>
        private readonly string _nomeDaTabela = "ExtratoProcessamentoLinha".PrefixoDeTabela();

        public override void Up()
        {
            // ProcessamentoId is the only data column left without Nullable, so each insert must
            // supply it. Text columns cap their values at the given lengths: for example,
            // Historico holds at most 240 characters and Convenio at most 20. ValorLancamento
            // calls AsDecimal with no precision or scale, so the database provider's default
            // decimal type applies.
            Create.Table(_nomeDaTabela)
                .WithColumn("Id")
                    .AsInt32()
                    .PrimaryKey("PK_" + _nomeDaTabela)
                    .Identity()
                .WithColumn("ProcessamentoId")
                    .AsInt32()
                .WithColumn("CodigoDaFilial")
                    .AsInt32()
                    .Nullable()
                .WithColumn("Convenio")
                    .AsString(20)
                    .Nullable()
                .WithColumn("DataContabil")
                    .AsDateTime()
                    .Nullable()
                .WithColumn("DataLancamento")
                    .AsDateTime()
                    .Nullable()
                .WithColumn("Banco")
                    .AsString(10)
                    .Nullable()
                .WithColumn("Agencia")
                    .AsString(10)
                    .Nullable()
                .WithColumn("Conta")
                    .AsString(20)
                    .Nullable()
                .WithColumn("TipoDeInscricao")
                    .AsInt32()
                    .Nullable()
                .WithColumn("NumeroDaInscricao")
                    .AsString(20)
                    .Nullable()
                .WithColumn("Documento")
                    .AsString(50)
                    .Nullable()
                .WithColumn("NumeroLancamento")
                    .AsString(20)
                    .Nullable()
                .WithColumn("Categoria")
                    .AsString(200)
                    .Nullable()
                .WithColumn("Historico")
                    .AsString(240)
                    .Nullable()
                .WithColumn("Ocorrencia")
                    .AsString(100)
                    .Nullable()
                .WithColumn("ValorLancamento")
                    .AsDecimal()
                    .Nullable()
                .WithColumn("BancoOrigem")
                    .AsString(10)
                    .Nullable()
                .WithColumn("AgenciaOrigem")
                    .AsString(10)
                    .Nullable()
                .WithColumn("ContaOrigem")
                    .AsString(20)
                    .Nullable()
                .WithColumn("TipoDeOperacao")
                    .AsInt32()
                    .Nullable()
                .WithColumn("TipoDeLancamento")
                    .AsInt32()
                    .Nullable()
                .WithColumn("ContaContabil")
                    .AsString(30)
                    .Nullable()
                .WithColumn("OrigemDaContraPartida")
                    .AsInt32()
                    .Nullable()
                .WithColumn("ContaContabilContraPartida")
                    .AsString(30)
                    .Nullable()
                .WithColumn("CriterioDaConciliacao")
                    .AsInt32()
                    .Nullable()
                .WithColumn("CodigoDoExtratoNoSap")
                    .AsInt32()
                    .Nullable()
                .WithColumn("Conciliado")
                    .AsBoolean()
                    .Nullable()
                .WithColumn("TransacaoId")
                    .AsInt32()
                    .Nullable()
                .WithColumn("LinhaId")
                    .AsInt32()
                    .Nullable()
                .WithColumn("PreLancamento")
                    .AsInt32()
                    .Nullable()
                .WithColumn("ConciliacaoId")
                    .AsInt32()
                    .Nullable();
        }

        /// <summary>
        /// Rolling back runs this Down before the ExtratoProcessamento migration's Down, because
        /// this migration's version is higher.
        /// </summary>
        public override void Down()
        {
            // The table is dropped together with all its line rows, and no other table is touched.
            Delete.Table(_nomeDaTabela);
        }
    }
}
