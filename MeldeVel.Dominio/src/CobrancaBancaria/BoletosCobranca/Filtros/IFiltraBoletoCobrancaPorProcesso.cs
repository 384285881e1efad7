/*
 * Boleto filter contract carrying one ProcessoDoServicoEnum value from the Servicos namespace.
 */
using MeldeVel.Dominio.CobrancaBancaria.Servicos;

namespace MeldeVel.Dominio.CobrancaBancaria.BoletosCobranca.Filtros
{
    public interface IFiltraBoletoCobrancaPorProcesso : IFiltraBoletoCobranca
    {
        ProcessoDoServicoEnum ProcessoDoServico { get; set; }
    }
}
