/*
 * Exposes API statement import origins keyed by string, plus MontaLista, which takes an optional
 * configuration that defaults to null.
 */
using System.Collections.Generic;
using MeldeVel.Dominio.ConciliacaoBancaria.Configuracoes;

namespace MeldeVel.Dominio.ConciliacaoBancaria.ExtratosOnline
{
    public interface IFabricaDeOrigemDeImportacaoDeExtratoApi
    {
        Dictionary<string, OrigemDeImportacaoDeExtratoApi> OrigemDeImportacaoDeExtratoApi { get; }
        void MontaLista(ExtratoConfiguracao extratoConfiguracao = null);
    }
}
