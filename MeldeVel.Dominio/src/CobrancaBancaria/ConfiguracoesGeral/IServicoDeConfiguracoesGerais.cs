/*
 * Service contract that reads and saves the one ConfiguracaoGeral, which it looks up without any
 * key.
 */
namespace MeldeVel.Dominio.CobrancaBancaria.ConfiguracoesGeral
{
    public interface IServicoDeConfiguracoesGerais
    {
        ConfiguracaoGeral Obter();

        void Salvar(ConfiguracaoGeral configuracaoGeral);
    }
}
