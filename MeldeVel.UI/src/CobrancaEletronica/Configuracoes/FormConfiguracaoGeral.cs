using MeldeVel.Dominio.CobrancaBancaria.ConfiguracoesGeral;
using MeldeVel.UI.Comum;

namespace MeldeVel.UI.CobrancaEletronica.Configuracoes
{
    /// <summary>
    /// The collection's general settings opened by the menu: the stored ConfiguracaoGeral on a settings screen.
    /// </summary>
    public class FormConfiguracaoGeral : FormDeParametros
    {
        public FormConfiguracaoGeral(IServicoDeConfiguracoesGerais servicoDeConfiguracoesGerais)
            : this(servicoDeConfiguracoesGerais, servicoDeConfiguracoesGerais.Obter() ?? new ConfiguracaoGeral())
        {
        }

        private FormConfiguracaoGeral(IServicoDeConfiguracoesGerais servico, ConfiguracaoGeral configuracaoGeral)
            : base("Parâmetros Gerais da Cobrança", configuracaoGeral, () => servico.Salvar(configuracaoGeral))
        {
        }
    }
}
