/*
 * Return filter narrowing return files to one contract id.
 */
namespace MeldeVel.Dominio.CobrancaBancaria.CustodiaDeCheques.Retornos.Filtros
{
    public interface IFiltraCustodiaDeChequeRetornoPorContrato : IFiltraCustodiaDeChequeRetorno
    {
        int ContratoId { get; set; }
    }
}
