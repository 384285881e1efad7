namespace MeldeVel.Infra.BancoDeDados.Linq2Db.CobrancasBancaria.DocumentosImpressao
{
    using MeldeVel.Infra.BancoDeDados.Linq2Db.BancoDeDados;

    public partial class TodosOsDocumentoImpressao : Repositorio<MeldeVel.Dominio.CobrancaBancaria.DocumentosImpressao.DocumentoImpressao>, MeldeVel.Dominio.CobrancaBancaria.DocumentosImpressao.ITodosOsDocumentoImpressao
    {
    }
}
