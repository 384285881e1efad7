/*
 * Repository contract for a score's cadastro, which is one object per score id rather than a list,
 * read and inserted singly.
 */
namespace MeldeVel.Dominio.AdministracoesDeCredito.Scores
{
    public interface ITodosOsAdministracaoCreditoScoreCadastro
    {
        AdministracaoCreditoScoreCadastro ObterPorScore(int scoreId);
        void Incluir(AdministracaoCreditoScoreCadastro cadastros);
    }
}
