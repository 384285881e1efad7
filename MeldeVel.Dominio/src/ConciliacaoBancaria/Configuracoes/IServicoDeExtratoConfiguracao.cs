/*
 * Service contract for bank statement configurations. It covers lookup by id or bank, listing
 * filtered by flags that all default to false, and category reads for many configurations at once.
 * It also offers batch save and removal, filling a configuration's categories from its layout, and
 * updating API data.
 */
using MeldeVel.Dominio.Bancos;
using System.Collections.Generic;

namespace MeldeVel.Dominio.ConciliacaoBancaria.Configuracoes
{
    public interface IServicoDeExtratoConfiguracao
    {
        ExtratoConfiguracao ObterPor(int id);
        ExtratoConfiguracao ObterPor(string banco, bool preencherCombos = false);
        List<ExtratoConfiguracao> ObterTodos(bool configurados = false, bool semCategorias = false, bool preencherCombos = false);
        List<ExtratoConfiguracaoCategoria> ObterCategoriasPor(int[] configuracoesId);
        void Salvar(List<ExtratoConfiguracao> extratoConfiguracoes);
        void Remover(List<ExtratoConfiguracao> extratoConfiguracoes);
        void PreencherCategoriasComAsCategoriasDoLayout(ExtratoConfiguracao configuracaoDeExtratoCorrente);
        void AtualizarDadosApi(ExtratoConfiguracao extrato);
    }
}
