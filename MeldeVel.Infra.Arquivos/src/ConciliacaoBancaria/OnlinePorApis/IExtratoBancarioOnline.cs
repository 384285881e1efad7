/*
 * Online statement process that extends IProcessoOnline with a date range, transactions, and API
 * parameter and account lists. The file name and date are get-only here, and each has a method
 * that takes its value.
 */
using MeldeVel.Infra.Arquivos.ProcessamentoOnline;
using System;
using System.Collections.Generic;

namespace MeldeVel.Infra.Arquivos.ConciliacaoBancaria.OnlinePorApis
{
    public interface IExtratoBancarioOnline : IProcessoOnline
    {
        List<ExtratoTransacao> ExtratoTransacoes { get; }
        DateTime DataInicial { get; set; }
        DateTime DataFinal { get; set; }
        DateTime DataDoArquivo { get; }
        string NomeDoArquivo { get; }
        List<IParametroApi> ParametrosApi { get; set; }
        List<ContasApi> ContasApi { get; set; }

        void PreencherNomeDoArquivo(string nomeDoArquivo);
        void PreecherDataDoArquivo(DateTime dataDoArquivo);
    }
}
