using FluentMigrator;
using MeldeVel.Infra.BancoDeDados.Linq2Db.BancoDeDados;

namespace MeldeVel.Infra.BancoDeDados.Linq2Db.EstruturaDoBanco.Cobranca.Migracoes {
    /// <summary>
    /// Classe de migração de banco
    /// Realiza alteração do tipo de uma coluna existente em uma tabela
    /// </summary>
    [Migration(
        20200323152201,
        "Alteração do Tipo do campo [Formato] na Tabela ContratoBancarioLayoutBoleto para SqlServer")]
    public class _20200323152201_Alteracao_de_Campo_na_Tabela_ContratoBancarioLayoutBoleto : Migration {
        /// <summary>
        /// Resolves to the module-prefixed name, so every statement below targets the prefixed
        /// ContratoBancarioLayoutBoleto table.
        /// </summary>
        readonly string _nomeDaTabela =
            ExtencoesParaObjetosDoBancoDeDados.PrefixoDaCobranca("ContratoBancarioLayoutBoleto");

        public override void Up() {
            // The type is changed by dropping and re-adding the column, not by altering it in
            // place. Any value already stored in Formato is discarded. Both steps run only on SQL
            // Server.
            IfDatabase(ConstantesDoBancoDados.SqlServerForMigration)
                .Delete.Column("Formato").FromTable(_nomeDaTabela);
            // The new column is nullable, so existing rows take it with a null value and need no
            // default.
            IfDatabase(ConstantesDoBancoDados.SqlServerForMigration)
                .Alter.Table(_nomeDaTabela)
                .AddColumn("Formato")
                .AsCustom("varbinary(MAX)")
                .Nullable();
        }

        /// <summary>
        /// Rolling back leaves Formato as varbinary(MAX), and the dropped values are not restored.
        /// </summary>
        public override void Down() {
            //NOTA:
            //Esse script não retorna da migração quando rodado porque não pode realizar a perda de dados
            //cobertura com possível falhas no processo.
        }
    }
}
