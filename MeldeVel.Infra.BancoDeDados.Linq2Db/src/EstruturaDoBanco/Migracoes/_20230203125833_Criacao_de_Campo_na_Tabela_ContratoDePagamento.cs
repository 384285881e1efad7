/*
 * Adds a nullable boolean column IdentificarParceiroPorCnpjRaizVinculoAutomaticoDda to
 * ContratoDePagamento, with a false default written in the form the connected engine accepts. Down
 * drops the column.
 */
using FluentMigrator;
using MeldeVel.Infra.BancoDeDados.Linq2Db.BancoDeDados;

namespace MeldeVel.Infra.BancoDeDados.Linq2Db.EstruturaDoBanco.Migracoes
{
    [Migration(20230203125833, "Criação do Campo [IdentificarParceiroPorCnpjRaizVinculoAutomaticoDda] na Tabela ContratoDePagamento")]
    public class _20230203125833_Criacao_de_Campo_na_Tabela_ContratoDePagamento : Migration
    {
        public override void Up()
        {
            var _tiposDeConexao = this.Resolve<Dominio.ContextoDaAplicacao.ITiposDeConexaoComBancoDeDados>();
            // When EhHana is true, the default is emitted unquoted as the SQL literal false
            // through RawSql.Insert; otherwise it is the number 0. The object cast gives both
            // branches one type.
            var _bool = _tiposDeConexao.EhHana ? RawSql.Insert("false") : (object)0;
            
            Create.Column("IdentificarParceiroPorCnpjRaizVinculoAutomaticoDda")
                .OnTable(_nomeDaTabela)
                .AsBoolean()
                .Nullable()
                .WithDefaultValue(_bool);
            
        }

        public override void Down()
        {
            Delete.Column("IdentificarParceiroPorCnpjRaizVinculoAutomaticoDda").FromTable(_nomeDaTabela);
        }
        
        /// <summary>
        /// Field initializers run before any method is called, so declaring this after Up and Down
        /// still leaves it set when they run.
        /// </summary>
        private readonly string _nomeDaTabela = "ContratoDePagamento".PrefixoDeTabela();
    }
}
