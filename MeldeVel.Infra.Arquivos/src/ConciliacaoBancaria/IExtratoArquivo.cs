/*
 * Bank statement read from a file path through LeiaArquivoDeExtrato; the file date, name, bank and
 * transactions are read-only, while the layout, contract bank and opening balance are settable.
 */
using System;
using System.Collections.Generic;

namespace MeldeVel.Infra.Arquivos.ConciliacaoBancaria
{
    public interface IExtratoArquivo
    {
        DateTime DataDoArquivo{get;}
        string LayoutDeExtrato { get; set; }
        List<ExtratoTransacao> ListaExtratoTransacao { get; }
        string NomeArquivo {get;}
        string Banco {get;}

        void LeiaArquivoDeExtrato(string nomeELocalDoArquivo);
        string BancoDoContrato {get;set;}
        decimal SaldoInicial { get; set; }
    }
}
