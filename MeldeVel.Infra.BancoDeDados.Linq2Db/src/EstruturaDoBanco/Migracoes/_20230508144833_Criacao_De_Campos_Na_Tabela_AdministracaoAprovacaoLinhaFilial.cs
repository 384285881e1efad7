/*
 * Adds a nullable decimal column ValorLimitePrevisao to the existing prefixed
 * AdministracaoAprovacaoLinhaFilial table. Down removes the column.
 */
using FluentMigrator;
using MeldeVel.Infra.BancoDeDados.Linq2Db.BancoDeDados;

namespace MeldeVel.Infra.BancoDeDados.Linq2Db.EstruturaDoBanco.Migracoes
{
    [Migration(20230508144833, "Criação da tabela [AdministracaoAprovacaoLinhaFilial]")]
    public class _20230508144833_Criacao_De_Campos_Na_Tabela_AdministracaoAprovacaoLinhaFilial : Migration
    {
        private readonly string _nomeDaTabela = ExtencoesParaObjetosDoBancoDeDados.PrefixoDeTabela("AdministracaoAprovacaoLinhaFilial");

        /// <summary>
        /// Alter.Table adds the column in place. The migration requires the table to exist before
        /// it runs.
        /// </summary>
        public override void Up()
             => Alter.Table(_nomeDaTabela)
                 .AddColumn("ValorLimitePrevisao")
                 .AsDecimal().Nullable();

        public override void Down() => Delete.Column("ValorLimitePrevisao").FromTable(_nomeDaTabela);
    }
}
