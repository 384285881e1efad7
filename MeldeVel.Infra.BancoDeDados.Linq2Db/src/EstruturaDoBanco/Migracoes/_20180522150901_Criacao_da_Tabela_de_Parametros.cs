using FluentMigrator;
using MeldeVel.Infra.BancoDeDados.Linq2Db.BancoDeDados;

namespace MeldeVel.Infra.BancoDeDados.Linq2Db.EstruturaDoBanco.Migracoes
{
    /// <summary>
    /// Criação da Tabela Parâmetros Gerais.
    /// A mesma será responsável por armazenas as configurações e parâmetros gerais do projeto.
    /// </summary>
    [Migration(20180522150901, "Criação da Tabela Parâmetros Gerais")]
    public class _20180522150901_Criacao_da_Tabela_de_Parametros : Migration
    {
        /// <summary>
        /// Creates the general settings table with an identity key and one nullable boolean
        /// setting.
        /// </summary>
        public override void Up()
        {
            Create.Table(_nomeDaTabela)
                .WithColumn("Id").AsInt32().PrimaryKey("PK_"+ _nomeDaTabela +"_Id").Identity()
                .WithColumn("PermitirAlterarDiretorioRemessa").AsBoolean().Nullable();
        }

        public override void Down()
        {
            // Dropping the table loses every stored setting.
            Delete.Table(_nomeDaTabela);
        }

        #region[Atributos]
        /// <summary>
        /// Nome da Tabela Parâmetros Gerais.
        /// </summary>
        private readonly string _nomeDaTabela = ExtencoesParaObjetosDoBancoDeDados.PrefixoDeTabela("Parametro");
        #endregion
    }
}
