using MeldeVel.Dominio.CobrancaBancaria.DocumentosImpressao;
using MeldeVel.Infra.BancoDeDados.Linq2Db.BancoDeDados;

namespace MeldeVel.Infra.BancoDeDados.Linq2Db.CobrancasBancaria.DocumentosImpressao
{
    public partial class TodosOsDocumentoImpressao : Repositorio<DocumentoImpressao>, ITodosOsDocumentoImpressao
    {
    }
}
