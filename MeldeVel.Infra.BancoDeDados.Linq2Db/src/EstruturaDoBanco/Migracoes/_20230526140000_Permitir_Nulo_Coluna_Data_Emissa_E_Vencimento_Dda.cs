/*
 * Changes EmissaoTitulo and VencimentoTitulo in the table named by PrefixoDaCobranca("DDA") so
 * they accept null while staying DateTime. Down is empty, so a rollback keeps both columns
 * nullable.
 */
using FluentMigrator;
using MeldeVel.Infra.BancoDeDados.Linq2Db.BancoDeDados;

namespace MeldeVel.Infra.BancoDeDados.Linq2Db.EstruturaDoBanco.Migracoes
{
    [Migration(20230526140000, "Permitir coluna de data de emissao receber valores nulos")]
    public class _20230526140000_Permitir_Nulo_Coluna_Data_Emissa_E_Vencimento_Dda : Migration
    {
        private readonly string _nomeDaTabela = ExtencoesParaObjetosDoBancoDeDados.PrefixoDaCobranca("DDA");

        public override void Up()
        {
            // Alter.Column restates the whole column definition, so AsDateTime has to be given
            // along with Nullable.
            Alter.Column("EmissaoTitulo").OnTable(_nomeDaTabela).AsDateTime().Nullable();
            Alter.Column("VencimentoTitulo").OnTable(_nomeDaTabela).AsDateTime().Nullable();
        }


        public override void Down() { }
    }
}
