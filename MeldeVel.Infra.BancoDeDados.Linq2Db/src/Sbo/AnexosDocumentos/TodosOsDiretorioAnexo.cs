using System.Linq;
using MeldeVel.Dominio.ContextoDaAplicacao;
using MeldeVel.Dominio.Sbo.AnexosDocumentos;
using MeldeVel.Infra.BancoDeDados.Linq2Db.BancoDeDados;

namespace MeldeVel.Infra.BancoDeDados.Linq2Db.Sbo.AnexosDocumentos
{
    public class TodosOsDiretorioAnexo : Repositorio<DiretorioAnexo>, ITodosOsDiretorioAnexo
    {
        private readonly IEmpresaDoSapConectada _empresaDoSapConectada;

        public TodosOsDiretorioAnexo(MeldeVel.Dominio.Integridade.IControleDeTransacao controleDeTransacao, IEmpresaDoSapConectada empresaDoSapConectada) :
            base(controleDeTransacao)
        {
            _empresaDoSapConectada = empresaDoSapConectada;
        }

        protected override void DefinirExtrutura(LinqToDB.Mapping.FluentMappingBuilder fluentMappingBuilder)
        {
        }

        /// <summary>
        /// Returns the first configuration row, or null when the table is empty.
        /// </summary>
        public DiretorioAnexo Obter()
        {
            return Executar(
                _empresaDoSapConectada.CompanyDb,
                db =>
                {
                    var diretorio = ObterTabela(db);
                    return diretorio.FirstOrDefault();
                });
        }
    }
}
