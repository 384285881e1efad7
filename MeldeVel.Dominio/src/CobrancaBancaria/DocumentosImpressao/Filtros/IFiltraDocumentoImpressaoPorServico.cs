/*
 * Filter tied to a service process. It carries the process kind, the local company and a single
 * document id, all of which are settable.
 */
using MeldeVel.Dominio.CobrancaBancaria.Empresa;
using MeldeVel.Dominio.CobrancaBancaria.Servicos;

namespace MeldeVel.Dominio.CobrancaBancaria.DocumentosImpressao.Filtros
{
    public interface IFiltraDocumentoImpressaoPorServico : IFiltraDocumentoImpressao
    {
        ProcessoDoServicoEnum ProcessoDoServico { get; set; }
        EmpresaLocal EmpresaLocal { get; set; }
        int DocumentoId { get; set; }
    }
}
