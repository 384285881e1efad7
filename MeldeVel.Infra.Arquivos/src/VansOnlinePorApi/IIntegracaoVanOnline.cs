/*
 * Contract for an online VAN integration process. It carries the bank branch and account, the VAN
 * process kind, a date range and the client's accounts. ArquivosVan has no setter, so callers fill
 * the existing list instead of replacing it.
 */
using MeldeVel.Infra.Arquivos.Bancos;
using MeldeVel.Infra.Arquivos.ProcessamentoOnline;
using System;
using System.Collections.Generic;

namespace MeldeVel.Infra.Arquivos.VansOnlinePorApi;
#region IIntegracaoVanOnline
public interface IIntegracaoVanOnline : IProcessoOnline
{
    string Agencia { get; set; }
    string ContaBancaria { get; set; }
    ProcessoVanEnum ProcessoVan { get; set; }
    List<ArquivoVan> ArquivosVan { get; }
    DateTime DataInicial { get; set; }
    DateTime DataFinal { get; set; }
    /// <summary>
    /// Lista de contas informadas pelo Cliente.
    /// </summary>
    List<IIdentificacaoDaContaCorrente> Contas { get; set; }
}
#endregion IIntegracaoVanOnline
