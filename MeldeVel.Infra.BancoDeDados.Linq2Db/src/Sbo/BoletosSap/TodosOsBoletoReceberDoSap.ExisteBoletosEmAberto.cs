using MeldeVel.Dominio.ContextoDaAplicacao;
using MeldeVel.Dominio.Sbo.BoletosSap;
using MeldeVel.Infra.BancoDeDados.Linq2Db.BancoDeDados;
using System.Linq;

namespace MeldeVel.Infra.BancoDeDados.Linq2Db.Sbo.BoletosSap
{
    public partial class TodosOsBoletoReceberDoSap : Repositorio<BoletoDoSap>, ITodosOsBoletoReceberDoSap
    {
        /// <summary>
        /// Returns true when the logged-in company's database holds at least one record with
        /// StatusId "G".
        /// </summary>
        public bool ExisteBoletosEmAberto()
        {
            // The company's CompanyDb picks the database to query, and only the table argument is
            // used.
            return this.ExecutarComBancoETabela(_empresaLogada.CompanyDb, (sap, table) =>
            {
                // Counts every matching row; any count above zero gives true.
                decimal contarRegistros = table.Count(x => x.StatusId == "G");
                return contarRegistros > 0;
            });
        }
    }
}
