namespace MeldeVel.Dominio.Parceiros.Filtros
{
    /// <summary>
    /// Only partners that are legal entities (CNPJ).
    /// </summary>
    public interface IFiltroParceiroPorPessoaJuridica : IFiltroParceiro
    {
    }
}
