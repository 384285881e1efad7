/*
 * Redefines SerieDoCliente on ConvenioAdministracaoDeCredito as a nullable string of at most 20
 * characters.
 */
using FluentMigrator;
using MeldeVel.Infra.BancoDeDados.Linq2Db.BancoDeDados;

namespace MeldeVel.Infra.BancoDeDados.Linq2Db.EstruturaDoBanco.Cobranca.Migracoes
{
    [Migration(20240408150801, "Auteração do Campo [SerieDoCliente] da Tabela [ConvenioAdministracaoDeCredito]")]
    public class _20240408150801_Auteracao_Do_Campo_SerieDoCliente_Na_Tabela_ConvenioAdministracaoDeCredito : Migration
    {
        private readonly string _nomeDaTabela = ExtencoesParaObjetosDoBancoDeDados.PrefixoDaCobranca("ConvenioAdministracaoDeCredito");

        public override void Up()
        {
            // AlterColumn restates the whole column definition, so the type, length and
            // nullability all become exactly these values.
            Alter.Table(_nomeDaTabela)
                    .AlterColumn("SerieDoCliente")
                    .AsString(20)
                    .Nullable();
        }

        public override void Down()
        {
        }
    }
}
