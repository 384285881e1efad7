/*
 * Exposes CodigoDeBaixaNoRetornoEnum through the generic BaseParaEnumerador base; the class body
 * itself is empty.
 */
namespace MeldeVel.Dominio.CobrancaBancaria.ContratrosBancario
{
    using MeldeVel.Dominio.Comum.Enumeradores;
    using MeldeVel.Infra.Arquivos.CobrancaBancaria.Enums;

    public class CodigoDeBaixaNoRetorno : BaseParaEnumerador<CodigoDeBaixaNoRetornoEnum>
    {
    }
}
