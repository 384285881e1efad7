/*
 * Contracts for fetching DDA data through APIs. IDdaOnline carries a query's state: token, API
 * parameters, date range, last record number, payer and account. It collects results in
 * DdaTransacoes, which has only a getter, so callers fill that list but cannot replace it through
 * the interface. IDdaOnlineApi and IDdaOnlineComunicador also carry ParametrosApi.
 */
using System;
using System.Collections.Generic;
using MeldeVel.Infra.Arquivos.Bancos;
using MeldeVel.Infra.Arquivos.ProcessamentoOnline;
using MeldeVel.Infra.Tipos.TiposDeComunicacao;

namespace MeldeVel.Infra.Arquivos.Pagamento.DDAs.DdaOnlinePorApis;

public interface IDdaOnline : IProcessoOnline
{
    string RefreshToken { get; set; }

    List<DdaTransacao> DdaTransacoes { get; }

    List<IParametroApi> ParametrosApi { get; set; }

    string NomeDoArquivo { get; set; }

    #region campos implementados

    DateTime DataDoArquivo { get; set; }

    DateTime DataInicial { get; set; }
    DateTime DataFinal { get; set; }
    string NrUltimoRegistro { get; set; }
    #endregion

    IEntidadeBancaria Sacado { get; set; }

    IIdentificacaoDaContaCorrente ContaSacado { get; set; }
}

public interface IDdaOnlineApi : IProcessoOnlineApi
{
    List<IParametroApi> ParametrosApi { get; set; }

    TipoDeComunicacaoEnum TipoDeComunicacaoEnum { get; }

    string TemplateNomeArquivo { get; }
}

public interface IDdaOnlineComunicador : IProcessoOnlineComunicador
{
    List<IParametroApi> ParametrosApi { get; set; }
}
