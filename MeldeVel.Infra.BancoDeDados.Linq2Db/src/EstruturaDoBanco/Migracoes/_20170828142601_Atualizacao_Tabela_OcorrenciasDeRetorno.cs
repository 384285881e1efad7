/*
 * Fills the Layout column of OcorrenciasDeRetorno from a fixed map of bank code to layout, then
 * makes Layout part of the primary key. Up first drops any existing key, using separate SQL for
 * HANA and SQL Server. It then sets Layout on rows matched by CodigoDoBanco, makes the column NOT
 * NULL and creates a key over Codigo, CodigoDoBanco and Layout. The order matters: the column can
 * only become NOT NULL once rows have a value, and the new key can only be added after the old one
 * is gone.
 */
using System.Collections.Generic;
using MeldeVel.Infra.BancoDeDados.Linq2Db.BancoDeDados;
using FluentMigrator;
using System.Linq;
using static MeldeVel.Infra.BancoDeDados.Linq2Db.BancoDeDados.ConstantesDoBancoDados;

namespace MeldeVel.Infra.BancoDeDados.Linq2Db.EstruturaDoBanco.Migracoes
{
    [Migration(20170828142601, "Atualizacao do Campo Layout da Tabela de OcorrenciasDeRetorno de Pagamento")]
    public class _20170828142601_Atualizacao_Tabela_OcorrenciasDeRetorno : Migration
    {
        public static readonly string NomeDaTabela = ExtencoesParaObjetosDoBancoDeDados.PrefixoDeTabela("OcorrenciasDeRetorno");

        public override void Up()
        {
            IfDatabase(HanaForMigration).Execute.Sql($@"ALTER TABLE ""IV_IB_OcorrenciasDeRetorno""  DROP PRIMARY KEY");
            // On SQL Server each drop is guarded by a lookup in sys.objects. Either constraint
            // name, with or without the _CodigoDoBanco suffix, may therefore be absent without the
            // statement failing.
            IfDatabase(SqlServerForMigration).Execute.Sql($"IF  EXISTS (SELECT * FROM sys.objects WHERE object_id = OBJECT_ID(N'PK_{NomeDaTabela}_CodigoDoBanco') ) ALTER TABLE {NomeDaTabela} DROP CONSTRAINT  PK_{NomeDaTabela}_CodigoDoBanco ");
            IfDatabase(SqlServerForMigration).Execute.Sql($"IF  EXISTS (SELECT * FROM sys.objects WHERE object_id = OBJECT_ID(N'PK_{NomeDaTabela}') ) ALTER TABLE {NomeDaTabela} DROP CONSTRAINT  PK_{NomeDaTabela} ");

            var listaDeLayouts = ObterLayoutsDoBanco().ToList();
            foreach (var par in listaDeLayouts)
            {
                // Each map entry becomes one UPDATE. For example, rows with CodigoDoBanco "041"
                // get Layout "041_FEBRABAN240". Rows whose bank code is not in the map are left as
                // they are.
                Update.Table(NomeDaTabela).Set(new { Layout = par.Value })
                    .Where(new { CodigoDoBanco = par.Key });
            }

            Alter.Column("Layout").OnTable(NomeDaTabela).AsString(50).NotNullable();

            Create.PrimaryKey("PK_" + NomeDaTabela + "_CodigoDoBanco")
                .OnTable(NomeDaTabela)
                .Columns("Codigo", "CodigoDoBanco", "Layout");
        }

        public override void Down()
        {
            IfDatabase(HanaForMigration).Execute.Sql($@"ALTER TABLE ""IV_IB_OcorrenciasDeRetorno""  DROP PRIMARY KEY");
            IfDatabase(SqlServerForMigration).Execute.Sql($"IF  EXISTS (SELECT * FROM sys.objects WHERE object_id = OBJECT_ID(N'PK_{NomeDaTabela}_CodigoDoBanco') ) ALTER TABLE {NomeDaTabela} DROP CONSTRAINT  PK_{NomeDaTabela}_CodigoDoBanco ");
            IfDatabase(SqlServerForMigration).Execute.Sql($"IF  EXISTS (SELECT * FROM sys.objects WHERE object_id = OBJECT_ID(N'PK_{NomeDaTabela}') ) ALTER TABLE {NomeDaTabela} DROP CONSTRAINT  PK_{NomeDaTabela} ");
        }

        private Dictionary<string, string> ObterLayoutsDoBanco()
        {
            return new Dictionary<string, string>()
            {
                {"001", "001_CNAB240"},
                {"033", "033_CNAB240"},
                {"041", "041_FEBRABAN240"},
                {"237", "237_PagFor"},
                {"341", "341_CNAB240"},
                {"399", "399_CNAB240"},
                {"422", "422_CNAB240"},
                {"752", "752_CNAB240"}
            };
        }
    }
}
