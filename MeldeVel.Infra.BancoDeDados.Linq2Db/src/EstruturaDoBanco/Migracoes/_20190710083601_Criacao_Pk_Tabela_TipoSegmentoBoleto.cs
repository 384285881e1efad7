/*
 * Replaces whatever primary key the prefixed TipoSegmentoDoBoleto table has with one named
 * PK_<table>_Codigo on column Codigo. HANA drops the existing key in one statement without naming
 * it. SQL Server needs each constraint dropped by name, so Up first removes a referencing foreign
 * key and then tries three known key names. Each of those steps is guarded by an
 * INFORMATION_SCHEMA lookup that skips it when the constraint is absent. The shared
 * Create.PrimaryKey runs on both databases only after the old key is gone.
 */
using FluentMigrator;
using MeldeVel.Infra.BancoDeDados.Linq2Db.BancoDeDados;

namespace MeldeVel.Infra.BancoDeDados.Linq2Db.EstruturaDoBanco.Migracoes
{
    [Migration(20190710083601, "Criação da PK na tabela [TipoSegmentoDoBoleto]")]
    public class _20190710083601_Criacao_Pk_Tabela_TipoSegmentoBoleto : Migration
    {
        private readonly string _nomeDaTabela = ExtencoesParaObjetosDoBancoDeDados.PrefixoDeTabela("TipoSegmentoDoBoleto");

        public override void Up()
        {
            // HANA's DROP PRIMARY KEY needs no constraint name, so one statement covers any name
            // the key was created with. The double quotes keep the table name's exact case.
            IfDatabase(ConstantesDoBancoDados.HanaForMigration).Execute.Sql(
            @"ALTER TABLE " + "\"" + _nomeDaTabela + "\"" + "  DROP PRIMARY KEY");

            // This foreign key on the linking table references the key being replaced. SQL Server
            // refuses to drop a primary key while a foreign key depends on it, so this must run
            // first.
            IfDatabase(ConstantesDoBancoDados.SqlServerForMigration).Execute.Sql(
                @"IF EXISTS (SELECT * FROM INFORMATION_SCHEMA.TABLE_CONSTRAINTS WHERE CONSTRAINT_TYPE = 'FOREIGN KEY'
                                                                                        AND TABLE_NAME = 'IV_IB_VinculoDeFormaDePagamentoBancoComMeioDePagamento'
                                                                                        AND TABLE_SCHEMA = 'dbo'
                                                                                        AND CONSTRAINT_NAME = 'FK_VincFormaPagtoBanco_TipoSegmentoDoBoleto')
                                                                                        BEGIN
                                                                                            ALTER TABLE[dbo].[IV_IB_VinculoDeFormaDePagamentoBancoComMeioDePagamento] DROP CONSTRAINT[FK_VincFormaPagtoBanco_TipoSegmentoDoBoleto];
                                                                                        END
                                                                                ");

            // Each of the next three blocks checks one possible name for the old key in schema
            // dbo. Names that aren't found are skipped, so a table created under any one of them
            // is handled.
            IfDatabase(ConstantesDoBancoDados.SqlServerForMigration).Execute.Sql(
               @"IF EXISTS (SELECT * FROM INFORMATION_SCHEMA.TABLE_CONSTRAINTS WHERE CONSTRAINT_TYPE = 'PRIMARY KEY'
                                                                                        AND TABLE_NAME = 'IV_IB_TipoSegmentoDoBoleto'
                                                                                        AND TABLE_SCHEMA = 'dbo'
                                                                                        AND CONSTRAINT_NAME = 'IV_IB_PK_TipoSegmentoDoBoleto')
                                                                                        BEGIN
                                                                                            ALTER TABLE[dbo].[IV_IB_TipoSegmentoDoBoleto] DROP CONSTRAINT[IV_IB_PK_TipoSegmentoDoBoleto];
                                                                                        END
                                                                                ");

            IfDatabase(ConstantesDoBancoDados.SqlServerForMigration).Execute.Sql(
           @"IF EXISTS (SELECT * FROM INFORMATION_SCHEMA.TABLE_CONSTRAINTS WHERE CONSTRAINT_TYPE = 'PRIMARY KEY'
                                                                                        AND TABLE_NAME = 'IV_IB_TipoSegmentoDoBoleto'
                                                                                        AND TABLE_SCHEMA = 'dbo'
                                                                                        AND CONSTRAINT_NAME = 'IV_IB_PK_TipoSegmentoDoBoleto_Codigo')
                                                                                        BEGIN
                                                                                            ALTER TABLE[dbo].[IV_IB_TipoSegmentoDoBoleto] DROP CONSTRAINT[IV_IB_PK_TipoSegmentoDoBoleto_Codigo];
                                                                                        END
                                                                                ");

            // This is the name the Create below produces when the prefixed table name is
            // IV_IB_TipoSegmentoDoBoleto, so a key already carrying the target name is removed
            // before it is recreated.
            IfDatabase(ConstantesDoBancoDados.SqlServerForMigration).Execute.Sql(
          @"IF EXISTS (SELECT * FROM INFORMATION_SCHEMA.TABLE_CONSTRAINTS WHERE CONSTRAINT_TYPE = 'PRIMARY KEY'
                                                                                        AND TABLE_NAME = 'IV_IB_TipoSegmentoDoBoleto'
                                                                                        AND TABLE_SCHEMA = 'dbo'
                                                                                        AND CONSTRAINT_NAME = 'PK_IV_IB_TipoSegmentoDoBoleto_Codigo')
                                                                                        BEGIN
                                                                                            ALTER TABLE[dbo].[IV_IB_TipoSegmentoDoBoleto] DROP CONSTRAINT[PK_IV_IB_TipoSegmentoDoBoleto_Codigo];
                                                                                        END
                                                                                ");

            // For a prefixed table name T, the key is named PK_T_Codigo. Creating it requires
            // every Codigo value to be unique and non-null.
            Create.PrimaryKey("PK_" + _nomeDaTabela + "_Codigo").OnTable(_nomeDaTabela).Column("Codigo");
        }

        public override void Down()
        {
            // Composes the key name exactly as Up does; the two expressions must stay identical
            // for Down to find the key.
            Delete.PrimaryKey("PK_" + _nomeDaTabela + "_Codigo").FromTable(_nomeDaTabela);
        }
    }
}
