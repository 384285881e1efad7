/*
 * Settable record for one runnable service. Program matches Commando against the command line and
 * creates ClasseDoServico by reflection, and the monitor compares NomeDoServico.
 */
using System;

namespace MeldeVel.Service
{
    public class DefinicaoDeServico
    {
        public string NomeDoServico { get; set; }

        public string Commando { get; set; }

        public string NomeDeExibicao { get; set; }

        public Type ClasseDoServico { get; set; }

        public string ServicoDependencia { get; set; }

        public bool NaoPararParaBancoDeDados { get; set; }

        public string ServicoDeConexaoId { get; set; }
    }
}
