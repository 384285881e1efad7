/*
 * Contract status, with inactive as 0 and active as 1.
 */
namespace MeldeVel.Dominio.ConciliacaoDeCartao.ContratoDeCartao;

public enum StatusDoContratoEnum
{
    Inativo = 0,
    Ativo = 1,
    /// <summary>
    /// Both aliases equal 1, so parsing either spelling gives Ativo.
    /// </summary>
    ATIVO = Ativo,
    Ativa = Ativo
}
