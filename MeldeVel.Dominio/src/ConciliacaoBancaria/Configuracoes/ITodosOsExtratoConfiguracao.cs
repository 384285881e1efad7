/*
 * Repository contract for ExtratoConfiguracao rows, where Incluir returns an int. Lookups by
 * certificadoApiId either list the configurations tied to an API certificate or only check whether
 * any exist.
 */
using System.Collections.Generic;

namespace MeldeVel.Dominio.ConciliacaoBancaria.Configuracoes
{
    public interface ITodosOsExtratoConfiguracao
    {
        ExtratoConfiguracao ObterPor(int id);
        ExtratoConfiguracao ObterPor(string banco);
        List<ExtratoConfiguracao> ObterTodas();
        List<ExtratoConfiguracao> ObterTodosPor(int certificadoApiId);
        bool ExistemContratosComCertificado(int certificadoApiId);
        int Incluir(ExtratoConfiguracao extratoConfiguracao);
        void Atualizar(List<ExtratoConfiguracao> extratoConfiguracao);
        void Remover(ExtratoConfiguracao[] extratoConfiguracao);
        void AtualizarDadosApi(ExtratoConfiguracao extrato);
    }
}
