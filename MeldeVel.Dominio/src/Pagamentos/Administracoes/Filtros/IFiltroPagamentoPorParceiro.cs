/*
 * Payment filter contract whose single criterion is a partner code string.
 */
namespace MeldeVel.Dominio.Pagamentos.Administracoes.Filtros
{
    public interface IFiltroPagamentoPorParceiro : IFiltroPagamento
    {
        string ParceiroCodigo { get; set; }
    }
}
