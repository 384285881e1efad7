using FluentMigrator;
using MeldeVel.Infra.BancoDeDados.Linq2Db.BancoDeDados;

namespace MeldeVel.Infra.BancoDeDados.Linq2Db.EstruturaDoBanco.Cobranca.Migracoes {
    /// <summary>
    /// Classe de migração de banco
    /// Realiza a alteação de campo da tabela
    /// </summary>
    [Migration(20200903092220, "Apagar campo [EmpresaId] da Tabela TemplateEmail")]
    public class _20200903092220_Apagar_Campo_da_Tabela_TemplateEmail : Migration {
        readonly string _nomeDaTabela = ExtencoesParaObjetosDoBancoDeDados.PrefixoDaCobranca("TemplateEmail");

        public override void Up() {
            // This drops EmpresaId created by the earlier TemplateEmail migration. Any company
            // link already stored is lost.
            Delete.Column("EmpresaId").FromTable(_nomeDaTabela);
        }

        /// <summary>
        /// Rolling back does not recreate EmpresaId, so the table stays without that column.
        /// </summary>
        public override void Down() {            
        }
    }
}
