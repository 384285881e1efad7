using System.Linq;
using LinqToDB.Data;
using MeldeVel.Dominio.CobrancaBancaria.BoletosCobranca;
using MeldeVel.Dominio.CobrancaBancaria.Empresa;
using MeldeVel.Dominio.Integridade;
using MeldeVel.Dominio.Sbo.Documentos;
using MeldeVel.Infra.BancoDeDados.Linq2Db.BancoDeDados;
using LinqToDB.Mapping;

namespace MeldeVel.Infra.BancoDeDados.Linq2Db.CobrancasBancaria.BoletosDeCobranca
{
    /// <summary>
    /// The custom process behind a contract's "Usar processo customizado" document number: a
    /// procedure the customer keeps in the company database, named with the add-on's prefix
    /// (IV_IB_NumeroDeDocumentoCustomizado), that takes the document's object type, its DocEntry
    /// and the instalment and returns the number to print. An empty result lets the caller fall
    /// back to "document instalment".
    /// </summary>
    public class TodosOsNumeroDeDocumentoCustomizado : Repositorio<string>, ITodosOsNumeroDeDocumentoCustomizado
    {
        private static readonly string NomeDoProcesso = "NumeroDeDocumentoCustomizado".PrefixoDeTabela();

        public TodosOsNumeroDeDocumentoCustomizado(IControleDeTransacao controleDeTransacao) : base(controleDeTransacao)
        {
        }

        protected override void DefinirExtrutura(FluentMappingBuilder fluentMappingBuilder)
        {
        }

        public string ObterPor(IEmpresaLocal empresaLocal, IdDoDocumento idDoDocumento, int parcelaId)
        {
            return Executar(empresaLocal.BancoDeDados, db =>
                db.QueryProc<string>(NomeDoProcesso,
                    new DataParameter("ObjType", idDoDocumento.TipoDoDocumento),
                    new DataParameter("DocEntry", idDoDocumento.DocumentoId),
                    new DataParameter("InstlmntID", parcelaId)).FirstOrDefault());
        }
    }
}
