/*
 * Redefines the NossoNumero column as a nullable string of at most 50 characters at version
 * 20230606160028.
 */
using FluentMigrator;
using MeldeVel.Infra.BancoDeDados.Linq2Db.BancoDeDados;

namespace MeldeVel.Infra.BancoDeDados.Linq2Db.EstruturaDoBanco.Cobranca.Migracoes
{
    [Migration(20230606160028, "Alteração da Tabela AdministracaoDeCredito")]
    public class _20230606160028_Alteracao_Campo_Na_Tabela_AdministracaoDeCredito : Migration
    {
        /// <summary>
        /// Unlike the other migrations here, this name comes from PrefixoDeTabela rather than
        /// PrefixoDaCobranca.
        /// </summary>
        private readonly string _nomeDaTabela = ExtencoesParaObjetosDoBancoDeDados.PrefixoDeTabela("AdministracaoDeCredito");
        public override void Up()
        {
            // The column takes the full type and nullability stated here, 50 characters with NULL
            // allowed, so both must be given together.
            Alter.Table(_nomeDaTabela)
                .AlterColumn("NossoNumero")
                .AsString(50)
                .Nullable();
        }

        public override void Down()
        {
        }
    }
}
