/*
 * Repository contract for processing runs. It offers lookup by id or by any number of filters, an
 * insert returning an int, and params-based update and removal. Existence checks look for a run
 * matching bank, file name and file date, with an overload that also takes a file hash.
 */
using MeldeVel.Dominio.ConciliacaoBancaria.Processamento.Filtros;
using System.Collections.Generic;

namespace MeldeVel.Dominio.ConciliacaoBancaria.Processamento
{
    public interface ITodosOsExtratoProcessamento
    {
        ExtratoProcessamento ObterPor(int id);
        List<ExtratoProcessamento> ObterPor(params IFiltraExtratoProcessamento[] filtros);
        int Incluir(ExtratoProcessamento extratoProcessamento);
        void Atualizar(params ExtratoProcessamento[] extratoProcessamento);
        void Remover(params ExtratoProcessamento[] extratoProcessamento);
        bool ExisteProcessamentoDeExtratoParaOArquivoEBanco(string banco, string nomeDoArquivo, System.DateTime dataArquivo);
        bool ExisteProcessamentoDeExtratoParaOArquivoEBanco(string banco, string nomeDoArquivo, System.DateTime dataArquivo, string hashArquivo);
    }
}
