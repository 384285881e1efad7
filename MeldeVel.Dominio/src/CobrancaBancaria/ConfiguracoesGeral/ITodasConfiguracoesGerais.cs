/*
 * Storage contract for ConfiguracaoGeral, in which Obter takes no key and inserting is a separate
 * call from updating.
 */
namespace MeldeVel.Dominio.CobrancaBancaria.ConfiguracoesGeral
{
    public interface ITodasConfiguracoesGerais
    {
        ConfiguracaoGeral Obter();

        void Incluir(ConfiguracaoGeral configuracaoGeral);

        void Atualizar(ConfiguracaoGeral configuracaoGeral);
    }
}
