/*
 * Adds a nullable decimal column ValorLimiteOrdem to the existing prefixed
 * AdministracaoAprovacaoLinhaFilial table. Down removes the column again.
 */
using FluentMigrator;
using MeldeVel.Infra.BancoDeDados.Linq2Db.BancoDeDados;

namespace MeldeVel.Infra.BancoDeDados.Linq2Db.EstruturaDoBanco.Migracoes
{
    [Migration(20230526161821, "Criação da tabela [AdministracaoAprovacaoLinhaFilial]")]
    public class _20230526161821_Criacao_De_Campos_Na_Tabela_AdministracaoAprovacaoLinhaFilial : Migration
    {
        private readonly string _nomeDaTabela = ExtencoesParaObjetosDoBancoDeDados.PrefixoDeTabela("AdministracaoAprovacaoLinhaFilial");

        public override void Up()
             => Alter.Table(_nomeDaTabela)
                 .AddColumn("ValorLimiteOrdem")
                 .AsDecimal().Nullable();

        public override void Down() => Delete.Column("ValorLimiteOrdem").FromTable(_nomeDaTabela);
    }
}
